/*
 * Checks Form1 across start-up and restarts. A typed entry and its later edits are read back by a
 * second Form1 started with fresh false. The grids stay inside their tab pages on resize. Closing
 * during start-up delays disposal until the start-up log line appears. Delete presses remove
 * entries one at a time. Category presets fill the entry. button1 refuses entries past
 * kensaku_jyouken_jyougen.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace オークション.Tests
{
    public class StartTests
    {
        [Fact]
        public void An_entry_typed_in_is_there_after_a_restart()
        {
            UI.Run(() =>
            {
                Form1 f = UI.Start();
                UI.Get<Button>(f, "button1").PerformClick();
                UI.Get<TextBox>(f, "textBox1").Text = "カメラ";
                // The entry must be saved by the time Stop returns, since the next Start with
                // fresh false reads it back.
                UI.Stop(f);

                Form1 g = UI.Start(fresh: false);
                ListBox list = UI.Get<ListBox>(g, "listBox1");
                Assert.Contains(list.Items.Cast<Hashtable_my>(), h => (string)h["キーワード"] == "カメラ");
                UI.Stop(g);
            });
        }

        [Fact]
        public void Edits_after_a_box_is_left_stay_in_the_entry()
        {
            UI.Run(() =>
            {
                Form1 f = UI.Start();
                UI.Get<Button>(f, "button1").PerformClick();
                TextBox textBox1 = UI.Get<TextBox>(f, "textBox1"), textBox3 = UI.Get<TextBox>(f, "textBox3");
                CheckBox checkBox1 = UI.Get<CheckBox>(f, "checkBox1");
                // Each edit is made after focusing its box, and the next Focus leaves it. The last
                // Focus on textBox1 makes sure checkBox1 is left too.
                textBox1.Focus();
                textBox1.Text = "レンズ";
                textBox3.Focus();
                textBox3.Text = "5000";
                checkBox1.Focus();
                checkBox1.Checked = true;
                textBox1.Focus();
                UI.Stop(f);

                Form1 g = UI.Start(fresh: false);
                Hashtable_my entry = UI.Get<ListBox>(g, "listBox1").Items.Cast<Hashtable_my>().Single(h => (string)h["キーワード"] == "レンズ");
                Assert.Equal("5000", entry["最高価格"]);
                Assert.True((bool)entry["アラート"]);
                UI.Stop(g);
            });
        }

        [Fact]
        public void The_grids_stay_inside_their_tab_pages_when_the_window_is_resized()
        {
            UI.Run(() =>
            {
                Form1 f = UI.Start();
                // The starting size comes first, so it is checked as well; 1260×880 and 800×500
                // then try a larger and a smaller window.
                foreach (Size size in new[] { f.Size, new Size(1260, 880), new Size(800, 500) })
                {
                    f.Size = size;
                    // Pumps messages so layout runs before the bounds are read.
                    UI.Pump(200);
                    foreach (string name in new[] { "dataGridView1", "dataGridView2" })
                    {
                        DataGridView grid = UI.Get<DataGridView>(f, name);
                        // ClientRectangle.Contains(Rectangle) is true only when the grid's whole
                        // bounds lie inside its parent's client area.
                        Assert.True(grid.Parent.ClientRectangle.Contains(grid.Bounds), name + " " + grid.Bounds + " in " + grid.Parent.ClientRectangle);
                    }
                }
                UI.Stop(f);
            });
        }

        [Fact]
        public void Closing_during_start_up_waits_for_it()
        {
            UI.Run(() =>
            {
                // Start is not used, because it waits for syokai to clear, and Close has to happen
                // while start-up is still running.
                UI.Fresh();
                Form1 f = new Form1();
                f.Show();
                f.Close();
                // Right after Close, the form is still alive and end_f is set. Disposal comes
                // later, and by then the log must hold the completion text.
                Assert.False(f.IsDisposed);
                Assert.True((bool)UI.Get(f, "end_f"));
                UI.Until(() => f.IsDisposed);
                Assert.Contains("バージョンの取得と、時刻の調整を完了", UI.Get<TextBox>(f, "log").Text);
                UI.Idle(f);
            });
        }

        [Fact]
        public void A_double_press_of_delete_removes_one_entry()
        {
            UI.Run(() =>
            {
                Form1 f = UI.Start();
                Button button1 = UI.Get<Button>(f, "button1"), button3 = UI.Get<Button>(f, "button3");
                button1.PerformClick();
                button1.PerformClick();
                // Two quick presses of button3 must remove only one of the two entries.
                button3.PerformClick();
                button3.PerformClick();
                Assert.Equal(2, Settings.Instance.Search_List.Count);
                ListBox list = UI.Get<ListBox>(f, "listBox1");
                Assert.Equal(2, list.Items.Count);
                // The selection moves to the remaining second entry.
                Assert.Same(Settings.Instance.Search_List[1], list.SelectedItem);
                // Waits up to five seconds for button3 to be enabled again before the next delete.
                UI.Until(() => button3.Enabled, 5);
                list.SelectedIndex = 0;
                button3.PerformClick();
                Assert.Single(Settings.Instance.Search_List);
                Assert.Same(Settings.Instance.Search_List[0], list.SelectedItem);
                UI.Until(() => button3.Enabled, 5);
                button3.PerformClick();
                // Removing the last entry empties the list, clears textBox1 and disables
                // groupBox1.
                Assert.Empty(list.Items);
                Assert.Equal("", UI.Get<TextBox>(f, "textBox1").Text);
                Assert.False(UI.Get<GroupBox>(f, "groupBox1").Enabled);
                UI.Stop(f);
            });
        }

        [Fact]
        public void Each_category_preset_gives_the_entry_the_category_of_its_name()
        {
            UI.Run(() =>
            {
                Form1 f = UI.Start();
                ComboBox comboBox4 = UI.Get<ComboBox>(f, "comboBox4");
                Hashtable_my entry = (Hashtable_my)UI.Get<ListBox>(f, "listBox1").SelectedItem;
                // There are 26 presets. Items 0 and 1 are skipped by the name check, and index 1
                // must set ヤフー_カテゴリID to an empty string.
                Assert.Equal(26, comboBox4.Items.Count);
                for (int i = 2; i < comboBox4.Items.Count; i++)
                {
                    comboBox4.SelectedIndex = i;
                    Assert.Equal(comboBox4.Text, entry["ヤフー_カテゴリ名"]);
                }
                comboBox4.SelectedIndex = 1;
                Assert.Equal("", entry["ヤフー_カテゴリID"]);

                // カテゴリをページから取る窓: ページが読まれる前に押しても、何も変えずに開いたまま
                System.Exception err = null;
                bool hiraita = false;
                UI.OnForm<B1>(b =>
                {
                    // An exception from B1's button1 is caught inside the callback, so it reaches
                    // the assertion as err instead of leaving through the timer tick.
                    try { UI.Get<Button>(b, "button1").PerformClick(); } catch (System.Exception x) { err = x; }
                    hiraita = b.Visible;
                    b.Close();
                }, () => UI.Get<Button>(f, "button29").PerformClick());
                Assert.Null(err);
                Assert.True(hiraita);
                Assert.Equal("", entry["ヤフー_カテゴリID"]);
                UI.Stop(f);
            });
        }

        [Fact]
        public void No_entry_is_added_past_the_limit()
        {
            UI.Run(() =>
            {
                Form1 f = UI.Start();
                ListBox list = UI.Get<ListBox>(f, "listBox1");
                Button button1 = UI.Get<Button>(f, "button1");
                // Reads a static field through a Type, then presses button1 until the list reaches
                // that limit.
                int jyougen = (int)UI.Get(typeof(Form1), "kensaku_jyouken_jyougen");
                while (list.Items.Count < jyougen) button1.PerformClick();

                // The extra press must raise a message box, answered OK, and add nothing.
                var seen = UI.Answering(DialogResult.OK, () => button1.PerformClick());

                Assert.Equal(jyougen, list.Items.Count);
                Assert.Equal(jyougen, Settings.Instance.Search_List.Count);
                Assert.Contains(seen, s => s.Contains("これ以上追加はできません"));
                UI.Stop(f);
            });
        }
    }
}
