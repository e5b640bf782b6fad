using System;
using System.Windows.Forms;

namespace オークション
{
    public partial class user_syuppin : Form
    {
        public Form1 moto;

        public void init(Form1 t_moto, string site, string name, string id)
        {
            throw new NotImplementedException("Results grid actions: bid history, categories, a seller's listings, category by browsing");
        }
    }
}
