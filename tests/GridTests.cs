/*
 * Clicks cells of dataGridView1 by calling its CellContentClick handler for the row of a listing
 * id, and checks what each clicked column does. The bid count column opens nyuusatu, the site
 * column answers one question and writes the category into the entry, and the seller column opens
 * hyouka, which leads to user_syuppin. Each test first runs a keyword search so the grid holds
 * rows from the JSON data. The forms' contents are then compared with values that Listing and
 * Stub.Seller read from that data.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace オークション.Tests
{
    public class GridTests
    {
        /// <summary>
        /// Adds an entry, types the keyword and runs get_all_oku through reflection on this thread.
        /// It returns the entry so tests can read the fields that later clicks write into it.
        /// </summary>
        static Hashtable_my Search(Form1 f, string keyword)
        {
            UI.Get<Button>(f, "button1").PerformClick();
            UI.Get<TextBox>(f, "textBox1").Text = keyword;
            Hashtable_my entry = (Hashtable_my)UI.Get<ListBox>(f, "listBox1").SelectedItem;
            UI.Call(f, "get_all_oku", entry, new List<Hashtable>());
            return entry;
        }

        /// <summary>Clicks the cell of column in the grid's row of the listing id, as a user does.</summary>
        static void Click(Form1 f, string column, string id)
        {
            DataGridView grid = UI.Get<DataGridView>(f, "dataGridView1");
            // First throws when no row holds id, so a missing listing fails here instead of
            // clicking some other row.
            int row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["商品IDDataGridViewTextBoxColumn"].Value == id).Index;
            // The event args carry the column index and the row index. The handler is invoked
            // directly, without a mouse event.
            UI.Call(f, "dataGridView1_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns[column].Index, row));
        }

        static Dictionary<string, object> Listing(string id)
        {
            return Stub.Listings.First(l => (string)l["id"] == id);
        }

        [Fact]
        public void A_click_on_the_bid_count_lists_the_bids_in_order()
        {
            UI.Run(() =>
            {
                Form1 f = UI.Start();
                Search(f, "カメラ");
                // One id per site: the ヤフー, 楽天 and ビッダーズ rows, each with its own id form.
                foreach (string id in new[] { "y1001", "a:10012345:1000001", "7001001" })
                {
                    Click(f, "入札件数DataGridViewTextBoxColumn1", id);
                    // Single demands exactly one open nyuusatu, which is why each one is closed at
                    // the end of the loop.
                    nyuusatu n = Application.OpenForms.OfType<nyuusatu>().Single();
                    string[] shown = UI.Get<ListView>(n, "listView1").Items.Cast<ListViewItem>()
                                       .Select(i => i.Text + ":" + i.SubItems[1].Text).ToArray();
                    // Expected lines are bidder, a colon and the price followed by 円, in
                    // bid_history order, so the shown order is checked too.
                    string[] bids = ((ArrayList)Listing(id)["bid_history"]).Cast<Dictionary<string, object>>()
                                       .Select(b => b["bidder"] + ":" + b["price"] + "円").ToArray();
                    Assert.Equal(bids, shown);
                    n.Close();
                }

                // Built by hand for y1003 and not shown. The test expects init to put the failure
                // text into label1.
                nyuusatu none = new nyuusatu();
                none.init("ヤフー", "y1003");
                Assert.Equal("入札履歴を取得できませんでした", UI.Get<Label>(none, "label1").Text);
                none.Dispose();
                UI.Stop(f);
            });
        }

        [Fact]
        public void A_click_on_the_site_puts_the_listings_category_into_the_entry()
        {
            UI.Run(() =>
            {
                Form1 f = UI.Start();
                Hashtable_my entry = Search(f, "カメラ");
                DataTable table = UI.Get<DataSet>(f, "dataSet1").Tables[0];
                string[][] cases = {
                    new[] { "ヤフー", "y1001", "2084261685", "デジタルカメラ" },
                    new[] { "楽天", "a:10012345:1000001", "1090001001", "デジタルカメラ" },
                    new[] { "ビッダーズ", "7001001", "8", "家電、AV" } };
                foreach (string[] c in cases)
                {
                    // Each click raises one message box, answered Yes. After it, the entry holds
                    // the listing's category under site_カテゴリID and site_カテゴリ名.
                    var seen = UI.Answering(DialogResult.Yes, () => Click(f, "サイトDataGridViewTextBoxColumn", c[1]));
                    Assert.Single(seen);
                    Assert.Equal(c[2], entry[c[0] + "_カテゴリID"]);
                    Assert.Equal(c[3], entry[c[0] + "_カテゴリ名"]);
                    // Deleted rows are skipped, because reading a field of a deleted DataRow
                    // throws.
                    Assert.Empty(table.AsEnumerable().Where(r => r.RowState != DataRowState.Deleted && (string)r["サイト"] == c[0]));
                }
                // After all three cases, label15 names the ヤフー category.
                Assert.Contains("ヤフー: デジタルカメラ", UI.Get<Label>(f, "label15").Text);
                UI.Stop(f);
            });
        }

        [Fact]
        public void A_click_on_a_seller_shows_the_rating_the_sellers_listings_and_can_exclude_them()
        {
            UI.Run(() =>
            {
                Form1 f = UI.Start();
                Search(f, "カメラ");
                string score = null;
                string[] comments = null, listings = null;
                // The hyouka form is read inside the callback because it can only be reached while
                // open. Its button3 opens user_syuppin, whose titles are read before both forms
                // close.
                UI.OnForm<hyouka>(h =>
                {
                    score = UI.Get<Label>(h, "hyouka_text").Text;
                    comments = UI.Get<ListBox>(h, "listBox1").Items.Cast<object>().Select(x => x.ToString()).ToArray();
                    UI.Get<Button>(h, "button3").PerformClick();
                    user_syuppin u = Application.OpenForms.OfType<user_syuppin>().Single();
                    listings = UI.Get<ListView>(u, "listView1").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    u.Close();
                    h.Close();
                }, () => Click(f, "出品者DataGridViewTextBoxColumn1", "y1001"));
                Dictionary<string, object> seller = Stub.Seller("ヤフー:camera_kobo");
                // The score text has the form good - bad = difference. For example, good 10 and
                // bad 2 gives "10 - 2 = 8".
                Assert.Equal(seller["good"] + " - " + seller["bad"] + " = " + ((int)seller["good"] - (int)seller["bad"]), score);
                Assert.Contains("迅速な対応ありがとうございました。", comments);
                Assert.Equal(new[] { "デジタルカメラ 美品 カメラ工房" }, listings);
                // BAN_List starts empty, so the checks below show that hyouka's button1 is what
                // adds the seller.
                Assert.Empty(Settings.Instance.BAN_List);

                // 除外する: the seller goes into BAN_List and its rows leave the grid.
                UI.OnForm<hyouka>(h => UI.Get<Button>(h, "button1").PerformClick(), () => Click(f, "出品者DataGridViewTextBoxColumn1", "y1001"));
                Assert.Equal(new[] { "ヤフー : camera_kobo" }, UI.Get<ListBox>(f, "listBox2").Items.Cast<object>().Select(x => x.ToString()));
                // The DataTable.Select filter must match no row once the seller's rows are
                // removed.
                Assert.Empty(UI.Get<DataSet>(f, "dataSet1").Tables[0].Select("出品者 = 'camera_kobo'"));
                UI.Stop(f);
            });
        }

        [Fact]
        public void A_sellers_listing_holds_exactly_the_sellers_live_listings()
        {
            UI.Run(() =>
            {
                Form1 f = UI.Start();
                // Each case gives the site, the seller name the data files listings under, and the
                // id passed to init. For 楽天 that id differs from the name.
                string[][] cases = { new[] { "ヤフー", "camera_kobo", "camera_kobo" }, new[] { "楽天", "レンズ商会", "80001" },
                                     new[] { "ビッダーズ", "bid_camera", "bid_camera" } };
                foreach (string[] c in cases)
                {
                    user_syuppin u = new user_syuppin();
                    u.Show();
                    u.init(f, c[0], c[1], c[2]);
                    string[] shown = UI.Get<ListView>(u, "listView1").Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(s => s).ToArray();
                    // ends_in_minutes is cast without a default here, so every matching listing
                    // must carry it.
                    string[] live = Stub.Listings.Where(l => (string)l["site"] == c[0] && (string)l["seller"] == c[1] && (int)l["ends_in_minutes"] > 0)
                                        .Select(l => (string)l["title"]).OrderBy(s => s).ToArray();
                    Assert.NotEmpty(live);
                    Assert.Equal(live, shown);
                    u.Close();
                }
                UI.Stop(f);
            });
        }
    }
}
