/*
 * Tests the grid of marked listings in dataSet2. Mark types a listing address into the
 * urlkaratuika dialog opened by button14 and returns the row it added. Start stops
 * Mark_Timer_rihuressyu, so time only moves when a test calls Tick. The tests edit row fields such
 * as 終了時刻 directly, then check what a tick does to colour, 状態名, 残り時間 or the start of an automatic
 * bid.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace オークション.Tests
{
    public class WatchTests
    {
        /// <summary>Marks a listing by its address with button14, as a user does.</summary>
        static DataRow Mark(Form1 f, string url, string id)
        {
            // UI.OnForm fills in and confirms the dialog that the button14 click opens.
            UI.OnForm<urlkaratuika>(d =>
            {
                UI.Get<TextBox>(d, "textBox1").Text = url;
                UI.Get<Button>(d, "button1").PerformClick();
            }, () => UI.Get<Button>(f, "button14").PerformClick());
            // The id must match the one in the address; Single throws if the row is missing or was
            // added twice.
            return UI.Get<DataSet>(f, "dataSet2").Tables[0].Select("商品ID = '" + id + "'").Single();
        }

        static Form1 Start()
        {
            Form1 f = UI.Start();
            UI.Get<Timer>(f, "Mark_Timer_rihuressyu").Stop();
            UI.Get<TabControl>(f, "tabControl1").SelectedTab = UI.Get<TabPage>(f, "tabPage2");
            return f;
        }

        static void Tick(Form1 f)
        {
            UI.Call(f, "Mark_Timer_rihuressyu_Tick", f, EventArgs.Empty);
        }

        [Fact]
        public void An_ended_row_becomes_shuuryou_and_button5_removes_it_while_a_running_one_stays()
        {
            UI.Run(() =>
            {
                Form1 f = Start();
                DataRow ended = Mark(f, "http://page.auctions.yahoo.co.jp/jp/auction/y1002", "y1002");
                // ビッダーズの終了日には年が無い: 30日後の終了は、12月に見ても来年の日付になる
                DataRow running = Mark(f, "http://www.bidders.co.jp/item/7001005", "7001005");
                Assert.Equal("巡回中", running["状態名"]);

                // Once a minute the rows are taken again from their site.
                running["現在価格"] = 1;
                // Sixty ticks make one minute, after which the rows are reloaded, so the 1 set
                // above must be replaced by the site's 15000.
                for (int i = 0; i < 60; i++) Tick(f);
                Assert.Equal(15000m, running["現在価格"]);

                // Ten minutes or less left: the warning colour.
                ended["終了時刻"] = DateTime.Now.AddMinutes(5);
                Tick(f);
                DataGridView grid = UI.Get<DataGridView>(f, "dataGridView2");
                Assert.Equal(Settings.Instance.Design_keikoku, grid.Rows[0].DefaultCellStyle.BackColor);
                // Rows[0] is ended, with five minutes left, and gets the warning colour; Rows[1]
                // is running and keeps an empty colour.
                Assert.Equal(System.Drawing.Color.Empty, grid.Rows[1].DefaultCellStyle.BackColor);

                ended["終了時刻"] = DateTime.Now.AddSeconds(-1);
                Tick(f);
                Assert.Equal("終了", ended["状態名"]);
                // An ended row shows 残り時間 as 0 while the running row still counts down.
                Assert.Equal(0, ended["残り時間"]);
                Assert.True((int)running["残り時間"] > 0);

                // button5 removes only the 終了 row, leaving 7001005 as the single row.
                UI.Get<Button>(f, "button5").PerformClick();
                Assert.Equal(new[] { "7001005" }, UI.Get<DataSet>(f, "dataSet2").Tables[0].Select().Select(r => (string)r["商品ID"]));
                UI.Stop(f);
            });
        }

        [Fact]
        public void A_bid_amount_starts_one_automatic_bid_near_the_end()
        {
            UI.Run(() =>
            {
                Settings.Instance.login_yahoo_id = "yahoo_user";
                Settings.Instance.login_yahoo_pass = "secret";
                Form1 f = Start();
                Settings.Instance.login_yahoo_id = "yahoo_user";
                Settings.Instance.login_yahoo_pass = "secret";
                DataRow bid = Mark(f, "http://page.auctions.yahoo.co.jp/jp/auction/y1003", "y1003");
                DataRow watch = Mark(f, "http://page.auctions.yahoo.co.jp/jp/auction/y1006", "y1006");
                DataGridView grid = UI.Get<DataGridView>(f, "dataGridView2");
                int row = grid.Rows.Cast<DataGridViewRow>().First(r => ((DataRowView)r.DataBoundItem).Row == bid).Index;
                // UI.Typing supplies 8500 as the input for the click on the 入札金額 cell, which sets
                // kounyuu_f on that row alone.
                UI.Typing("8500", () => UI.Call(f, "dataGridView2_CellContentClick", grid,
                    new DataGridViewCellEventArgs(grid.Columns["入札金額DataGridViewTextBoxColumn"].Index, row)));
                Assert.True((bool)bid["kounyuu_f"]);
                Assert.False((bool)watch["kounyuu_f"]);

                // Both rows end in fifty seconds, so the ticks must start a bid only for the row
                // with kounyuu_f and open a browser only for it.
                bid["終了時刻"] = watch["終了時刻"] = DateTime.Now.AddSeconds(50);
                Tick(f);
                Tick(f);
                // Single proves exactly one jidou_nyuusatu form was opened, carrying the amount, a
                // count of 1 and the row's URL.
                jidou_nyuusatu started = Application.OpenForms.OfType<jidou_nyuusatu>().Single();
                Assert.Equal(8500, UI.Get<int>(started, "kingaku"));
                Assert.Equal(1, UI.Get<int>(started, "kosuu"));
                Assert.Equal(bid["商品URL"], UI.Get<string>(started, "g_url"));
                Assert.True(UI.Get<bool>(started, "test_f"));
                Assert.True((bool)bid["ブラウザ"]);
                Assert.False((bool)watch["ブラウザ"]);
                // The bid form is open outside f, so it is closed here along with f.
                started.Close();
                UI.Stop(f);
            });
        }
    }
}
