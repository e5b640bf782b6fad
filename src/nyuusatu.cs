using System;
using System.Windows.Forms;

namespace オークション
{
    public partial class nyuusatu : Form
    {
        public void init(string site, string id)
        {
            throw new NotImplementedException("Results grid actions: bid history, categories, a seller's listings, category by browsing");
        }
    }
}
