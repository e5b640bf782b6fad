using System;
using System.Windows.Forms;

namespace オークション
{
    public partial class eBay : Form
    {
        public eBay()
        {
            throw new NotImplementedException("eBay searches and the eBay options dialog");
        }
    }
}
