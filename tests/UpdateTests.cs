/*
 * Checks how Form1 gathers listings into dataSet1 by driving it through the UI helper. Each test
 * either clicks button8 or calls get_all_oku on an entry made by Entry, then reads the results
 * back through Titles or the log. Every test starts its own form inside UI.Run and stops it at the
 * end. The filter cases clear the data set between steps, so rows left by one update can't hide
 * the next filter's effect.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace オークション.Tests
{
    public class UpdateTests
    {
        /// <summary>Adds an entry with button1 for keyword on ヤフー alone.</summary>
        static Hashtable_my Entry(Form1 f, string keyword)
        {
            // The click adds an entry and selects it in listBox1, so the fields set after it edit
            // that new entry, which is returned at the end.
            UI.Get<Button>(f, "button1").PerformClick();
            UI.Get<TextBox>(f, "textBox1").Text = keyword;
            UI.Get<CheckBox>(f, "checkBox3").Checked = false;
            UI.Get<CheckBox>(f, "checkBox9").Checked = false;
            return (Hashtable_my)UI.Get<ListBox>(f, "listBox1").SelectedItem;
        }

        static string[] Titles(Form1 f)
        {
            // AcceptChanges drops rows marked deleted first, since reading 商品名 from a deleted row
            // throws.
            UI.Get<DataSet>(f, "dataSet1").AcceptChanges();
            return UI.Get<DataSet>(f, "dataSet1").Tables[0].AsEnumerable().Select(r => (string)r["商品名"]).ToArray();
        }

        static List<Hashtable> Update(Form1 f, Hashtable_my entry)
        {
            // get_all_oku gets this empty list as its second argument, and whatever it adds comes
            // back to the caller.
            List<Hashtable> sintyaku = new List<Hashtable>();
            UI.Call(f, "get_all_oku", entry, sintyaku);
            return sintyaku;
        }

        [Fact]
        public void Button8_fills_the_grid_with_the_entrys_listings()
        {
            UI.Run(() =>
            {
                Form1 f = UI.Start();
                UI.Get<Button>(f, "button1").PerformClick();
                UI.Get<TextBox>(f, "textBox1").Text = "カメラ";
                UI.Get<Button>(f, "button8").PerformClick();
                UI.Idle(f);

                DataGridView grid = UI.Get<DataGridView>(f, "dataGridView1");
                // Each row becomes "site:title" and the rows are sorted, so the check ignores grid
                // order but the expected array must be in the same sorted form.
                string[] shown = grid.Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["サイトDataGridViewTextBoxColumn"].Value + ":" + r.Cells["商品名DataGridViewTextBoxColumn1"].Value)
                    .OrderBy(s => s).ToArray();
                Assert.Equal(Stub.Live("カメラ", int.MaxValue, "ヤフー", "楽天", "ビッダーズ"), shown);
                Assert.Contains("全リストの更新完了", UI.Get<TextBox>(f, "log").Text);
                UI.Stop(f);
            });
        }

        [Fact]
        public void The_filters_keep_listings_out()
        {
            UI.Run(() =>
            {
                Form1 f = UI.Start();
                DataSet ds = UI.Get<DataSet>(f, "dataSet1");
                Hashtable_my entry = Entry(f, "カメラ");

                // Each filter is set, applied by one update, then reset and the data set cleared,
                // so the next case starts from an empty table.
                UI.Get<TextBox>(f, "textBox2").Text = "ジャンク";
                Update(f, entry);
                Assert.DoesNotContain("カメラ ジャンク 部品取り", Titles(f));
                Assert.Contains("デジタルカメラ 美品 カメラ工房", Titles(f));
                UI.Get<TextBox>(f, "textBox2").Text = "";
                ds.Clear();

                UI.Get<TextBox>(f, "textBox4").Text = "5";
                Update(f, entry);
                Assert.DoesNotContain("一眼レフ カメラ ボディ", Titles(f));
                Assert.Contains("カメラ用 レンズ 50mm", Titles(f));
                UI.Get<TextBox>(f, "textBox4").Text = "";
                ds.Clear();

                UI.Get<ComboBox>(f, "comboBox1").SelectedIndex = 2;   // 30分以内
                Update(f, entry);
                Assert.Equal(new[] { "一眼レフ カメラ ボディ" }, Titles(f));
                UI.Get<ComboBox>(f, "comboBox1").SelectedIndex = 11;
                ds.Clear();

                Hashtable_my ban = new Hashtable_my();
                ban["サイト"] = "ヤフー";
                ban["出品者"] = "camera_kobo";
                // The ban matches on both サイト and 出品者, so only that seller's listing disappears
                // while another ヤフー listing stays.
                Settings.Instance.BAN_List.Add(ban);
                Update(f, entry);
                Assert.DoesNotContain("デジタルカメラ 美品 カメラ工房", Titles(f));
                Assert.Contains("一眼レフ カメラ ボディ", Titles(f));
                UI.Stop(f);
            });
        }

        [Fact]
        public void An_entry_whose_search_failed_is_searched_again_on_the_next_update()
        {
            UI.Run(() =>
            {
                Form1 f = UI.Start();
                Settings.Instance.amazon_shop_f = true;
                Hashtable_my entry = Entry(f, "カメラ");
                // アマゾンの検索は最高価格を数として読むので、"5,000" では失敗する
                UI.Get<TextBox>(f, "textBox3").Text = "5,000";
                // The first update fails on the comma, and the second, with a plain number, must
                // still search this entry, which the two titles prove.
                Update(f, entry);
                UI.Get<TextBox>(f, "textBox3").Text = "5000";
                Update(f, entry);
                Assert.Contains("カメラ クリーニングキット", Titles(f));
                Assert.Contains("カメラ ジャンク 部品取り", Titles(f));

                // 数でない入札回数で更新が失敗しても、直せば次の更新で検索する
                UI.Get<DataSet>(f, "dataSet1").Clear();
                UI.Get<TextBox>(f, "textBox4").Text = "３";
                // The failure escapes UI.Call as an exception, and fixing the field must still let
                // the next update find listings.
                Assert.ThrowsAny<System.Exception>(() => Update(f, entry));
                UI.Get<TextBox>(f, "textBox4").Text = "3";
                Update(f, entry);
                Assert.Contains("カメラ クリーニングキット", Titles(f));
                UI.Stop(f);
            });
        }

        [Fact]
        public void Delete_timer_drops_ended_listings()
        {
            UI.Run(() =>
            {
                Form1 f = UI.Start();
                Update(f, Entry(f, "カメラ"));
                DataTable table = UI.Get<DataSet>(f, "dataSet1").Tables[0];
                int rows = table.Rows.Count;
                // Only y1001 is moved into the past, so Delete_timer_Tick must remove exactly one
                // row and leave the rest.
                table.Select("商品ID = 'y1001'").Single()["終了時刻"] = System.DateTime.Now.AddSeconds(-1);
                UI.Call(f, "Delete_timer_Tick", f, System.EventArgs.Empty);
                Assert.Empty(table.Select("商品ID = 'y1001'"));
                Assert.Equal(rows - 1, table.Rows.Count);
                UI.Stop(f);
            });
        }

        [Fact]
        public void Only_an_alert_entry_announces_new_listings_and_not_on_its_first_run()
        {
            UI.Run(() =>
            {
                Form1 f = UI.Start();
                DataTable table = UI.Get<DataSet>(f, "dataSet1").Tables[0];
                Hashtable_my quiet = Entry(f, "レンズ");
                Hashtable_my alert = Entry(f, "カメラ");
                // checkBox1 is set after both entries are made, so it applies to the selected one,
                // alert, and not to quiet.
                UI.Get<CheckBox>(f, "checkBox1").Checked = true;

                // No update returns new listings yet: quiet has no alert, and alert returns
                // nothing on its first run or on a repeat with the same listings.
                Assert.Empty(Update(f, quiet));
                Assert.Empty(Update(f, alert));
                Assert.Empty(Update(f, alert));

                // A listing that the grid no longer holds comes back as new.
                foreach (DataRow r in table.Select("(商品ID = 'y1001' AND キーワード = 'カメラ') OR (商品ID = 'y1003' AND キーワード = 'レンズ')")) r.Delete();
                table.AcceptChanges();
                // button8 updates every entry, so the deleted listings come back, but only alert's
                // announces a 新着 line. The single count proves quiet stays silent while its row is
                // still restored.
                UI.Get<Button>(f, "button8").PerformClick();
                UI.Idle(f);
                string log = UI.Get<TextBox>(f, "log").Text;
                Assert.Contains("新着 : ヤフー デジタルカメラ 美品 カメラ工房", log);
                Assert.Equal(1, log.Split('\n').Count(l => l.Contains("新着 : ")));
                Assert.Single(table.Select("商品ID = 'y1003' AND キーワード = 'レンズ'"));
                UI.Stop(f);
            });
        }
    }
}
