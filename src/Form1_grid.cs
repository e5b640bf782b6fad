/*
 * Handles the watched-item table dataSet2 and clicks on both grids. Get_Mark_item fetches one item
 * from its site's web service and returns a Hashtable; when nothing could be read, the table holds
 * only サイト and 商品ID, and callers use that count of two to detect a failed fetch. Clicking the
 * price of an auction row in the result grid adds that item to dataSet2.
 * Mark_Timer_rihuressyu_Tick then recounts the remaining time of each unfinished row on every
 * tick, refetches it through Get_Mark_item on every sixtieth tick and opens jidou_nyuusatu once
 * per row when a minute or less is left. Loading reads Settings, binds the lists and starts
 * syokaikidou, and closing saves Settings unless syokai is set.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Web;
using System.Data;
using System.Diagnostics;
using System.Media;

namespace オークション
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		///////////////// 商品情報の更新 /////////////////
		public System.Collections.Hashtable Get_Mark_item(string syouhin_id, string site)
		{
			// The table starts with exactly two keys, and each branch adds more only after its
			// regex matches. An unknown site, a network error or a reply that does not match all
			// return this two-key table.
			Hashtable search_ret = new Hashtable();
			search_ret["サイト"] = site;
			search_ret["商品ID"] = syouhin_id;
			if (site == "ヤフー") {
				try {
					WebRequest wReq;
					WebResponse wRes;
					Stream ResponseStream;
					StreamReader sr;
					Match regCheck;
					wReq = WebRequest.Create("http://auctions.yahooapis.jp/AuctionWebService/V2/auctionItem?appid=" + c_yahoo_kaihatu_id + "&auctionID=" + syouhin_id);
					wRes = wReq.GetResponse();
					ResponseStream = wRes.GetResponseStream();
					if (ResponseStream != null) {
						sr = new StreamReader(ResponseStream, Encoding.UTF8);
						String xml = sr.ReadToEnd();
						ResponseStream.Close();
						// Line breaks and tabs are removed because '.' in the patterns does not
						// match a newline without RegexOptions.Singleline, and the lazy .*? gaps
						// have to span the whole reply.
						xml = xml.Replace("\n", "");
						xml = xml.Replace("\r", "");
						xml = xml.Replace("\t", "");
						// The groups are title, seller ID, price, bid count and end time, in that
						// order; the seller group must match but is not stored.
						regCheck = Regex.Match(xml, "<Title>(.*?)</Title>.*?<Seller>.*?<Id>(.*?)</Id>.*?</Seller>.*?<Price>(.*?)</Price>.*?<Bids>(.*?)</Bids>.*?<EndTime>(.*?)</EndTime>");
						if (regCheck.Success) {
							search_ret["商品名"] = regCheck.Groups[1].Value;
							// The price text is cut at the first dot, so "1500.00" becomes "1500".
							search_ret["現在価格"] = regCheck.Groups[3].Value.Split('.')[0];
							search_ret["商品URL"] = "http://atq.ck.valuecommerce.com/servlet/atq/referral?sid=YOUR_SID&pid=YOUR_PID&vcptn=YOUR_VCPTN&vc_url=" + System.Web.HttpUtility.UrlEncode("http://auctions.yahoo.co.jp/jp/auction/" + syouhin_id);
							search_ret["入札"] = regCheck.Groups[4].Value;
							// DateTime.Parse is outside the inner try. An unreadable end time
							// therefore drops into the outer catch after 商品名, 現在価格, 商品URL and 入札
							// are already set, which leaves more than two keys but no 終了時刻.
							DateTime henkou = DateTime.Parse(regCheck.Groups[5].Value);
							
							try {
								// On this freshly built table 終了時刻 is still null, so a successful
								// parse takes the first branch and sets 状態 to 0 and 状態名 to 巡回中
								// along with the end time.
								if (search_ret["終了時刻"] == null || henkou.ToString() != search_ret["終了時刻"].ToString()) {
									// 巡回状態にリセット
									search_ret["状態"] = 0;
									search_ret["状態名"] = "巡回中";
									search_ret["終了時刻"] = henkou;
								} else {
									search_ret["終了時刻"] = henkou;
								}
							} catch (Exception) {}
						}
					}
					wRes.Close();
				} catch (Exception) {}
			}
			if (site == "楽天") {
				try {
					string url = "http://api.rakuten.co.jp/rws/3.0/rest?developerId=" + c_rakuten_kaihatu_id + "&affiliateId=YOUR_RAKUTEN_AFFILIATE_ID&operation=AuctionItemCodeSearch&version=2010-09-15&itemCode=" + syouhin_id;
					WebRequest Request = WebRequest.Create(url);
					WebResponse Response = Request.GetResponse();
					Stream ResponseStream = Response.GetResponseStream();
					if (ResponseStream != null) {
						StreamReader sr = new StreamReader(ResponseStream, Encoding.UTF8);
						String xml = sr.ReadToEnd();
						ResponseStream.Close();
						// The reply is flattened the same way as in the Yahoo branch, so that the
						// single-line pattern can match.
						xml = xml.Replace("\n", "");
						xml = xml.Replace("\r", "");
						xml = xml.Replace("\t", "");
						// Only the name, price, affiliate URL, bid count and end time groups are
						// stored; the item code, image, start time, shop and genre tags only have
						// to be present, in this order, for the match to succeed.
						System.Text.RegularExpressions.Match regCheck = System.Text.RegularExpressions.Regex.Match(xml, "<Item>.*?<itemName>(.*?)</itemName>.*?<itemCode>(.*?)</itemCode>.*?<itemPrice>(.*?)</itemPrice>.*?<affiliateUrl>(.*?)</affiliateUrl>.*?<mediumImageUrl>(.*?)</mediumImageUrl>.*?<bidCount>(.*?)</bidCount>.*?<startTime>(.*?)</startTime>.*?<endTime>(.*?)</endTime>.*?<shopName>(.*?)</shopName>.*?<auctionGenreId>(.*?)</auctionGenreId>.*?</Item>");
						if (regCheck.Success) {
							search_ret["商品名"] = regCheck.Groups[1].Value;
							search_ret["現在価格"] = regCheck.Groups[3].Value;
							search_ret["商品URL"] = regCheck.Groups[4].Value;
							search_ret["入札"] = regCheck.Groups[6].Value;
							DateTime henkou = DateTime.Parse(regCheck.Groups[8].Value);
							
							try {
								if (search_ret["終了時刻"] == null || henkou.ToString() != search_ret["終了時刻"].ToString()) {
									// 巡回状態にリセット
									search_ret["状態"] = 0;
									search_ret["状態名"] = "巡回中";
									search_ret["終了時刻"] = henkou;
								} else {
									search_ret["終了時刻"] = henkou;
								}
							} catch (Exception) {}
						}
					}
					Response.Close();
				} catch (Exception) {}
			}
			if (site == "ビッダーズ") {
				try {
					
					// http://xml.bidders.co.jp/bep/xml?&tf=xml_lite&exhibit_id=p7472653
					WebRequest wReq;
					WebResponse wRes;
					Stream ResponseStream;
					StreamReader sr;
					Match regCheck;
					wReq = WebRequest.Create("http://xml.bidders.co.jp/bep/xml?&tf=xml_lite&exhibit_id=" + syouhin_id);
					wRes = wReq.GetResponse();
					ResponseStream = wRes.GetResponseStream();
					if (ResponseStream != null) {
						sr = new StreamReader(ResponseStream, Encoding.UTF8);
						String xml = sr.ReadToEnd();
						ResponseStream.Close();
						xml = xml.Replace("\n", "");
						xml = xml.Replace("\r", "");
						xml = xml.Replace("\t", "");
						// RemainTime and ItemNum are not captured, but both must appear after
						// ImageUrl or the whole match fails.
						regCheck = Regex.Match(xml, "<ItemInfo>.*?<ItemNo>(.*?)</ItemNo>.*?<ItemName>(.*?)</ItemName>.*?<ExhibitorId>(.*?)</ExhibitorId>.*?<BidNum>(.*?)</BidNum>.*?<CurrentPrice>(.*?)</CurrentPrice>.*?<EndDate>(.*?)</EndDate>.*?<CategoryId>(.*?)</CategoryId>.*?<RemainTime>.*?</RemainTime>.*?<ImageUrl>(.*?)</ImageUrl>.*?<ItemNum>.*?</ItemNum>.*?</ItemInfo>");
						if (regCheck.Success) {
							search_ret["商品名"] = regCheck.Groups[2].Value;
							// The 円 suffix is removed from the price text.
							search_ret["現在価格"] = regCheck.Groups[5].Value.Replace("円","");
							search_ret["商品URL"] = "http://www.bidders.co.jp/aff/YOUR_AFFILIATE_CODE/YOUR_AFFILIATE_ID/WS/pitem_GK" + regCheck.Groups[1].Value;
							// EndDate has no year and no seconds; bidders_syuuryou_jikoku gives it
							// the year, so "MM/dd HH:mm" becomes "yyyy/MM/dd HH:mm:00".
							DateTime henkou = bidders_syuuryou_jikoku(regCheck.Groups[6].Value);
							search_ret["入札"] = regCheck.Groups[4].Value;
							
							try {
								if (search_ret["終了時刻"] == null || henkou.ToString() != search_ret["終了時刻"].ToString()) {
									// 巡回状態にリセット
									search_ret["状態"] = 0;
									search_ret["状態名"] = "巡回中";
									search_ret["終了時刻"] = henkou;
								} else {
									search_ret["終了時刻"] = henkou;
								}
							} catch (Exception) {}
						}
					}
					wRes.Close();
				} catch (Exception) {}
			}
			return search_ret;
		}
		
		
		
		/////////////////　商品ページをブラウザで開く /////////////////
		internal static void url_hiraku(string url)
		{
			Uri uri;
			// Only absolute http or https URLs reach Process.Start. An empty cell, a relative path
			// or any other scheme is ignored without a message.
			if (Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)) {
				Process.Start(url);
			}
		}
		
		/////////////////　データグリッドビュークリック時 /////////////////
		private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Clicks on header cells, whose index is -1, are ignored. Any exception inside, from a
			// null cell value to a failed web call, is swallowed by the catch at the end.
			if (e.ColumnIndex != -1  && e.RowIndex != -1) {
				try {
					DataGridView dgv = (DataGridView)sender;
					// Each block below tests the clicked column's name on its own, so a click runs
					// only the block for that column.
					if (dgv.Columns[e.ColumnIndex].Name == "入札件数DataGridViewTextBoxColumn1") {
						if (e.RowIndex != -1 ) {
							string saito = dgv.Rows[e.RowIndex].Cells["サイトDataGridViewTextBoxColumn"].Value.ToString();
							string syouhin = dgv.Rows[e.RowIndex].Cells["商品IDDataGridViewTextBoxColumn"].Value.ToString();
							string kensuu = dgv.Rows[e.RowIndex].Cells["入札件数DataGridViewTextBoxColumn1"].Value.ToString() ;
							// A count of "0" opens nothing, and only the three listed sites open
							// the nyuusatu window.
							if (kensuu != "0") {
								if (saito == "ヤフー" || saito == "楽天" || saito == "ビッダーズ") {
									// 表示する
									nyuusatu nyuusatu_inst = new nyuusatu();
									nyuusatu_inst.init(saito, syouhin);
									nyuusatu_inst.Show();
								}
							}
						}
					}
					
					if (dgv.Columns[e.ColumnIndex].Name == "商品名DataGridViewTextBoxColumn1") {
						if (e.RowIndex != -1) {
							// 商品名　クリック
							url_hiraku(dgv.Rows[e.RowIndex].Cells["商品URLDataGridViewTextBoxColumn1"].Value.ToString());
						}
					}
					if (dgv.Columns[e.ColumnIndex].Name == "現在価格DataGridViewTextBoxColumn1") {
						// The オークション cell decides the action: auction rows are added to dataSet2,
						// and other rows only open their URL.
						if ((bool)dgv.Rows[e.RowIndex].Cells["オークション"].Value) {
							// オークションなら
							string syouhin = dgv.Rows[e.RowIndex].Cells["商品IDDataGridViewTextBoxColumn"].Value.ToString();
							string saito = dgv.Rows[e.RowIndex].Cells["サイトDataGridViewTextBoxColumn"].Value.ToString();
							string url = dgv.Rows[e.RowIndex].Cells["商品URLDataGridViewTextBoxColumn1"].Value.ToString();
							string syuppinsya = dgv.Rows[e.RowIndex].Cells["出品者DataGridViewTextBoxColumn1"].Value.ToString();
							DateTime syuuryou_jikoku = DateTime.Parse(dgv.Rows[e.RowIndex].Cells["終了時刻DataGridViewTextBoxColumn1"].Value.ToString());
							DataColumn col1 = dataSet2.Tables[0].Columns["商品ID"];
							DataColumn col1_2 = dataSet2.Tables[0].Columns["サイト"];
							// An item already in dataSet2 with the same ID and site is left as it
							// is, so repeated clicks add it only once.
							DataRow[] row1 = dataSet2.Tables[0].AsEnumerable().Where(row => (string)row[col1] == syouhin && (string)row[col1_2] == saito).ToArray();
							if (row1.Count() == 0) {
								// まだ無い
								Hashtable search_ret = Get_Mark_item(syouhin, saito);
								// 商品取得完了
								if (search_ret.Count == 2) {
									// 開始して無い商品は編集対象外
									url_hiraku(dgv.Rows[e.RowIndex].Cells["商品URLDataGridViewTextBoxColumn1"].Value.ToString());
								} else {
									// A new row is built only when Get_Mark_item returned more
									// than its two starting keys; a fetch that read nothing opens
									// the item page instead. Seller and URL come from the grid,
									// while name, price, bids and end time come from the fetch.
									DataRow row = dataSet2.Tables[0].NewRow();
									row["商品ID"] = syouhin;
									row["サイト"] = saito;
									row["出品者"] = syuppinsya;
									row["商品URL"] = url;
									row["kounyuu_f"] = false;
									row["商品名"] = search_ret["商品名"];
									row["現在価格"] = search_ret["現在価格"];
									row["入札"] = search_ret["入札"];
									row["終了時刻"] = search_ret["終了時刻"];
									row["ブラウザ"] = false;
									
									// Remaining seconds are taken from the grid's end time, not
									// the fetched one, and clamped at zero: an item ending in 90
									// seconds stores 90, and one already past stores 0.
									int sa = (int)(syuuryou_jikoku - DateTime.Now).TotalSeconds;
									if (sa < 0) {
										row["残り時間"] = 0;
									} else {
										row["残り時間"] = sa;
									}
									
									dataSet2.Tables[0].Rows.Add(row);
								}
							}
						} else {
							if (e.RowIndex != -1) {
								// アマゾンへのリンク
								url_hiraku(dgv.Rows[e.RowIndex].Cells["商品URLDataGridViewTextBoxColumn1"].Value.ToString());
							}
						}
					}
					
					if (dgv.Columns[e.ColumnIndex].Name == "サイトDataGridViewTextBoxColumn") {
						if (e.RowIndex != -1) {
							System.Collections.Hashtable kategori_hash = new System.Collections.Hashtable();
							string keyword = dgv.Rows[e.RowIndex].Cells["キーワードDataGridViewTextBoxColumn1"].Value.ToString();
							String saito = dgv.Rows[e.RowIndex].Cells["サイトDataGridViewTextBoxColumn"].Value.ToString() ;
							// Only the first search entry with this row's keyword gets the
							// category. Afterwards, that keyword's rows for the site are removed
							// from the result table, so the branches below go by saito, not by
							// the row at this index.
							System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(saito + " のこの商品のカテゴリを、\r\n現在の検索リストに登録します\r\n\r\nよろしいですか？",
							                                             "カテゴリ登録の確認",
							                                             System.Windows.Forms.MessageBoxButtons.YesNo,
							                                             System.Windows.Forms.MessageBoxIcon.Asterisk);
							//何が選択されたか調べる
							if (result == System.Windows.Forms.DialogResult.Yes) {
								// Yahoo looks up the category from the item ID, and Rakuten and
								// Bidders from the row's カテゴリID cell, while eBay stores that cell
								// directly as the ID with an empty name.
								if (saito == "ヤフー") {
									kategori_hash = get_yahoo_oku_kategori_info(dgv.Rows[e.RowIndex].Cells["商品IDDataGridViewTextBoxColumn"].Value.ToString());
									foreach (Hashtable_my h_my in Settings.Instance.Search_List) {
										if ((string)h_my["キーワード"] == keyword) {
											h_my["ヤフー_カテゴリID"] = (string)kategori_hash["カテゴリID"];
											h_my["ヤフー_カテゴリ名"] = (string)kategori_hash["カテゴリ名"];
											break;
										}
									}
									DataColumn col1 = dataSet1.Tables[0].Columns["キーワード"];
									DataColumn col2 = dataSet1.Tables[0].Columns["サイト"];
									DataRow[] row1 = dataSet1.Tables[0].AsEnumerable().Where(row => (string)row[col1] == keyword && (string)row[col2] == "ヤフー").ToArray();
									for (int ii = 0; ii < row1.Count(); ii++) {
										row1[ii].Delete();
									}
								}
								if (saito == "楽天") {
									kategori_hash = get_rakuten_oku_kategori_info(dgv.Rows[e.RowIndex].Cells["カテゴリID"].Value.ToString());
									foreach (Hashtable_my h_my in Settings.Instance.Search_List) {
										if ((string)h_my["キーワード"] == keyword) {
											h_my["楽天_カテゴリID"] = (string)kategori_hash["カテゴリID"];
											h_my["楽天_カテゴリ名"] = (string)kategori_hash["カテゴリ名"];
											break;
										}
									}
									DataColumn col1 = dataSet1.Tables[0].Columns["キーワード"];
									DataColumn col2 = dataSet1.Tables[0].Columns["サイト"];
									DataRow[] row1 = dataSet1.Tables[0].AsEnumerable().Where(row => (string)row[col1] == keyword && (string)row[col2] == "楽天").ToArray();
									for (int ii = 0; ii < row1.Count(); ii++) {
										row1[ii].Delete();
									}
								}
								if (saito == "ビッダーズ") {
									kategori_hash = get_bidders_oku_kategori_info(dgv.Rows[e.RowIndex].Cells["カテゴリID"].Value.ToString());
									foreach (Hashtable_my h_my in Settings.Instance.Search_List) {
										if ((string)h_my["キーワード"] == keyword) {
											h_my["ビッダーズ_カテゴリID"] = (string)kategori_hash["カテゴリID"];
											h_my["ビッダーズ_カテゴリ名"] = (string)kategori_hash["カテゴリ名"];
											break;
										}
									}
									DataColumn col1 = dataSet1.Tables[0].Columns["キーワード"];
									DataColumn col2 = dataSet1.Tables[0].Columns["サイト"];
									DataRow[] row1 = dataSet1.Tables[0].AsEnumerable().Where(row => (string)row[col1] == keyword && (string)row[col2] == "ビッダーズ").ToArray();
									for (int ii = 0; ii < row1.Count(); ii++) {
										row1[ii].Delete();
									}
								}
								if (saito == "eBay") {
									string kategori_b = dgv.Rows[e.RowIndex].Cells["カテゴリID"].Value.ToString();
									foreach (Hashtable_my h_my in Settings.Instance.Search_List) {
										if ((string)h_my["キーワード"] == keyword) {
											h_my["eBay_カテゴリID"] = kategori_b;
											h_my["eBay_カテゴリ名"] = "";
											break;
										}
									}
									DataColumn col1 = dataSet1.Tables[0].Columns["キーワード"];
									DataColumn col2 = dataSet1.Tables[0].Columns["サイト"];
									DataRow[] row1 = dataSet1.Tables[0].AsEnumerable().Where(row => (string)row[col1] == keyword && (string)row[col2] == "eBay").ToArray();
									for (int ii = 0; ii < row1.Count(); ii++) {
										row1[ii].Delete();
									}
								}
								// Runs once after whichever site branch matched, and only after a
								// Yes answer.
								kategori_hyouji();
							}
						}
					}
					
					
					if (dgv.Columns[e.ColumnIndex].Name == "出品者DataGridViewTextBoxColumn1") {
						if (e.RowIndex != -1) {
							string saito = dgv.Rows[e.RowIndex].Cells["サイトDataGridViewTextBoxColumn"].Value.ToString();
							string syuppinsya = dgv.Rows[e.RowIndex].Cells["出品者DataGridViewTextBoxColumn1"].Value.ToString() ;
							bool now_end_f = false;
							if (saito == "ヤフー" || saito == "楽天" || saito == "ビッダーズ") {
								hyouka hyouka_inst = new hyouka();
								
								string[] syuppinsya_list;
								// syuppinsya_List is keyed by the site and seller joined with a
								// colon, such as "楽天:abc". A missing key gives a null array, so
								// indexing it on the next line throws into the outer catch and
								// nothing is shown.
								String syuppin = saito+":"+syuppinsya;
								//コレクションから出品者を取り出して表示する
								syuppinsya_list = (string[])Settings.Instance.syuppinsya_List[syuppin];
								
								
								// An empty slot 0 marks a rating that has not been fetched yet.
								// The array is the one stored in syuppinsya_List, so filling slots
								// 0, 6 and 7, and slot 3 through ref, updates the stored entry
								// that hyouka_inst.init receives below.
								if (syuppinsya_list[0] == "") {
									// 評価を取得する
									string[] kekka = get_syuppinsya_hyouka(syuppinsya_list[1], syuppinsya_list[2], ref syuppinsya_list[3], syuppinsya_list[4]);
									syuppinsya_list[0] = kekka[0];
									syuppinsya_list[6] = kekka[2];
									syuppinsya_list[7] = kekka[3];
								}
								
								
								// 評価を表示する
								hyouka_inst.init(this, (string[])Settings.Instance.syuppinsya_List[saito + ":" + syuppinsya]);
								hyouka_inst.ShowDialog();
								// ShowDialog blocks until the window closes, so end_f is read only
								// after the user has finished with it.
								now_end_f = hyouka_inst.end_f;
							} else {
								// 除外を表示する
								System.Windows.Forms.DialogResult result2 = System.Windows.Forms.MessageBox.Show("この出品者を除外しますか？",
								                                              "出品者の除外",
								                                              System.Windows.Forms.MessageBoxButtons.YesNo,
								                                              System.Windows.Forms.MessageBoxIcon.Asterisk);
								
								//何が選択されたか調べる
								if (result2 == System.Windows.Forms.DialogResult.Yes) {
									now_end_f = true;
								}
							}
							// now_end_f bans the seller: it comes from hyouka's end_f for the
							// three rating sites and from a Yes answer for the others.
							if (now_end_f) {
								Hashtable_my tmp = new Hashtable_my();
								tmp["サイト"] = dgv.Rows[e.RowIndex].Cells["サイトDataGridViewTextBoxColumn"].Value.ToString();
								tmp["出品者"] = dgv.Rows[e.RowIndex].Cells["出品者DataGridViewTextBoxColumn1"].Value.ToString();
								tmp["ToString"] = tmp["サイト"] + " : " + tmp["出品者"];
								bool Now_Adding = true;
								// Duplicates are checked on site and seller together, so the same
								// seller name on another site is still added.
								foreach (Hashtable_my w in Settings.Instance.BAN_List) {
									if ((string)tmp["サイト"] == (string)w["サイト"] && (string)w["出品者"] == (string)tmp["出品者"]) {
										// 一致!!
										// 登録しない
										Now_Adding = false;
										break;
									}
								}
								if (Now_Adding) {
									Settings.Instance.BAN_List.Add(tmp);
									// 表示
									listBox2.DataSource = null;
									listBox2.DataSource = Settings.Instance.BAN_List;
									// マッチングした物を削除
									DataColumn col1 = dataSet1.Tables[0].Columns["サイト"];
									DataColumn col2 = dataSet1.Tables[0].Columns["出品者"];
									// Every result row from that seller on that site is deleted,
									// not just the clicked one.
									DataRow[] wf = dataSet1.Tables[0].AsEnumerable().Where(row => (string)row[col1] == (string)tmp["サイト"] && (string)row[col2] == (string)tmp["出品者"]).ToArray();
									for (int ii = 0; ii < wf.Count(); ii++) {
										wf[ii].Delete();
									}
								} else {
									System.Windows.Forms.MessageBox.Show("既に追加されています");
								}
							}
						}
					}
				} catch (Exception) {}
			}
		}
		
		
		
		
		/////////////////　マーク一覧クリック時 /////////////////
		private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == -1 || e.RowIndex == -1) {
				return;
			}
			DataGridView dgv = (DataGridView)sender;
			// Values are read from and written to the underlying DataRow, so edits go straight
			// into dataSet2.
			DataRow row = ((DataRowView)dgv.Rows[e.RowIndex].DataBoundItem).Row;
			string name = dgv.Columns[e.ColumnIndex].Name;
			if (name == "商品名DataGridViewTextBoxColumn2") {
				url_hiraku(row["商品URL"].ToString());
			}
			if (name == "入札金額DataGridViewTextBoxColumn") {
				// 空欄や数字でない答えでは何も変えない
				int kingaku;
				// Negative amounts are also ignored. "3000" stores 3000 and turns kounyuu_f on,
				// while "0" stores 0 and turns it off, which keeps Mark_Timer_rihuressyu_Tick from
				// starting an auto-bid for that row.
				if (int.TryParse(Microsoft.VisualBasic.Interaction.InputBox("自動入札する金額 (円) を入力してください\r\n0 で自動入札をやめます", "入札金額", row["入札金額"].ToString()), out kingaku) && kingaku >= 0) {
					row["入札金額"] = kingaku;
					row["kounyuu_f"] = kingaku > 0;
				}
			}
			if (name == "個数") {
				int kosuu;
				// Quantities below 1 are ignored; the stored int is later cast and passed to
				// jidou_nyuusatu.buy.
				if (int.TryParse(Microsoft.VisualBasic.Interaction.InputBox("入札する個数を入力してください", "個数", row["個数"].ToString()), out kosuu) && kosuu >= 1) {
					row["個数"] = kosuu;
				}
			}
		}

		///////////////// マークした商品の巡回 (毎秒) /////////////////
		private void Mark_Timer_rihuressyu_Tick(object sender, EventArgs e)
		{
			// 1分ごとにサイトから最新の情報を取る
			mark_kousin_byou++;
			// mark_kousin_byou counts ticks across calls. On the 60th tick it resets, and that
			// tick also refetches every row, so with a one-second interval each item is refreshed
			// once a minute.
			bool kousin = mark_kousin_byou >= 60;
			if (kousin) {
				mark_kousin_byou = 0;
			}
			foreach (DataRow row in dataSet2.Tables[0].Select()) {
				// Rows marked 終了 are never fetched, recounted or bid on again.
				if (row["状態名"].ToString() == "終了") {
					continue;
				}
				if (kousin) {
					Hashtable search_ret = Get_Mark_item(row["商品ID"].ToString(), row["サイト"].ToString());
					// A two-key result means the fetch failed, and the row keeps its values.
					// Otherwise only keys that came back non-null are copied, so a reply without
					// 終了時刻 keeps the old end time.
					if (search_ret.Count != 2) {
						foreach (string key in new string[] { "商品名", "現在価格", "入札", "終了時刻", "状態", "状態名" }) {
							if (search_ret[key] != null) {
								row[key] = search_ret[key];
							}
						}
					}
				}
				// A 終了時刻 that is not a DateTime, such as DBNull, counts as zero seconds and ends
				// the row at once. With 45 seconds left, the row stores 45 and goes on to the
				// auto-bid check.
				int sa = row["終了時刻"] is DateTime ? (int)((DateTime)row["終了時刻"] - DateTime.Now).TotalSeconds : 0;
				row["残り時間"] = sa < 0 ? 0 : sa;
				if (sa <= 0) {
					row["状態名"] = "終了";
					continue;
				}
				// 終了1分前に自動入札を始める (一つの商品に一度だけ)
				if (sa <= 60 && (bool)row["kounyuu_f"] && !(bool)row["ブラウザ"]) {
					jidou_nyuusatu nyuusatu_inst = new jidou_nyuusatu();
					nyuusatu_inst.Show();
					nyuusatu_inst.buy(row["サイト"].ToString(), row["商品URL"].ToString(), (int)row["入札金額"], (int)row["個数"], Settings.Instance.jidounyuusatu_test_f);
					row["ブラウザ"] = true;
					row["状態名"] = "自動入札を開始";
				}
			}
			// 残り10分以内は警告色
			foreach (DataGridViewRow g in dataGridView2.Rows) {
				object nokori = ((DataRowView)g.DataBoundItem)["残り時間"];
				// Rows with 1 to 600 seconds left get Design_keikoku. At 0, or when the value is
				// not an int, the colour is cleared.
				g.DefaultCellStyle.BackColor = nokori is int && (int)nokori > 0 && (int)nokori <= 600 ? Settings.Instance.Design_keikoku : System.Drawing.Color.Empty;
			}
		}

		///////////////// ロード /////////////////
		private void Form1_Load(object sender, EventArgs e)
		{
			label27.Text = Application.ProductName;
			label28.Text = Application.ProductVersion;
			// Settings are read before the list boxes below are bound to Search_List and BAN_List.
			data_yomikomi();
			
			listBox1.DataSource = Settings.Instance.Search_List;
			listBox2.DataSource = Settings.Instance.BAN_List;
			// Only the header arrow is set; this does not sort the rows.
			dataGridView1.Columns["終了時刻DataGridViewTextBoxColumn1"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
			dataGridView1.Columns["画像DataGridViewTextBoxColumn1"].DisplayIndex = 1;
			set_list_view();
			
			// Format "c" shows numeric cell values as currency in the current culture; string
			// values are shown as they are.
			dataGridView1.Columns["現在価格DataGridViewTextBoxColumn1"].DefaultCellStyle.Format = "c";
			dataGridView2.Columns["現在価格DataGridViewTextBoxColumn2"].DefaultCellStyle.Format = "c";
			dataGridView2.Columns["入札金額DataGridViewTextBoxColumn"].DefaultCellStyle.Format = "c";
			dataGridView1.Columns["ヤフー_BidOrBuy"].DefaultCellStyle.Format = "c";
			
			
			dataGridView1.Columns["ヤフー_BidOrBuy"].Visible = Settings.Instance.yahoo_view;
			dataGridView1.Columns["ヤフー_Option"].Visible = Settings.Instance.yahoo_view;
			
			// With no saved entries, a blank one is added through the add button's handler, so the
			// form opens with an entry to edit.
			if (listBox1.Items.Count == 0) {
				button1_Click(sender, e);
			}
			
			// 起動時３０秒待つ
			log.Text = "起動時に、時刻調整やバージョンチェックの通信等を行うため、３０秒程度かかります";
			kousin_timer = 3300;
			syokaikidou.RunWorkerAsync();
		}

		///////////////// 設定の読み込み /////////////////
		private void data_yomikomi()
		{
			Settings.Load();
			Settings s = Settings.Instance;
			// 前回更新中に終了した条件も検索できるようにする
			foreach (Hashtable_my h_my in s.Search_List) {
				h_my["lock"] = false;
			}
			textBox15.Text = s.login_yahoo_id;
			textBox14.Text = s.login_yahoo_pass;
			textBox12.Text = s.login_rakuten_id;
			textBox13.Text = s.login_rakuten_pass;
			textBox18.Text = s.login_bidders_id;
			textBox19.Text = s.login_bidders_pass;
			textBox20.Text = s.kaihatu_rakuten_id;
			// The saved Rakuten developer ID replaces c_rakuten_kaihatu_id only when it is not
			// empty; otherwise the field keeps the value it already had.
			if (s.kaihatu_rakuten_id != "") {
				c_rakuten_kaihatu_id = s.kaihatu_rakuten_id;
			}
			checkBox12.Checked = s.jidounyuusatu_test_f;
			checkBox6.Checked = s.amazon_shop_f;
			checkBox7.Checked = s.yahoo_shop_f;
			checkBox8.Checked = s.rakuten_shop_f;
			checkBox10.Checked = s.ebay_shop_f;
			checkBox16.Checked = s.yahoo_view;
		}

		///////////////// 設定の保存 /////////////////
		public void search_list_hozon()
		{
			// Saves the whole Settings instance; button3_Click, kensaku_Leave and
			// Form1_FormClosing all save through here.
			Settings.Instance.Save();
		}

		///////////////// 終了 /////////////////
		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			// 起動時の処理中は閉じずに、終わってから閉じる
			if (syokai) {
				end_f = true;
				e.Cancel = true;
				return;
			}
			// Settings are saved on every close that is not deferred.
			search_list_hozon();
			// 通知領域のアイコンと吹き出しは閉じる時に消す
			notifyIcon1.Visible = false;
		}
	}
}
