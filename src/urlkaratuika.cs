/*
 * Takes a pasted item page URL and turns it into a site name and an item id, exposed through site
 * and syouhin_id for the caller to read once the window closes. Both values are cleared on load
 * and after every failed attempt, so empty values mean nothing was added.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace オークション
{
    public partial class urlkaratuika : Form
    {
        public urlkaratuika()
        {
            InitializeComponent();
        }

        public string syouhin_id { get; set; }
        public string site { get; set; }

        /// <summary>
        /// The site is chosen by substring checks in order. When a URL fits more than one, the
        /// later check wins, so ビッダーズ beats 楽天, which beats ヤフー.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string url = textBox1.Text;

            Match ma;

            site = "";
            syouhin_id = "";


            //----------------
            //ヤフー

            ma = Regex.Match(url, "(auctions.yahoo)");
            if (ma.Success)
            {
                site = "ヤフー";
            }
            //----------------
            //楽天
            ma = Regex.Match(url, "(auction.item.rakuten.co)");
            if (ma.Success)
            {
                site = "楽天";
            }
            //----------------
            //ビッダーズ

            ma = Regex.Match(url, "(bidders.co)");
            if (ma.Success)
            {
                site = "ビッダーズ";
            }

            if (site == "")
            {
                syouhin_id = "";
                site = "";
                MessageBox.Show("対応していないURLです");
                return;
            }


            bool flag = false;

            if (site == "ビッダーズ")
            {
                ma = Regex.Match(url, "item/([0-9]+)");
                if (ma.Success)
                {
                    syouhin_id = ma.Groups[1].Value;
                    flag = true;
                }


            }

            if (site == "楽天")
            {
                // The three path segments after rakuten.co.jp/ are reordered as
                // second:first:third, so ".../rakuten.co.jp/a/b/c/" gives "b:a:c". The trailing
                // slash after the third segment is required.
                ma = Regex.Match(url, "rakuten.co.jp/(.*?)/(.*?)/(.*?)/");
                if (ma.Success)
                {

                    syouhin_id = ma.Groups[2].Value + ":" + ma.Groups[1].Value + ":" + ma.Groups[3].Value;
                    flag = true;
                }


            }

            if (site == "ヤフー")
            {
                //http://page14.auctions.yahoo.co.jp/jp/auction/d42641677

                //http://auctions.yahoo.co.jp/jp/auction/d42641677

                ma = Regex.Match(url, "/auction/([a-zA-Z0-9]+)");
                // The id is the letters and digits after /auction/, so both sample URLs above give
                // d42641677.
                if (ma.Success)
                {
                    syouhin_id = ma.Groups[1].Value;
                    flag = true;
                }

            }

            // The window closes only when the site was recognised and an id was extracted.
            // Otherwise the same message as for an unknown site is shown and the window stays
            // open.
            if (flag == true)
            {
                Close();
                return;
            }

            syouhin_id = "";
            site = "";
            MessageBox.Show("対応していないURLです");
            return;
        }

        private void urlkaratuika_Load(object sender, EventArgs e)
        {
            site = "";
            syouhin_id = "";
        }
    }
}
