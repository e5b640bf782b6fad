/*
 * Keeps the saved search entries, the input controls and the result grid in step. A timer tick or
 * button8 starts backgroundWorker1. It walks a snapshot of Settings.Instance.Search_List through
 * get_all_oku and returns the collected new-arrival tables, which are then logged, shown as
 * balloon tips and played as a sound. Selecting an entry in listBox1 loads its values into the
 * controls while those controls are disabled. Later edits go through kensaku_kakikomi into the
 * selected Hashtable_my and are saved when the control loses focus. Adding or removing entries
 * rebinds listBox1 to Search_List, and a second timer drops result rows whose end time has passed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Media;
using System.Windows.Forms;

namespace オークション
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/////////////////////// ログ表示領域に追加する //////////////////////
		public void log_add (string naiyou)
		{
			// Each entry starts with a line break and the local time in brackets, so even the
			// first entry sits on a new line; the caret is then moved to the end so ScrollToCaret
			// brings the newest line into view.
			log.Text += "\r\n" + "[" + DateTime.Now.ToString() + "]" + naiyou;
			log.SelectionStart = log.Text.Length;
			log.Focus();
			log.ScrollToCaret();
		}
		
		///////////////////////// タイマー　//////////////////////////
		private void timer1_Tick(object sender, EventArgs e)
		{
			// With no search entries nothing happens, and a tick that comes while a run is still
			// busy is dropped rather than queued, because RunWorkerAsync on a busy
			// BackgroundWorker throws InvalidOperationException.
			if (Settings.Instance.Search_List.Count > 0) {
				// バックグラウンドで検索開始 (更新中なら、その更新が終わるまで何もしない)
                if (!backgroundWorker1.IsBusy) {
					// 全リスト更新処理
					dataGridView1.DataSource = null;
					log_add("全リストの更新開始");
					backgroundWorker1.RunWorkerAsync();
				}
			}
		}
		private void button8_Click(object sender, EventArgs e)
		{
			// A manual refresh takes the same path as the timer, so it is also ignored while a run
			// is busy or while the list is empty.
			timer1_Tick(sender, e);
		}

		///////////////////////// 全リスト更新 (バックグラウンド) //////////////////////////
		private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// get_all_oku fills this one list across all entries, and it becomes e.Result; the
			// completion handler announces each table in it as one new arrival.
			List<Hashtable> sintyaku = new List<Hashtable>();
			// ToArray takes a snapshot, so entries added or removed on the UI thread during the
			// run neither break this loop nor join the current pass.
			foreach (Hashtable_my Search_Data in Settings.Instance.Search_List.ToArray()) {
				get_all_oku(Search_Data, ref sintyaku);
			}
			e.Result = sintyaku;
		}

		private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// Rebinding comes before the error check so the grid returns even after a failed run.
			dataGridView1.DataSource = dataSet1.Tables[0];
			// Error is checked before Result is read, because reading Result of a run that threw
			// raises an exception instead of returning the list.
			if (e.Error != null) {
				log_add("全リストの更新に失敗 : " + e.Error.Message);
				return;
			}
			log_add("全リストの更新完了");
			// アラートの条件の新着を知らせる
			foreach (Hashtable data in (List<Hashtable>)e.Result) {
				log_add("新着 : " + data["サイト"] + " " + data["商品名"]);
				notifyIcon1.ShowBalloonTip(10000, "新着 : " + data["サイト"], (string)data["商品名"], ToolTipIcon.Info);
				SystemSounds.Asterisk.Play();
			}
		}

		///////////////////////// 終了商品削除タイマー　//////////////////////////
		private void Delete_timer_Tick(object sender, EventArgs e)
		{
			DataRow[] row;
			DataColumn col2 = dataSet1.Tables[0].Columns["終了時刻"];
			try {
				// Expired rows are collected into an array first, because deleting rows while
				// enumerating the table would break the enumeration. If any row holds a
				// non-DateTime 終了時刻, the cast throws inside ToArray and the catch swallows it, so
				// no row is deleted on that tick.
				row = dataSet1.Tables[0].AsEnumerable().Where(row1 => (DateTime)row1[col2] < DateTime.Now).ToArray();
				for (int i = 0; i < row.Count(); i++) {
					row[i].Delete();
				}
			} catch (Exception) {}

		}
		
		
		
		/////////////////////// 追加ボタン押下時の処理 /////////////////////
		void button1_Click(object sender, EventArgs e)
		{
			// Once the entry count reaches kensaku_jyouken_jyougen, the button only shows a
			// message and adds nothing.
			if (listBox1.Items.Count >= kensaku_jyouken_jyougen) {
				MessageBox.Show("これ以上追加はできません");
				return;
			}
			// While these controls are disabled, kensaku_kakikomi ignores their change events, so
			// values pushed in by the rebinding and selection below are not written into any
			// entry.
			textBox1.Enabled = false;
			textBox2.Enabled = false;
			textBox3.Enabled = false;
			textBox5.Enabled = false;
			comboBox1.Enabled = false;
			checkBox1.Enabled = false;
			checkBox2.Enabled = false;
			checkBox3.Enabled = false;
			
			// Every key that listBox1_SelectedIndexChanged and View_search_tostring cast gets a
			// value of the matching type here. The site flags must be bools, 残り時間 a numeric string
			// and ヤフー_商品の状態 an int, or those casts throw.
			Hashtable_my ht_search = new Hashtable_my();
			
			// Holds the display text; kensaku_kakikomi rebuilds it through View_search_tostring on
			// every edit.
			ht_search["ToString"] = "キーワード";
			ht_search["キーワード"] = "キーワード";
			ht_search["除外キーワード"] = "";
			ht_search["ヤフー"] = checkBox2.Checked;
			ht_search["楽天"] = checkBox3.Checked;
			ht_search["ビッダーズ"] = checkBox9.Checked;
			ht_search["eBay"] = checkBox15.Checked;
			ht_search["入札回数"] = "";
			ht_search["最高価格"] = "";
			ht_search["最低価格"] = "";
			ht_search["状態"] = 0;	// 巡回中なら0 一覧更新中なら1
			ht_search["アラート"] = false;
			ht_search["lock"] = false;
			ht_search["初回"] = true;
			// "11" is the last index of get_nokorijikan's table, where the value is 0, so a new
			// entry starts with no remaining-time limit; it is also used directly as comboBox1's
			// index.
			ht_search["残り時間"] = "11"; // 前回チェック時との残り時間
			ht_search["ヤフー_カテゴリID"] = "";
			ht_search["ヤフー_カテゴリ名"] = "";
			ht_search["楽天_カテゴリID"] = "";
			ht_search["楽天_カテゴリ名"] = "";
			ht_search["ビッダーズ_カテゴリID"] = "";
			ht_search["ビッダーズ_カテゴリ名"] = "";
			ht_search["eBay_カテゴリID"] = "";
			ht_search["eBay_カテゴリ名"] = "";
			ht_search["eBay_キーワード"] = "";
			ht_search["eBay_除外キーワード"] = "";
			ht_search["ヤフー_出品者区分"] = 0;
			ht_search["ヤフー_商品の状態"] = 0;
			ht_search["ヤフー_即決の下限"] = "";
			ht_search["ヤフー_即決の上限"] = "";
			ht_search["ヤフー_出品者の地域"] = 0;
			ht_search["ヤフー_目立ちアイコン"] = 0;
			ht_search["楽天_出品者区分"] = 0;
			ht_search["楽天_商品の状態"] = 0;
			ht_search["楽天_即決商品の検索"] = 0;
			ht_search["楽天_クローズド除外"] = false;
			ht_search["ビッダーズ_oku1"] = true;
			ht_search["ビッダーズ_oku2"] = false;
			ht_search["ビッダーズ_oku3"] = false;
			ht_search["ビッダーズ_oku4"] = false;
			ht_search["ビッダーズ_oku5"] = false;
			ht_search["ビッダーズ_開始価格の下限"] = "";
			ht_search["ビッダーズ_開始価格の上限"] = "";
			ht_search["eBay_商品の状態"] = 0;
			ht_search["eBay_評価の下限"] = "";
			ht_search["eBay_評価の上限"] = "";
			ht_search["eBay_チャリティ"] = false;
			ht_search["eBay_注目商品のみ"] = false;
			ht_search["eBay_送料無料のみ"] = false;
			ht_search["eBay_World of Goodのみ"] = false;
			ht_search["eBay_即決のみ"] = false;
			ht_search["アマゾン_カテゴリID"] = "";
			ht_search["ヤフーショッピング_カテゴリID"] = "";

			comboBox4.SelectedIndex = 0;
			// Clearing and setting DataSource again makes listBox1 pick up the added item.
			// Selecting it raises listBox1_SelectedIndexChanged, which fills the controls from the
			// new entry.
			Settings.Instance.Search_List.Add(ht_search);
			listBox1.DataSource = null;
			listBox1.DataSource = Settings.Instance.Search_List;
			listBox1.SelectedItem = ht_search;
			
			// groupBox1 and groupBox6 are also turned on here, because button3_Click turns them
			// off once the list becomes empty.
			textBox1.Enabled = true;
			textBox2.Enabled = true;
			textBox3.Enabled = true;
			textBox5.Enabled = true;
			checkBox1.Enabled = true;
			checkBox2.Enabled = true;
			checkBox3.Enabled = true;
			comboBox1.Enabled = true;
			groupBox1.Enabled = true;
			groupBox6.Enabled = true;
        }

		/////////////////////// 削除ボタン押下時の処理 /////////////////////
		private void button3_Click(object sender, EventArgs e)
		{
			Hashtable_my item = (Hashtable_my)listBox1.SelectedItem;
			if (item == null) {
				return;
			}
			// 二度押しで2件消えないように、タイマーが戻すまで押せなくする
			button3.Enabled = false;
			nidoositimer_2.Enabled = true;

			DataColumn col1 = dataSet1.Tables[0].Columns["キーワード"];
			// Result rows are matched on keyword alone, so rows that belong to another entry with
			// the same keyword are deleted too.
			DataRow[] row = dataSet1.Tables[0].AsEnumerable().Where(row1 => (string)row1[col1] == (string)item["キーワード"]).ToArray();
			for (int i = 0; i < row.Count(); i++) {
				row[i].Delete();
			}
			// The index is read before removal so that a neighbour can be selected afterwards.
			// With three entries and the third removed, Min(2, 1) selects the new last entry;
			// removing the only entry gives Min(0, -1), which clears the selection.
			int erabi = listBox1.SelectedIndex;
			Settings.Instance.Search_List.Remove(item);
			((CurrencyManager)listBox1.BindingContext[listBox1.DataSource]).Refresh();
			// 残った条件を選び直して表示する。無くなれば何も表示せず、入力できなくする
			listBox1.SelectedIndex = Math.Min(erabi, listBox1.Items.Count - 1);
			groupBox1.Enabled = groupBox6.Enabled = listBox1.Items.Count > 0;
			if (listBox1.Items.Count == 0) {
				textBox1.Text = textBox2.Text = textBox3.Text = textBox4.Text = textBox5.Text = label15.Text = "";
				comboBox1.SelectedIndex = comboBox3.SelectedIndex = -1;
				checkBox1.Checked = false;
			}
			// Saved at once, because a removal never passes through kensaku_Leave.
			search_list_hozon();
		}

		/////////////////////// 選択した検索条件を表示する /////////////////////
		private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The as cast returns null instead of throwing when nothing is selected, and in that
			// case the controls are left as they are.
			Hashtable_my item = listBox1.SelectedItem as Hashtable_my;
			if (item == null) {
				return;
			}
			// 表示中の書き戻しを止める
			Control[] boxes = { textBox1, textBox2, textBox3, textBox4, textBox5, comboBox1, comboBox3, checkBox1, checkBox2, checkBox3, checkBox9, checkBox15 };
			foreach (Control c in boxes) {
				c.Enabled = false;
			}
			textBox1.Text = (string)item["キーワード"];
			textBox2.Text = (string)item["除外キーワード"];
			textBox3.Text = (string)item["最高価格"];
			textBox5.Text = (string)item["最低価格"];
			textBox4.Text = (string)item["入札回数"];
			// 残り時間 is stored as a string and parsed back to an index, while ヤフー_商品の状態 is stored as
			// an int. This matches the new-entry defaults and comboBox1_SelectedIndexChanged.
			comboBox1.SelectedIndex = int.Parse((string)item["残り時間"]);
			comboBox3.SelectedIndex = (int)item["ヤフー_商品の状態"];
			checkBox1.Checked = (bool)item["アラート"];
			checkBox2.Checked = (bool)item["ヤフー"];
			checkBox3.Checked = (bool)item["楽天"];
			checkBox9.Checked = (bool)item["ビッダーズ"];
			checkBox15.Checked = (bool)item["eBay"];
			foreach (Control c in boxes) {
				c.Enabled = true;
			}
			kategori_hyouji();
		}

		/////////////////////// 入力を選択中の検索条件に書き戻す /////////////////////
		// 保存は comboBox3 と同じく、Tag に印を付けてフォーカスが離れた時に行う
		void kensaku_kakikomi(Control box, string key, object value)
		{
			// Only an enabled control writes, so values loaded by listBox1_SelectedIndexChanged or
			// button1_Click are not echoed back. The display text is rebuilt from the entry, and
			// Tag marks the control as changed for kensaku_Leave.
			Hashtable_my item = listBox1.SelectedItem as Hashtable_my;
			if (box.Enabled && item != null) {
				item[key] = value;
				item["ToString"] = View_search_tostring(item);
				box.Tag = true;
			}
		}
		void textBox1_TextChanged(object sender, EventArgs e) { kensaku_kakikomi(textBox1, "キーワード", textBox1.Text); }
		void textBox2_TextChanged(object sender, EventArgs e) { kensaku_kakikomi(textBox2, "除外キーワード", textBox2.Text); }
		void textBox3_TextChanged(object sender, EventArgs e) { kensaku_kakikomi(textBox3, "最高価格", textBox3.Text); }
		void textBox5_TextChanged(object sender, EventArgs e) { kensaku_kakikomi(textBox5, "最低価格", textBox5.Text); }
		void textBox4_TextChanged(object sender, EventArgs e) { kensaku_kakikomi(textBox4, "入札回数", textBox4.Text); }
		/// <summary>
		/// comboBox1 stores its index as a string, which get_nokorijikan and
		/// listBox1_SelectedIndexChanged both parse back.
		/// </summary>
		void comboBox1_SelectedIndexChanged(object sender, EventArgs e) { kensaku_kakikomi(comboBox1, "残り時間", comboBox1.SelectedIndex.ToString()); }
		void checkBox1_CheckedChanged(object sender, EventArgs e) { kensaku_kakikomi(checkBox1, "アラート", checkBox1.Checked); }
		void checkBox2_CheckedChanged(object sender, EventArgs e) { kensaku_kakikomi(checkBox2, "ヤフー", checkBox2.Checked); }
		void checkBox3_CheckedChanged(object sender, EventArgs e) { kensaku_kakikomi(checkBox3, "楽天", checkBox3.Checked); }
		void checkBox9_CheckedChanged(object sender, EventArgs e) { kensaku_kakikomi(checkBox9, "ビッダーズ", checkBox9.Checked); }

		void kensaku_Leave(object sender, EventArgs e)
		{
			Control box = (Control)sender;
			// Tag is null until the first edit, hence the type test. The save runs once per edited
			// control when focus leaves it, not on every keystroke, and a disabled control is
			// skipped even when marked.
			if (box.Enabled && box.Tag is bool && (bool)box.Tag) {
				search_list_hozon();
				box.Tag = false;
				// 一覧の表示名を新しくし、編集中の条件を選んだままにする
				object item = listBox1.SelectedItem;
				((CurrencyManager)listBox1.BindingContext[listBox1.DataSource]).Refresh();
				listBox1.SelectedItem = item;
			}
		}

		/////////////////////// 一覧に表示する文字列 /////////////////////
		public string View_search_tostring(Hashtable_my Search_Data)
		{
			// Sites are listed in a fixed order, each with a leading space that Trim removes.
			// Keyword "camera" with ヤフー and eBay checked gives "camera [ヤフー eBay]"; with no site
			// checked it gives "camera []".
			string saito = "";
			foreach (string s in new string[] { "ヤフー", "楽天", "ビッダーズ", "eBay" }) {
				if ((bool)Search_Data[s]) {
					saito += " " + s;
				}
			}
			return (string)Search_Data["キーワード"] + " [" + saito.Trim() + "]";
		}

		/////////////////////// 残り時間の選択を分にする (0 は指定なし) /////////////////////
		public int get_nokorijikan(object nokori)
		{
			// The stored index picks the minutes: index 3 gives 60, index 7 gives 1440 and index
			// 11 gives 0. An index above 11 throws IndexOutOfRangeException, and a non-numeric
			// value fails in int.Parse.
			int[] fun = { 5, 10, 30, 60, 180, 360, 720, 1440, 2880, 4320, 10080, 0 };
			return fun[int.Parse(nokori.ToString())];
		}
	}
}
