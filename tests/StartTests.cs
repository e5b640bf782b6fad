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
                UI.Stop(f);

                Form1 g = UI.Start(fresh: false);
                ListBox list = UI.Get<ListBox>(g, "listBox1");
                Assert.Contains(list.Items.Cast<Hashtable_my>(), h => (string)h["キーワード"] == "カメラ");
                UI.Stop(g);
            });
        }

        [Fact]
        public void Closing_during_start_up_waits_for_it()
        {
            UI.Run(() =>
            {
                UI.Fresh();
                Form1 f = new Form1();
                f.Show();
                f.Close();
                Assert.False(f.IsDisposed);
                Assert.True((bool)UI.Get(f, "end_f"));
                UI.Until(() => f.IsDisposed);
                Assert.Contains("バージョンの取得と、時刻の調整を完了", UI.Get<TextBox>(f, "log").Text);
                UI.Idle(f);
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
                int jyougen = (int)UI.Get(typeof(Form1), "kensaku_jyouken_jyougen");
                while (list.Items.Count < jyougen) button1.PerformClick();

                var seen = UI.Answering(DialogResult.OK, () => button1.PerformClick());

                Assert.Equal(jyougen, list.Items.Count);
                Assert.Equal(jyougen, Settings.Instance.Search_List.Count);
                Assert.Contains(seen, s => s.Contains("これ以上追加はできません"));
                UI.Stop(f);
            });
        }
    }
}
