/*
 * Lists the items a seller has on sale on one of three sites. syuppin_list builds a site-specific
 * URL and regular expression and fetches through Form1.get_xml. It maps capture groups to columns
 * through the index array g and skips items whose end time has passed. Each row's Tag holds the
 * item URL, which a click opens via Form1.url_hiraku. init takes site, name and id from the caller
 * and loads at once; the button clears id so the typed name is used.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

namespace オークション
{
    /// <summary>
    /// 出品者の出品リスト。サイトと出品者を選んで、出品中の商品を一覧にする。
    /// </summary>
    public partial class user_syuppin : Form
    {
        public Form1 moto;
        // 出品者のID (楽天は会員番号)。分からなければ空
        string id = "";

        public user_syuppin()
        {
            InitializeComponent();
            // Starts with the first site selected, so a button press without init has a site to
            // query.
            comboBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// 出品者を指定して開く。id は出品者のIDか番号。
        /// </summary>
        public void init(Form1 t_moto, string site, string name, string t_id)
        {
            moto = t_moto;
            comboBox1.SelectedItem = site;
            textBox1.Text = name;
            id = t_id;
            syuppin_list();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Clearing id makes syuppin_list query by the name in the text box instead of an ID
            // passed to init.
            id = "";
            syuppin_list();
        }

        /// <summary>
        /// 選んだサイトから出品者の出品中の商品を取得して一覧にする。
        /// </summary>
        void syuppin_list()
        {
            string site = (string)comboBox1.SelectedItem;
            // A non-empty id takes precedence over the text box.
            string user = id != "" ? id : textBox1.Text;
            string url = "";
            string pattern = "";
            int[] g = null;     // 商品名, 価格, 終了時刻, 入札件数, URL のグループ番号
            if (site == "ヤフー")
            {
                url = "http://auctions.yahooapis.jp/AuctionWebService/V2/sellingList?appid=" + Form1.c_yahoo_kaihatu_id + "&sellerID=" + HttpUtility.UrlEncode(user);
                pattern = "<Item>.*?<Title>(.*?)</Title>.*?<AuctionItemUrl>(.*?)</AuctionItemUrl>.*?<CurrentPrice>(.*?)</CurrentPrice>.*?<Bids>(.*?)</Bids>.*?<EndTime>(.*?)</EndTime>.*?</Item>";
                // Groups are numbered by their order in the pattern: Title 1, AuctionItemUrl 2,
                // CurrentPrice 3, Bids 4, EndTime 5. That gives {1,3,5,4,2} for name, price, end,
                // bids and URL.
                g = new int[] { 1, 3, 5, 4, 2 };
            }
            if (site == "楽天")
            {
                string kaihatu_id = Settings.Instance.kaihatu_rakuten_id == "" ? Form1.c_def_rakuten_kaihatu_id : Settings.Instance.kaihatu_rakuten_id;
                // This site is queried with both the member number in id and the name in the text
                // box, not with user.
                url = "http://api.rakuten.co.jp/rws/3.0/rest?developerId=" + kaihatu_id + "&operation=AuctionUserItemSearch&version=2010-09-15&uno=" + HttpUtility.UrlEncode(id) + "&shopName=" + HttpUtility.UrlEncode(textBox1.Text);
                pattern = "<Item>.*?<itemName>(.*?)</itemName>.*?<itemPrice>(.*?)</itemPrice>.*?<itemUrl>(.*?)</itemUrl>.*?<bidCount>(.*?)</bidCount>.*?<endTime>(.*?)</endTime>.*?</Item>";
                g = new int[] { 1, 2, 5, 4, 3 };
            }
            if (site == "ビッダーズ")
            {
                url = "http://xml.bidders.co.jp/bep/xml?&tf=xml_lite&exhibitor_id=" + HttpUtility.UrlEncode(user);
                pattern = "<ItemInfo>.*?<ItemNo>(.*?)</ItemNo>.*?<ItemName>(.*?)</ItemName>.*?<BidNum>(.*?)</BidNum>.*?<CurrentPrice>(.*?)</CurrentPrice>.*?<EndDate>(.*?)</EndDate>.*?</ItemInfo>";
                g = new int[] { 2, 4, 5, 3, 1 };
            }
            listView1.Items.Clear();
            // With no matching site, g stays null, so the list remains cleared and label2 keeps
            // its previous text.
            if (g == null)
            {
                return;
            }

            for (Match ma = Regex.Match(Form1.get_xml(url), pattern); ma.Success; ma = ma.NextMatch())
            {
                DateTime owari;
                if (site == "ビッダーズ")
                {
                    // EndDate は年と秒が無い
                    owari = Form1.bidders_syuuryou_jikoku(ma.Groups[g[2]].Value);
                }
                else
                {
                    owari = DateTime.Parse(ma.Groups[g[2]].Value);
                }
                // Ended items are dropped, so label2 counts only items still open.
                if (owari <= DateTime.Now)
                {
                    continue;
                }
                ListViewItem item = new ListViewItem(ma.Groups[g[0]].Value);
                // Drops decimals and any 円 from the site before adding one, e.g. "980.00" becomes
                // "980円" and "1,200円" stays "1,200円".
                item.SubItems.Add(ma.Groups[g[1]].Value.Split('.')[0].Replace("円", "") + "円");
                item.SubItems.Add(owari.ToString());
                item.SubItems.Add(ma.Groups[g[3]].Value);
                // This site returns only an item number, so the page URL is built from it; the
                // other sites return a full URL.
                item.Tag = site == "ビッダーズ" ? "http://www.bidders.co.jp/item/" + ma.Groups[g[4]].Value : ma.Groups[g[4]].Value;
                listView1.Items.Add(item);
            }
            label2.Text = listView1.Items.Count + " 件出品中";
        }

        private void listView1_ItemActivate(object sender, EventArgs e)
        {
            // Only the first selected row is opened.
            if (listView1.SelectedItems.Count > 0)
            {
                Form1.url_hiraku((string)listView1.SelectedItems[0].Tag);
            }
        }
    }
}
