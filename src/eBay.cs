/*
 * Dialog for eBay search conditions; its input controls are public so the opener can fill them
 * before showing the form and read them afterwards. The code here only closes the form and refills
 * the two category boxes from a modal B1 window.
 */
using System;
using System.Windows.Forms;

namespace オークション
{
    /// <summary>
    /// eBay の検索条件。button6_Click_2 が値を入れて開き、閉じた後に読み戻す。
    /// </summary>
    public partial class eBay : Form
    {
        public eBay()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// eBay のカテゴリをブラウザで選ぶ。選ばずに閉じたら今のカテゴリのまま。
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            B1 b1 = new B1();
            b1.set_site("eBay");
            b1.set_url("http://shop.ebay.com/allcategories/all-categories");
            b1.set_message("カテゴリのページを開いて「このページのカテゴリを取得する」を押してください");
            b1.ShowDialog();
            // A null g_kategori_id leaves both boxes unchanged; otherwise the name and ID are
            // replaced together.
            if (b1.g_kategori_id != null)
            {
                kategori.Text = b1.g_kategori;
                kategori_id.Text = b1.g_kategori_id;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            b1.Dispose();
        }
    }
}
