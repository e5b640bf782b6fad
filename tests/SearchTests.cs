/*
 * Checks the keyword search over six site strings and the seller rating lookup. Search sets the
 * three shop flags, adds an entry, fills the keyword and highest price, and runs get_all_oku. It
 * returns the sorted "site:title" rows of that keyword, which are compared with Stub.Live over the
 * same sites. Hyouka calls get_syuppinsya_hyouka, and the tests read slots 0, 2 and 3 of the array
 * it returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace オークション.Tests
{
    public class SearchTests
    {
        static readonly string[] sites = { "ヤフー", "楽天", "ビッダーズ", "アマゾン", "ヤフーショッピング", "楽天市場" };

        /// <summary>Adds an entry with button1, types keyword (and the highest price), runs get_all_oku on it.</summary>
        static string[] Search(Form1 f, string keyword, string saikou = "")
        {
            Settings.Instance.amazon_shop_f = Settings.Instance.yahoo_shop_f = Settings.Instance.rakuten_shop_f = true;
            UI.Get<Button>(f, "button1").PerformClick();
            UI.Get<TextBox>(f, "textBox1").Text = keyword;
            UI.Get<TextBox>(f, "textBox3").Text = saikou;
            Hashtable_my entry = (Hashtable_my)UI.Get<ListBox>(f, "listBox1").SelectedItem;
            UI.Call(f, "get_all_oku", entry, new List<Hashtable>());
            // Rows are filtered by the キーワード column, so rows of other entries stay out of the
            // comparison.
            return UI.Get<DataSet>(f, "dataSet1").Tables[0].AsEnumerable()
                     .Where(r => (string)r["キーワード"] == keyword)
                     .Select(r => r["サイト"] + ":" + r["商品名"]).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void Every_site_gives_exactly_its_live_listings_of_the_keyword()
        {
            UI.Run(() =>
            {
                Form1 f = UI.Start();
                string[] found = Search(f, "カメラ");
                // int.MaxValue as maxPrice turns the price limit off, since every int price is at
                // most that.
                Assert.Equal(Stub.Live("カメラ", int.MaxValue, sites), found);
                // Each site must give at least one row, so a site giving nothing cannot pass by
                // matching an empty expectation.
                foreach (string site in sites) Assert.Contains(found, s => s.StartsWith(site + ":"));
                UI.Stop(f);
            });
        }

        [Fact]
        public void The_highest_price_keeps_dearer_listings_out()
        {
            UI.Run(() =>
            {
                Form1 f = UI.Start();
                // Stub.Live keeps listings priced at most 10000, so a listing priced exactly 10000
                // is still expected.
                string[] found = Search(f, "カメラ", "10000");
                Assert.Equal(Stub.Live("カメラ", 10000, sites), found);
                Assert.True(found.Length < Stub.Live("カメラ", int.MaxValue, sites).Length);
                UI.Stop(f);
            });
        }

        static string[] Hyouka(Form1 f, string site, string id, string url, string sonota)
        {
            object[] args = { site, id, url, sonota };
            // GetMethod without binding flags finds only public methods. Invoke wraps any
            // exception in TargetInvocationException, unlike UI.Call. Slot 0 holds the score text,
            // slot 2 the comments and slot 3 the 楽天 id.
            string[] ret = (string[])f.GetType().GetMethod("get_syuppinsya_hyouka").Invoke(f, args);
            return ret;
        }

        static string Total(string key)
        {
            Dictionary<string, object> s = Stub.Seller(key);
            // Builds the score text the same way as in GridTests. For example, good 10 and bad 2
            // gives "10 - 2 = 8".
            return s["good"] + " - " + s["bad"] + " = " + ((int)s["good"] - (int)s["bad"]);
        }

        [Fact]
        public void Sellers_ratings_come_from_each_auction_site()
        {
            UI.Run(() =>
            {
                Form1 f = UI.Start();
                string[] yahoo = Hyouka(f, "ヤフー", "camera_kobo", "", "個人");
                Assert.Equal(Total("ヤフー:camera_kobo"), yahoo[0]);
                // One comment entry is the id, a tab, the name with a number in brackets and the
                // rating, then \r before the comment, \r before the reply, and \n at the end.
                Assert.Contains("tanaka_buyer\ttanaka_buyer(52):非常に良い評価\r迅速な対応ありがとうございました。\r返答：またのご利用をお待ちしております。\n", yahoo[2]);
                Assert.Contains("suzuki77", yahoo[2]);

                string[] rakuten = Hyouka(f, "楽天", "レンズ商会", "http://auction.item.rakuten.co.jp/10012345/a/1000001/", "個人");
                Assert.Equal(Total("楽天:レンズ商会"), rakuten[0]);
                Assert.Equal("80001", rakuten[3]);
                Assert.Contains("80101\t楽天太郎(楽天太郎): 良い\r説明どおりの品でした。", rakuten[2]);

                Assert.Equal(Total("ビッダーズ:bid_camera"), Hyouka(f, "ビッダーズ", "bid_camera", "", "個人")[0]);
                // A Rakuten shop of 楽天市場 is not looked up.
                Assert.Equal("取得不能", Hyouka(f, "楽天", "レンズ商会", "http://auction.item.rakuten.co.jp/10012345/a/1000001/", "楽天市場店舗")[0]);

                // An unknown seller gives 取得不能 in slot 0 for ヤフー and for ビッダーズ.
                Assert.Equal("取得不能", Hyouka(f, "ヤフー", "nobody_here", "", "個人")[0]);
                Assert.Equal("取得不能", Hyouka(f, "ビッダーズ", "nobody_here", "", "個人")[0]);
                UI.Stop(f);
            });
        }
    }
}
