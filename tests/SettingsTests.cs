/*
 * Checks that values set on tabPage3 survive a restart and that the selrolinnosusume value under
 * the current user's Run key is written, then removed. The first Form1 changes the boxes and
 * clicks button10, answering its box with OK. The second Form1 is started with fresh false, so it
 * reads the saved settings. Its button18 must remove the Run value again, which also returns the
 * registry to how it was.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace オークション.Tests
{
    public class SettingsTests
    {
        static object Autostart()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
            // Returns null both when the Run key is missing and when the value is absent, so both
            // cases read the same.
            return key == null ? null : key.GetValue("selrolinnosusume");
        }

        [Fact]
        public void The_settings_tab_is_kept_between_runs_and_sets_the_autostart()
        {
            UI.Run(() =>
            {
                Form1 f = UI.Start();
                UI.Get<TabControl>(f, "tabControl1").SelectedTab = UI.Get<TabPage>(f, "tabPage3");
                UI.Get<TextBox>(f, "textBox15").Text = "yahoo_user";
                UI.Get<CheckBox>(f, "checkBox6").Checked = true;
                UI.Get<CheckBox>(f, "checkBox16").Checked = true;
                UI.Get<CheckBox>(f, "checkBox12").Checked = false;
                Assert.True(UI.Get<DataGridView>(f, "dataGridView1").Columns["ヤフー_Option"].Visible);
                // The message box is answered OK so the click does not block. The Run value must
                // exist right after.
                UI.Answering(DialogResult.OK, () => UI.Get<Button>(f, "button10").PerformClick());
                Assert.NotNull(Autostart());
                UI.Stop(f);

                Form1 g = UI.Start(fresh: false);
                Assert.Equal("yahoo_user", Settings.Instance.login_yahoo_id);
                Assert.Equal("yahoo_user", UI.Get<TextBox>(g, "textBox15").Text);
                Assert.True(Settings.Instance.amazon_shop_f && UI.Get<CheckBox>(g, "checkBox6").Checked);
                Assert.False(Settings.Instance.jidounyuusatu_test_f);
                // After the restart, ヤフー_BidOrBuy is expected visible, where the first run checked
                // ヤフー_Option.
                Assert.True(UI.Get<DataGridView>(g, "dataGridView1").Columns["ヤフー_BidOrBuy"].Visible);
                UI.Get<TabControl>(g, "tabControl1").SelectedTab = UI.Get<TabPage>(g, "tabPage3");
                UI.Answering(DialogResult.OK, () => UI.Get<Button>(g, "button18").PerformClick());
                Assert.Null(Autostart());
                UI.Stop(g);
            });
        }
    }
}
