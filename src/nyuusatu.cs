/*
 * Shows the bid history of one item. init picks a request URL and a regular expression by the site
 * name and fetches the response through Form1.get_xml. It then adds one row per match with bidder,
 * price and time, and the label reports the count or a failure text.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace オークション
{
    /// <summary>
    /// 入札履歴。init でサイトから読み込み、Show で表示する。
    /// </summary>
    public partial class nyuusatu : Form
    {
        public nyuusatu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 商品の入札を、サイトの返す順に一覧にする。取得できなければそう表示する。
        /// </summary>
        public void init(string site, string id)
        {
            string url = "";
            string pattern = "";
            if (site == "ヤフー")
            {
                url = "http://auctions.yahooapis.jp/AuctionWebService/V1/BidHistory?appid=" + Form1.c_yahoo_kaihatu_id + "&auctionID=" + id;
                pattern = "<Result>.*?<Bidder>.*?<Id>(.*?)</Id>.*?</Bidder>.*?<Price>(.*?)</Price>.*?<Date>(.*?)</Date>.*?</Result>";
            }
            if (site == "楽天")
            {
                // An empty saved developer ID falls back to the default held in Form1.
                string kaihatu_id = Settings.Instance.kaihatu_rakuten_id == "" ? Form1.c_def_rakuten_kaihatu_id : Settings.Instance.kaihatu_rakuten_id;
                url = "http://api.rakuten.co.jp/rws/3.0/rest?developerId=" + kaihatu_id + "&operation=AuctionBidHistory&version=2010-09-15&itemCode=" + id;
                pattern = "<Bid>.*?<bidderName>(.*?)</bidderName>.*?<bidPrice>(.*?)</bidPrice>.*?<bidTime>(.*?)</bidTime>.*?</Bid>";
            }
            if (site == "ビッダーズ")
            {
                url = "http://xml.bidders.co.jp/bep/xml2?func=bid_history&exhibit_id=" + id;
                pattern = "<Bid_Node>.*?<Bidder_Id>(.*?)</Bidder_Id>.*?<Bid_Price>(.*?)</Bid_Price>.*?<Bid_Date>(.*?)</Bid_Date>.*?</Bid_Node>";
            }
            this.Text = site + " " + id + " の入札履歴";

            // RegexOptions.Singleline is not set, so '.' does not cross line breaks; each matched
            // record must sit on one line of the response.
            for (Match ma = Regex.Match(Form1.get_xml(url), pattern); ma.Success; ma = ma.NextMatch())
            {
                ListViewItem item = new ListViewItem(ma.Groups[1].Value);
                // Only the part before the first '.' is kept, e.g. "1500.00" becomes "1500円".
                item.SubItems.Add(ma.Groups[2].Value.Split('.')[0] + "円");
                // DateTime.Parse reads the text with the current culture, and ToString shows it
                // again in that culture's default format.
                item.SubItems.Add(DateTime.Parse(ma.Groups[3].Value).ToString());
                listView1.Items.Add(item);
            }
            // Zero rows covers both a fetch that returned nothing matching and an item with no
            // bids.
            if (listView1.Items.Count == 0)
            {
                label1.Text = "入札履歴を取得できませんでした";
            }
            else
            {
                label1.Text = listView1.Items.Count + " 件の入札";
            }
        }
    }
}
