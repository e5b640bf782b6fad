using System;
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
			string time;
			DateTime nao = DateTime.Now;
			time = nao.ToString();
			// Each entry is prefixed with the current local time in brackets.
			log.Text += "\r\n" + "[" + time + "]" + naiyou;
			// The caret is moved to the end and scrolled to, so the newest line is the one in
			// view.
			log.SelectionStart = log.Text.Length;
			log.Focus();
			log.ScrollToCaret();
		}
		
		///////////////////////// タイマー　//////////////////////////
		private void timer1_Tick(object sender, EventArgs e)
		{
			if (Settings.Instance.Search_List.Count > 0) {
				// 全リスト更新処理
				dataGridView1.DataSource = null;
				log_add("全リストの更新開始");

				// バックグラウンドで検索開始
                if (!backgroundWorker1.IsBusy) {
					backgroundWorker1.RunWorkerAsync();
				}
			}
		}
		///////////////////////// 終了商品削除タイマー　//////////////////////////
		private void Delete_timer_Tick(object sender, EventArgs e)
		{
			DataRow[] row;
			DataColumn col2 = dataSet1.Tables[0].Columns["終了時刻"];
			try {
				// If any row's end time is not a DateTime, the cast throws inside the query and no
				// rows are deleted on that tick.
				row = dataSet1.Tables[0].AsEnumerable().Where(row1 => (DateTime)row1[col2] < DateTime.Now).ToArray();
				for (int i = 0; i < row.Count(); i++) {
					row[i].Delete();
				}
			} catch (Exception) {}

		}
		
		
		
		/////////////////////// 追加ボタン押下時の処理 /////////////////////
		void button1_Click(object sender, EventArgs e)
		{
			// When the limit is reached, no entry is added and the input controls are left as they
			// are.
			if (listBox1.Items.Count >= kensaku_jyouken_jyougen) {
				MessageBox.Show("これ以上追加はできません");
				return;
			}
			// The inputs stay disabled while the new entry is added, bound and selected, and are
			// enabled again at the end.
			textBox1.Enabled = false;
			textBox2.Enabled = false;
			textBox3.Enabled = false;
			textBox5.Enabled = false;
			comboBox1.Enabled = false;
			checkBox1.Enabled = false;
			checkBox2.Enabled = false;
			checkBox3.Enabled = false;
			
			Hashtable_my ht_search = new Hashtable_my();
			
			// A new entry starts with the placeholder keyword, which is also its list text.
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

			// The combo box is reset to its first choice before the new entry is bound and
			// selected.
			comboBox4.SelectedIndex = 0;
			Settings.Instance.Search_List.Add(ht_search);
			listBox1.DataSource = null;
			listBox1.DataSource = Settings.Instance.Search_List;
			// After rebinding, the new entry is selected so it is the one being edited.
			listBox1.SelectedItem = ht_search;
			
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
	}
}
