/*
 * Checks that get_all_oku on one search entry fills the first table of dataSet1 with exactly the
 * eBay rows that Stub's JSON data predicts, and that the buy-now flag set in the eBay dialog
 * narrows them. Entry prepares a new entry through the form's controls. Live computes the expected
 * rows from the data, and Rows reads the actual ones. Both sides are sorted "site:title:price"
 * strings, so whole arrays can be compared.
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
    public class EbayTests
    {
        /// <summary>The data's live eBay listings whose title holds word, as "site:title:yen".</summary>
        static string[] Live(string word, bool store, bool buyNowOnly)
        {
            // The yen price is the listing price times rates.usd_jpy, rounded with Math.Round,
            // which rounds halves to even. For example, 12.5 × 100 gives 1250.
            double rate = Convert.ToDouble(((Dictionary<string, object>)Stub.Data["rates"])["usd_jpy"]);
            // The title is lowercased before matching, so "camera" also matches "Camera". A
            // listing without ends_in_minutes counts as live. A store listing is one with a
            // listing_type key, and the store argument selects that kind or the other.
            return Stub.Listings.Where(l => (string)l["site"] == "eBay" && ((string)l["title"]).ToLower().Contains(word)
                                            && (!l.ContainsKey("ends_in_minutes") || (int)l["ends_in_minutes"] > 0)
                                            && l.ContainsKey("listing_type") == store && (!buyNowOnly || l.ContainsKey("buy_now")))
                                .Select(l => (store ? "eBayストア" : "eBay") + ":" + l["title"] + ":" + Math.Round(Convert.ToDouble(l["price"]) * rate))
                                .OrderBy(s => s).ToArray();
        }

        static string[] Rows(Form1 f, string site)
        {
            return UI.Get<DataSet>(f, "dataSet1").Tables[0].AsEnumerable().Where(r => (string)r["サイト"] == site)
                     .Select(r => r["サイト"] + ":" + r["商品名"] + ":" + r["現在価格"]).OrderBy(s => s).ToArray();
        }

        /// <summary>
        /// Adds an entry with button1, types the keyword, clears three boxes and checks checkBox15.
        /// It then returns the listBox1 selection, which the tests expect to be the new entry.
        /// </summary>
        static Hashtable_my Entry(Form1 f)
        {
            UI.Get<Button>(f, "button1").PerformClick();
            UI.Get<TextBox>(f, "textBox1").Text = "カメラ";
            foreach (string box in new[] { "checkBox2", "checkBox3", "checkBox9" }) UI.Get<CheckBox>(f, box).Checked = false;
            UI.Get<CheckBox>(f, "checkBox15").Checked = true;
            return (Hashtable_my)UI.Get<ListBox>(f, "listBox1").SelectedItem;
        }

        [Fact]
        public void A_japanese_keyword_finds_the_translated_auctions_and_store_listings_in_yen()
        {
            UI.Run(() =>
            {
                Form1 f = UI.Start();
                Settings.Instance.ebay_shop_f = true;
                // ebay_shop_f is set before the search, so the eBayストア rows can be expected at
                // all.
                UI.Call(f, "get_all_oku", Entry(f), new List<Hashtable>());
                Assert.Equal(Live("camera", false, false), Rows(f, "eBay"));
                Assert.Equal(Live("camera", true, false), Rows(f, "eBayストア"));
                Assert.NotEmpty(Rows(f, "eBay"));
                UI.Stop(f);
            });
        }

        [Fact]
        public void Buy_now_only_set_in_the_dialog_keeps_auctions_without_a_buy_now_price_out()
        {
            UI.Run(() =>
            {
                Form1 f = UI.Start();
                Hashtable_my entry = Entry(f);
                // The dialog opened by button6 gets checkBox5 checked and is closed. The flag must
                // then sit in the entry under eBay_即決のみ before get_all_oku reads it.
                UI.OnForm<eBay>(d => { d.checkBox5.Checked = true; d.Close(); }, () => UI.Get<Button>(f, "button6").PerformClick());
                Assert.True((bool)entry["eBay_即決のみ"]);

                UI.Call(f, "get_all_oku", entry, new List<Hashtable>());
                Assert.Equal(Live("camera", false, true), Rows(f, "eBay"));
                // Stops a pass with nothing filtered: the data must hold at least one live camera
                // auction without buy_now.
                Assert.True(Live("camera", false, true).Length < Live("camera", false, false).Length);
                UI.Stop(f);
            });
        }
    }
}
