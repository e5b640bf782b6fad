/*
 * Searches the Yahoo and Rakuten auction web APIs, then merges their results with the other site
 * searches into the first table of dataSet1. get_yahoo_oku and get_rakuten_oku each request a few
 * result pages and cut items out of the XML with regular expressions. They reuse or download a
 * thumbnail, record unseen sellers in Settings.Instance.syuppinsya_List, and return a Hashtable of
 * per-item Hashtables keyed "site_itemID". get_all_oku starts the enabled site searches through
 * get_oku_delegate on pool threads, waits for each, merges them with HashCombine, filters the
 * merged items, then updates or adds rows and collects new items for alerts. A call that finds the
 * search's "lock" entry set skips all of this and only starts the seller update worker.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Web;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Threading;
using System.Net;
using System.Runtime.CompilerServices;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace オークション {
public partial class Form1 : System.Windows.Forms.Form {

		#region 楽天 ヤフー
		/// <summary>
		/// Returns only auctions that are still running and have IsReserved "false". Int conditions
		/// are added to the query only when above zero, and string conditions only when non-empty.
		/// </summary>
		public Hashtable get_yahoo_oku(Hashtable_my Search_data) {
			Hashtable itemDataHash = new Hashtable();
			string search_str = (string)Search_data["キーワード"];
			const string site_mei = "ヤフー";
			// With a page limit of 2 and at most 5 failures, the loop bound of 100 is never
			// reached.
			const int page_count = 2;
			//発生エラーが多かった場合の検索停止数
			const int err_count = 5;
			//カテゴリ指定
			string category = "";
			//検索条件文字格納
			string work_search_val = "";
			// hansakujyouken, work_search_val and category are appended to the request URL in that
			// order, each piece already starting with "&".
			string hansakujyouken = "";
			if ((int)Search_data["ヤフー_出品者区分"] > 0) {
				hansakujyouken += "&store=" + (int)Search_data["ヤフー_出品者区分"];
			}

			if ((int)Search_data["ヤフー_商品の状態"] > 0) {
				hansakujyouken += "&item_status=" + (int)Search_data["ヤフー_商品の状態"];
			}

			// String conditions are appended as they stand, without URL encoding, so they must
			// already be valid query text such as plain digits.
			if ((string)Search_data["ヤフー_即決の下限"] != "") {
				hansakujyouken += "&aucmin_bidorbuy_price=" + (string)Search_data["ヤフー_即決の下限"];
			}
			if ((string)Search_data["ヤフー_即決の上限"] != "") {
				hansakujyouken += "&aucmax_bidorbuy_price=" + (string)Search_data["ヤフー_即決の上限"];
			}

			if ((int)Search_data["ヤフー_出品者の地域"] > 0) {
				hansakujyouken += "&loc_cd=" + (int)Search_data["ヤフー_出品者の地域"];
			}

			if ((int)Search_data["ヤフー_目立ちアイコン"] > 0) {
				hansakujyouken += "&gift_icon=" + (int)Search_data["ヤフー_目立ちアイコン"];
			}

			

			if ((string)Search_data["最高価格"] != "") {
				work_search_val += "&aucmaxprice=" + Search_data["最高価格"].ToString();
			}
			if ((string)Search_data["最低価格"] != "") {
				work_search_val += "&aucminprice=" + Search_data["最低価格"].ToString();
			}


			if ((string)Search_data["ヤフー_カテゴリID"] != "") {
				category = "&category=" + (string)Search_data["ヤフー_カテゴリID"];
			}

			//検索文字列を変換する
			string search_enc = HttpUtility.UrlEncode(search_str);

			// Counts failed requests over all pages, not consecutive failures.
			int err_count2 = 0;
			//全件帰るまで実行
			for (int page_i = 1; page_i < 101; page_i++) {
				string work_xml = "";
				try {
					//検索しデータ取得
					System.Net.WebRequest myRequest = System.Net.WebRequest.Create("http://auctions.yahooapis.jp/AuctionWebService/V2/search?appid=" + c_yahoo_kaihatu_id + work_search_val + category + hansakujyouken + "&page=" + page_i + "&query=" + search_enc);
					WebResponse myres = myRequest.GetResponse();
					System.IO.Stream myStream = myres.GetResponseStream();

					//XML取得
					if (myStream != null) {
						// The whole body is read as UTF-8. If there is no stream, work_xml stays
						// "" and the page yields no items and no stop-count match.
						StreamReader sr = new StreamReader(myStream, Encoding.UTF8);
						work_xml = sr.ReadToEnd();
						myStream.Close();
					}
					myres.Close();

				}
				catch (Exception) {
					// A failed page skips parsing and the stop check below, so the next page is
					// still requested. The fifth failure ends the loop, and items from earlier
					// pages are kept.
					err_count2++;
					if (err_count2 >= err_count) {
						break;
					}
					continue;
				}


				//改行タブ消去
				work_xml = work_xml.Replace("\n", "");
				// Stripping line breaks lets the "." in the patterns below run across elements,
				// because Regex "." does not match "\n" without Singleline.
				work_xml = work_xml.Replace("\r", "");
				work_xml = work_xml.Replace("\t", "");

				//Itemデータ切り出し
				Match mc_Item = Regex.Match(work_xml, "<Item>(.*?)</Item>");
				// Groups in the inner pattern are: 1 AuctionID, 2 Title, 3 seller Id, 4 item URL,
				// 5 image URL, 6 current price, 7 bids, 8 end time, 9 optional BidOrBuy wrapper,
				// 10 its value, 11 IsReserved, and 12 to 23 the optional icons in pattern order.
				// Unmatched optional groups give "".
				while (mc_Item.Success) {
					//Itemデータから切り出し
					Match mc_syouhin = Regex.Match(mc_Item.Groups[1].Value, "<AuctionID>(.*?)</AuctionID>.*?<Title>(.*?)</Title>.*?<Seller>.*?<Id>(.*?)</Id>.*?</Seller>.*?<AuctionItemUrl>(.*?)</AuctionItemUrl>.*?<Image .*?>(.*?)</Image>.*?<CurrentPrice>(.*?)</CurrentPrice>.*?<Bids>(.*?)</Bids>.*?<EndTime>(.*?)</EndTime>.*?(<BidOrBuy>(.*?)</BidOrBuy>)?.*?<IsReserved>(.*?)</IsReserved>.*?<Option>.*?(<NewIcon>.*?</NewIcon>)?.*?(<StoreIcon>.*?</StoreIcon>)?.*?(<CheckIcon>.*?</CheckIcon>)?.*?(<PublicIcon>.*?</PublicIcon>)?.*?(<FeaturedIcon>.*?</FeaturedIcon>)?.*?(<FreeShippingIcon>.*?</FreeShippingIcon>)?.*?(<EscrowIcon>.*?</EscrowIcon>)?.*?(<NewItemIcon>.*?</NewItemIcon>)?.*?(<YBankIcon>.*?</YBankIcon>)?.*?(<WrappingIcon>.*?</WrappingIcon>)?.*?(<BuynowIcon>.*?</BuynowIcon>)?.*?(<EasyPaymentIcon>.*?</EasyPaymentIcon>)?.*?</Option>");
					//複数マッチ対応
					while (mc_syouhin.Success) {
						//終了オークションいらない OR reservedPriceがまだ
						if (!(mc_syouhin.Groups[11].Value == "false"
							&& DateTime.Now < DateTime.Parse(mc_syouhin.Groups[8].Value))) {
							// Skips the item when IsReserved is not "false" or the parsed end time
							// has already passed. For example, IsReserved "true" is skipped even
							// if the auction is still running.
							mc_syouhin = mc_syouhin.NextMatch();
							continue;
						}
						Hashtable Data = new Hashtable();
						Data["更新時刻"] = DateTime.Now;
						Data["サイト"] = site_mei;
						Data["商品ID"] = mc_syouhin.Groups[1].Value;
						// The item URL is URL-encoded and carried as the vc_url parameter of a
						// referral link.
						Data["商品URL"] = "http://atq.ck.valuecommerce.com/servlet/atq/referral?sid=YOUR_SID&pid=YOUR_PID&vcptn=" + "YOUR_VCPTN" + "&vc_url=" + System.Web.HttpUtility.UrlEncode(mc_syouhin.Groups[4].Value);
						Data["商品名"] = mc_syouhin.Groups[2].Value;
						Data["出品者"] = mc_syouhin.Groups[3].Value;
						Data["オークション"] = true;

						// Looks for a row already in the table with the same item ID and keyword,
						// so its thumbnail can be reused instead of downloaded again. A row whose
						// 画像 is DBNull still triggers a download.
						var col1 = dataSet1.Tables[0].Columns["商品ID"];
						var col1_2 = dataSet1.Tables[0].Columns["キーワード"];

						//現在表示中
						var dr = (from row in dataSet1.Tables[0].AsEnumerable()
										where((string)row[col1] == (string)Data["商品ID"]
													&& (string)row[col1_2] == (string)Search_data["キーワード"])
										select row).ToArray();
						//今回読み込みもしくは表示中のテーブルで画像を取得済み
						if (dr.Count() >= 1 && dr[0]["画像"] != DBNull.Value) {
							Data["画像"] = dr[0]["画像"];
						}
						else {
							//WebClientを使って、画像をダウンロードする
							string url3 = mc_syouhin.Groups[5].Value;
							if (url3 != "") {
								try {
									// Downloads the image, scales it to a c_size_t square and
									// disposes the full-size bitmap. Any failure stores null, and
									// an empty URL leaves 画像 unset.
									WebClient gazouc = new WebClient();
									System.IO.Stream MyStream = gazouc.OpenRead(url3);
									var image = new System.Drawing.Bitmap(MyStream);
									var image2 = new Bitmap(image, new Size(c_size_t, c_size_t));
									MyStream.Close();
									image.Dispose();
									Data["画像"] = image2;
								}
								catch (Exception) { Data["画像"] = null; }
							}
						}

						//現在価格
						string[] price = mc_syouhin.Groups[6].Value.Split('.');
						// Keeps the part before the decimal point as a string, e.g. "1500.00"
						// becomes "1500".
						Data["現在価格"] = price[0];


						// Without BidOrBuy, group 10 is "", so Split returns one empty element and
						// "" is stored.
						string[] Bidprice = mc_syouhin.Groups[10].Value.Split('.');
						Data["ヤフー_BidOrBuy"] = Bidprice[0];
						//入札数
						Data["入札件数"] = mc_syouhin.Groups[7].Value;
						//終了時刻



						Data["終了時刻"] = DateTime.Parse(mc_syouhin.Groups[8].Value);
						//キーワード
						Data["キーワード"] = search_str;
						// Yahoo results carry no category here, so the column is filled with "".
						Data["カテゴリID"] = "";
						//オプション
						string option = "";

						// Each icon present appends its label and a space, e.g. NewIcon plus
						// FreeShippingIcon gives "NEW 送料無料 ".
						if (mc_syouhin.Groups[12].Value != "") option += "NEW ";
						if (mc_syouhin.Groups[13].Value != "") option += "ストア ";
						if (mc_syouhin.Groups[14].Value != "") option += "鑑定済み ";
						if (mc_syouhin.Groups[15].Value != "") option += "官公庁 ";
						if (mc_syouhin.Groups[16].Value != "") option += "注目商品 ";
						if (mc_syouhin.Groups[17].Value != "") option += "送料無料 ";
						if (mc_syouhin.Groups[18].Value != "") option += "受取後決済 ";
						if (mc_syouhin.Groups[19].Value != "") option += "新品 ";
						if (mc_syouhin.Groups[20].Value != "") option += "ﾈｯﾄﾊﾞﾝｷﾝｸﾞ ";
						if (mc_syouhin.Groups[21].Value != "") option += "贈答品 ";
						if (mc_syouhin.Groups[22].Value != "") option += "即決商品 ";
						if (mc_syouhin.Groups[23].Value != "") option += "かんたん決済 ";

						Data["ヤフー_Option"] = option;

						// Every new Yahoo seller entry is stored with an empty check and "個人".
						string check = "";
						string check2 = "個人";

						try {



							// Sellers are keyed "サイト:出品者", e.g. "ヤフー:abc". A known seller's
							// element 0 becomes 評価. An unknown one gets an 8-element array (1
							// site, 2 seller, 3 check, 4 check2, 5 time) and 評価 "". Exceptions are
							// dropped, leaving 評価 possibly unset.
							if (Settings.Instance.syuppinsya_List[Data["サイト"] + ":" + Data["出品者"]] != null) {
								string[] syu_list = (string[])Settings.Instance.syuppinsya_List[Data["サイト"] + ":" + Data["出品者"]];
								Data["評価"] = syu_list[0];
							}
							else {
								string[] now_syu = { "",(string)Data["サイト"],(string)Data["出品者"], check,
										check2, 
										DateTime.Now.ToString(),"",""};
								Settings.Instance.syuppinsya_List[Data["サイト"] + ":" + Data["出品者"]] = now_syu;

								Data["評価"] = "";
							}

						}
						catch (Exception) {
						}

						// An ID seen again on a later page overwrites the earlier entry.
						itemDataHash[site_mei + "_" + Data["商品ID"]] = Data;
						mc_syouhin = mc_syouhin.NextMatch();
					}
					
					mc_Item = mc_Item.NextMatch();
				}

				//最終ページか最大文取得数になるまで検索
				Match mc_tousuu = Regex.Match(work_xml, "<ResultSet .*? totalResultsAvailable=\"(.*?)\" totalResultsReturned=\"(.*?)\" firstResultPosition=\"(.*?)\">");
				// Stops when totalResultsAvailable is "0" or the page limit is reached. The
				// pattern needs the three attributes in this order.
				if ((mc_tousuu.Success && mc_tousuu.Groups[1].Value == "0") || page_i >= page_count) { break; }
			}
			return itemDataHash;
		}

		//楽天の検索
		public Hashtable get_rakuten_oku(Hashtable_my Search_data) {
			Hashtable itemDataHash = new Hashtable();
			string search_str = (string)Search_data["キーワード"];
			//サイト
			const string site_mei = "楽天";
			//最大ページ数
			const int page_count = 3;
			//発生エラーが多かった場合の検索停止数
			const int err_count = 3;

			//検索条件文字格納
			string category = "";
			string work_search_val = "";
			string work_search_val2 = "";
			// item_val holds the seller-type, new-item and buy-now flags, each added only when
			// above zero.
			string item_val = "";
			//最高価格検索
			if ((string)Search_data["最高価格"] != "") {
				work_search_val += "&maxItemPrice=" + Search_data["最高価格"].ToString();
			}
			//最低価格入札
			if ((string)Search_data["最低価格"] != "") {

				work_search_val += "&minItemPrice=" + Search_data["最低価格"].ToString();
			}
			//出品者区分の検索
			if ((int)Search_data["楽天_出品者区分"] > 0) {
				item_val += "&itemType=" + Search_data["楽天_出品者区分"].ToString();
			}
			//新品のみの検索

			if ((int)Search_data["楽天_商品の状態"] > 0) {
				item_val += "&newFlag=" + Search_data["楽天_商品の状態"].ToString();
			}
			//即決品の検索
			if ((int)Search_data["楽天_即決商品の検索"] > 0) {
				item_val += "&blowFlag=" + Search_data["楽天_即決商品の検索"].ToString();
			}

			//除外キーワードの登録
			if ((string)Search_data["除外キーワード"] != "") {
				// Unlike the other values, the exclusion words are URL-encoded and sent as one
				// parameter. get_all_oku also filters them locally.
				work_search_val2 = "&NGKeyword=" + HttpUtility.UrlEncode((string)Search_data["除外キーワード"]);
			}
			//カテゴリIDの登録
			if ((string)Search_data["楽天_カテゴリID"] != "") {
				try {
					category += "&auctionGenreId=" + Search_data["楽天_カテゴリID"].ToString();
				}
				catch (Exception) {
				}
			}

			//検索用にエンコードする
			string search_str_enc = HttpUtility.UrlEncode(search_str);
			//エラー発生数を数える
			int err_count2 = 0;

			
			//全件帰るまで実行

			for (int page_i = 1; page_i < 101; page_i++) {
				string work_xml = "";
				try {
					// Waits 2 seconds before every request including the first, so three pages
					// hold this pool thread for at least 6 seconds.
					System.Threading.Thread.Sleep(2000);
					//検索しデータ取得
					System.Net.WebRequest myRequest = System.Net.WebRequest.Create("http://api.rakuten.co.jp/rws/3.0/rest?developerId=" + c_rakuten_kaihatu_id + "&affiliateId=YOUR_AFFILIATE_ID&closedFlag=1&sort=%2bendTime&operation=AuctionItemSearch&version=2010-09-15" + work_search_val + category + item_val + "&page=" + page_i + "&field=1&keyword=" + search_str_enc + work_search_val2);
					WebResponse myres = myRequest.GetResponse();
					System.IO.Stream myStream = myres.GetResponseStream();

					//XML取得
					if (myStream != null) {
						StreamReader sr = new StreamReader(myStream, Encoding.UTF8);
						work_xml = sr.ReadToEnd();
						myStream.Close();
					}
					myres.Close();

				}
				catch (Exception) {
					err_count2++;
					if (err_count2 >= err_count) {
						break;
					}
					continue;
				}

				//改行タブ消去
				work_xml = work_xml.Replace("\n", "");
				work_xml = work_xml.Replace("\r", "");
				work_xml = work_xml.Replace("\t", "");

				//Itemデータ切り出し
				Match mc_Item = Regex.Match(work_xml, "<Item>.*?<itemName>(.*?)</itemName>.*?<itemCode>(.*?)</itemCode>.*?<itemPrice>(.*?)</itemPrice>.*?<itemUrl>(.*?)</itemUrl>.*?<affiliateUrl>(.*?)</affiliateUrl>.*?<mediumImageUrl>(.*?)</mediumImageUrl>.*?<blowFlag>(.*?)</blowFlag>.*?<bidCount>(.*?)</bidCount>.*?<taxFlag>(.*?)</taxFlag>.*?<postageFlag>(.*?)</postageFlag>.*?<creditCardFlag>(.*?)</creditCardFlag>.*?<startTime>(.*?)</startTime>.*?<endTime>(.*?)</endTime>.*?<shopName>(.*?)</shopName>.*?<shopStatusFlag>(.*?)</shopStatusFlag>.*?<auctionGenreId>(.*?)</auctionGenreId>.*?</Item>");
				// Groups are: 1 name, 2 code, 3 price, 4 item URL, 5 affiliate URL, 6 medium
				// image, 7 blowFlag, 8 bidCount, 9 taxFlag, 10 postageFlag, 11 creditCardFlag, 12
				// start, 13 end, 14 shopName, 15 shopStatusFlag, 16 genre. All groups are required
				// and must appear in this order.
				while (mc_Item.Success) {
					// Skips items whose end time has already passed.
					if (!(DateTime.Now < DateTime.Parse(mc_Item.Groups[13].Value)))
					{
						mc_Item = mc_Item.NextMatch();
						continue;
					}
					//クローズド除外
					if((bool)Search_data["楽天_クローズド除外"] && mc_Item.Groups[3].Value == "0"){
						mc_Item = mc_Item.NextMatch();
						continue;
					}

					Hashtable Data = new Hashtable();

					Data["サイト"] = site_mei;
					Data["商品名"] = mc_Item.Groups[1].Value;
					Data["商品ID"] = mc_Item.Groups[2].Value;
					Data["現在価格"] = mc_Item.Groups[3].Value;
					// The link shown is the affiliate URL. The plain item URL in group 4 goes only
					// into new seller entries.
					Data["商品URL"] = mc_Item.Groups[5].Value;
					Data["更新時刻"] = DateTime.Now;

					var col1 = dataSet1.Tables[0].Columns["商品ID"];
					var col1_2 = dataSet1.Tables[0].Columns["キーワード"];

					var dr = (from row in dataSet1.Tables[0].AsEnumerable()
										where((string)row[col1] == (string)Data["商品ID"]
													&& (string)row[col1_2] == (string)Search_data["キーワード"])
										select row).ToArray();

					//今回読み込みもしくは表示中のテーブルで画像を取得済み
					if (dr.Count() >= 1 && dr[0]["画像"] != DBNull.Value) {
						Data["画像"] = dr[0]["画像"];
					}
					else {
						//WebClientを使って、画像をダウンロードする
						string url3 = mc_Item.Groups[6].Value;
						if (url3 != "") {
							try {
								WebClient gazouc = new WebClient();
								System.IO.Stream MyStream = gazouc.OpenRead(url3);
								var image = new System.Drawing.Bitmap(MyStream);
								var image2 = new Bitmap(image, new Size(c_size_t, c_size_t));
								MyStream.Close();
								image.Dispose();
								Data["画像"] = image2;
							}
							catch (Exception) {
								Data["画像"] = null;
							}
						}
					}
					Data["入札件数"] = mc_Item.Groups[8].Value;
					Data["開始時刻"] = DateTime.Parse(mc_Item.Groups[12].Value);
					DateTime owari=DateTime.Parse(mc_Item.Groups[13].Value);
					

					Data["終了時刻"] = owari;

					Data["出品者"] = mc_Item.Groups[14].Value;
					Data["キーワード"] = search_str;
					Data["カテゴリID"] = mc_Item.Groups[16].Value;
					Data["オークション"] = true;

					string bidorbuy = "";

					// blowFlag 1 gives "あり", and any other value gives "". int.Parse throws on a
					// non-integer, and the exception leaves this method, so all items gathered so
					// far in this call are lost.
					int flag = int.Parse(mc_Item.Groups[7].Value);
					switch (flag) {
						case 0:
							bidorbuy = bidorbuy + "";
							break;
						case 1:
							bidorbuy = bidorbuy + "あり";
							break;
					}


					// Stored under the Yahoo-named key so both sites fill the same column.
					Data["ヤフー_BidOrBuy"] = bidorbuy;



					//オプション
					string option = "";
					string check2 = "個人";
					// shopStatusFlag 1, 2 or 3 sets both the option label and the seller type. Any
					// other value adds no label and keeps "個人".
					int item_type = int.Parse(mc_Item.Groups[15].Value);
					switch (item_type) {
						case 1:
							option = option + "個人 ";
							check2 = "個人";
							break;
						case 2:
							option = option + "楽天市場店舗 ";
							check2 = "楽天市場店舗";
							break;
						case 3:
							option = option + "楽オク事業者 ";
							check2 = "楽オク事業者";
							break;
					}
					// Tax flags 0 to 3 add one label each. Other values add nothing.
					flag = int.Parse(mc_Item.Groups[9].Value);
					switch (flag) {
						case 0:
							option = option + "税込 ";
							break;
						case 1:
							option = option + "税別 ";
							break;
						case 2:
							option = option + "税なし ";
							break;
						case 3:
							option = option + "非課税 ";
							break;
					}
					// Postage flag 0 means included and 1 means separate. Other values add
					// nothing.
					flag = int.Parse(mc_Item.Groups[10].Value);
					switch (flag) {
						case 0:
							option = option + "送料込 ";
							break;
						case 1:
							option = option + "送料別 ";
							break;
					}
					// Credit card flag 0 means not accepted and 1 means accepted.
					flag = int.Parse(mc_Item.Groups[11].Value);
					switch (flag) {
						case 0:
							option = option + "クレカ不可 ";
							break;
						case 1:
							option = option + "クレカ可 ";
							break;
					}

					Data["ヤフー_Option"] = option;

					// The plain item URL becomes element 3 of a new seller entry.
					string check = mc_Item.Groups[4].Value;

					try {

						if(Settings.Instance.syuppinsya_List[Data["サイト"] + ":" + Data["出品者"]] != null){
							string[] syu_list = (string[])Settings.Instance.syuppinsya_List[Data["サイト"] + ":" + Data["出品者"]];
							Data["評価"] = syu_list[0];
							// For a known Rakuten seller, element 5 is refreshed with the current
							// time. The Yahoo branch leaves it unchanged.
							syu_list[5] = DateTime.Now.ToString();
						}
						else{
							string[] now_syu = { "",(string)Data["サイト"],(string)Data["出品者"], check,
								check2,DateTime.Now.ToString(),"",""};
							Settings.Instance.syuppinsya_List[Data["サイト"] + ":" + Data["出品者"]] = now_syu;
							
							Data["評価"] = "";
						}
					}
					catch (Exception) {
					}
					itemDataHash[site_mei + "_" + Data["商品ID"]] = Data;
					mc_Item = mc_Item.NextMatch();
				}
				Match mc_tousuu = Regex.Match(work_xml, "<pageCount>(.*?)</pageCount>");
				// Stops at the reported pageCount or at page 3, whichever comes first. For
				// example, pageCount 1 stops after page 1.
				if ((mc_tousuu.Success&& page_i>=int.Parse(mc_tousuu.Groups[1].Value)) || page_i >= page_count) { break; }
			}
			return itemDataHash;
		}

		#endregion

		/// <summary>
		/// Copies one, then adds each key of two only where one has no non-null value. So on equal
		/// keys the first argument wins, and neither input is changed.
		/// </summary>
		private static Hashtable HashCombine(Hashtable one, Hashtable two) {
			Hashtable result = new Hashtable(one);
			foreach (object key in two.Keys) {
				if (result[key] == null) {
					result[key] = two[key];
				}
			}
			return result;
		}


		//各サイトの検索を統合する関数
		public void get_all_oku(Hashtable_my Search_Data, ref List<Hashtable> sintyaku) {
			//lockをチェックして、よければlockしスレッドをたてる
			if (!(bool)Search_Data["lock"]) {
				// Cleared in the finally below and again at the end. A call that sees it set only
				// starts the seller worker.
				Search_Data["lock"] = true;
        // Stores the display text of this search before any site thread starts.
        Search_Data["ToString"] = View_search_tostring(Search_Data);

				//データ保存用
				Hashtable sendata = new Hashtable();

				//オブジェクト初期化
				Hashtable kekka_yahoo = new Hashtable();
				Hashtable kekka_rakuten = new Hashtable();
				Hashtable kekka_bidders = new Hashtable();
				Hashtable kekka_ebay = new Hashtable();
				Hashtable kekka_amazon = new Hashtable();
				Hashtable kekka_yahoo_shop = new Hashtable();
				Hashtable kekka_rakuten_shop = new Hashtable();
				Hashtable kekka_ebay_shop = new Hashtable();
				IAsyncResult asyncResult_bidders=null;
				IAsyncResult asyncResult_yahoo=null;
				IAsyncResult asyncResult_rakuten = null;
				IAsyncResult asyncResult_ebay = null;
				IAsyncResult asyncResult_amazon = null;
				IAsyncResult asyncResult_yahoo_shop = null;
				IAsyncResult asyncResult_rakuten_shop = null;
				IAsyncResult asyncResult_ebay_shop = null;
				//変数つめて引数に与えないと上手く動かない
				get_oku_delegate ds_yahoo = new get_oku_delegate(get_yahoo_oku);
				get_oku_delegate ds_rakuten = new get_oku_delegate(get_rakuten_oku);
				get_oku_delegate ds_bidders = new get_oku_delegate(get_bidders_oku);
				get_oku_delegate ds_ebay = new get_oku_delegate(get_eBay_oku);
				get_oku_delegate ds_amazon = new get_oku_delegate(get_Amazon);
				get_oku_delegate ds_yahoo_shop = new get_oku_delegate(get_Yahoo_shop);
				get_oku_delegate ds_rakuten_shop = new get_oku_delegate(get_rakuten_shop);
				get_oku_delegate ds_ebay_shop = new get_oku_delegate(get_ebay_shop);

				// Auction sites are chosen by this search's flags, while the shop sites follow
				// global Settings flags and so run for every search.
				if ((bool)Search_Data["ビッダーズ"]) {
					asyncResult_bidders = ds_bidders.BeginInvoke(Search_Data, null, null);
				}
				if ((bool)Search_Data["ヤフー"]) {
					asyncResult_yahoo = ds_yahoo.BeginInvoke(Search_Data,null, null);
				}
				if ((bool)Search_Data["楽天"]) {
					asyncResult_rakuten = ds_rakuten.BeginInvoke(Search_Data,null, null);
				}
				if ((bool)Search_Data["eBay"]) {
					asyncResult_ebay = ds_ebay.BeginInvoke(Search_Data, null, null);
				}
				if (Settings.Instance.amazon_shop_f) {
					asyncResult_amazon = ds_amazon.BeginInvoke(Search_Data, null, null);
				}
				if (Settings.Instance.yahoo_shop_f) {
					asyncResult_yahoo_shop = ds_yahoo_shop.BeginInvoke(Search_Data, null, null);
				}
				if (Settings.Instance.rakuten_shop_f) {
					asyncResult_rakuten_shop = ds_rakuten_shop.BeginInvoke(Search_Data, null, null);
				}
				if (Settings.Instance.ebay_shop_f) {
					asyncResult_ebay_shop = ds_ebay_shop.BeginInvoke(Search_Data, null, null);
				}
				// EndInvoke blocks until that site finishes and rethrows its exception. All waits
				// share one try, so once one throws, the sites after it keep empty tables.
				try{
					if (asyncResult_yahoo != null) {
						// The Trace line is written before EndInvoke waits, so it appears before
						// that site has finished.
						Trace.WriteLine("ヤフー終了");
						//戻り値取得
						kekka_yahoo = ds_yahoo.EndInvoke(asyncResult_yahoo);
            			
					}
					if (asyncResult_rakuten != null) {
						Trace.WriteLine("楽天終了");
						kekka_rakuten = ds_rakuten.EndInvoke(asyncResult_rakuten);
						
					}

					if (asyncResult_bidders != null)
					{
						Trace.WriteLine("ビッダーズ終了");
						kekka_bidders = ds_bidders.EndInvoke(asyncResult_bidders);
					}
					if (asyncResult_ebay != null)
					{
						Trace.WriteLine("eBay終了");
						kekka_ebay = ds_ebay.EndInvoke(asyncResult_ebay);
					}
					if (asyncResult_amazon != null)
					{
						Trace.WriteLine("アマゾン終了");
						kekka_amazon = ds_amazon.EndInvoke(asyncResult_amazon);
					}
					if (asyncResult_yahoo_shop != null)
					{
						Trace.WriteLine("ヤフーショッピング終了");
						kekka_yahoo_shop = ds_yahoo_shop.EndInvoke(asyncResult_yahoo_shop);
					}
					if (asyncResult_rakuten_shop != null)
					{
						Trace.WriteLine("楽天市場終了");
						kekka_rakuten_shop = ds_rakuten_shop.EndInvoke(asyncResult_rakuten_shop);
					}
					if (asyncResult_ebay_shop != null)
					{
						Trace.WriteLine("ebayStore終了");
						kekka_ebay_shop = ds_ebay_shop.EndInvoke(asyncResult_ebay_shop);
					}
				

					}
				catch (Exception) {
					// 検索に失敗したサイトは飛ばし、取れた分だけを使う
				}
				finally{
					// 後で例外が出ても、次の更新で検索できるように解放する
					Search_Data["lock"] = false;

					//戻り値をほぞん
					sendata = HashCombine(kekka_yahoo, kekka_rakuten);
					// Because of the merge order on equal keys, Yahoo beats Rakuten, then bidders,
					// Amazon, the two shops, eBay and ebay_shop.
					sendata = HashCombine(sendata, kekka_bidders);
					sendata = HashCombine(sendata, kekka_amazon);
					sendata = HashCombine(sendata, kekka_yahoo_shop);
					sendata = HashCombine(sendata, kekka_rakuten_shop);
					sendata = HashCombine(sendata, kekka_ebay);
					sendata = HashCombine(sendata, kekka_ebay_shop);
				}
				//半角スペースで分割
				string[] jyogai_str = ((string)Search_Data["除外キーワード"]).Split(' ');

				// Only the inner item Hashtables are changed in this loop, not sendata itself.
				foreach (string key in sendata.Keys) {
					//商品名にnameが入ってたらスキップ
					bool cancel = false;
					Hashtable data = (Hashtable)sendata[key];

					// get_nokorijikan gives minutes, and 0 means no limit. For example, with 30,
					// an item ending more than 30 minutes from now is skipped.
					if (get_nokorijikan(Search_Data["残り時間"]) != 0) {
						//終了時刻チェック
						if ((DateTime)data["終了時刻"] > DateTime.Now.AddMinutes(get_nokorijikan(Search_Data["残り時間"]))) {
							continue;
						}
					}

					// Double spaces produce empty words, which are skipped. An item is excluded if
					// any other word occurs anywhere in its name.
					foreach (string j in jyogai_str) {
						if (j != "") {
							if (((string)data["商品名"]).IndexOf(j) != -1) {
								cancel = true;
								break;
							}
						}
					}
					//フィルター除外
					if (!cancel) {
						//出品者BAN
						foreach(Hashtable_my a in Settings.Instance.BAN_List){
							// A ban entry matches only on the exact site name and seller.
							if((string)data["サイト"] == (string)a["サイト"] &&
							   (string)data["出品者"] == (string)a["出品者"]){
								cancel = true;
								break;
							}
						}
						//フィルター除外
						if (!cancel) {
							//読み込んだ画像を縮小する
							if (data["画像"] != null) {
								// Scales to c_size_t again and disposes the previous bitmap. Yahoo
								// and Rakuten images are already that size.
								try {
									var image2 = new System.Drawing.Bitmap((Bitmap)(data["画像"]), new Size(c_size_t, c_size_t));
									((System.Drawing.Bitmap)(data["画像"])).Dispose();
									data["画像"]=image2;
								}
								catch (Exception) {
								}
							}
							// Matches by item ID and the item's own keyword, the same key used for
							// image reuse.
							var col1 = dataSet1.Tables[0].Columns["商品ID"];
							var col1_2 = dataSet1.Tables[0].Columns["キーワード"];

							var dr = (from row in dataSet1.Tables[0].AsEnumerable()
												where((string)row[col1] == (string)data["商品ID"]
															&& (string)row[col1_2] == (string)data["キーワード"])
												select row).ToArray();

							//表示中のテーブルに既にあれば更新
							if (dr.Count() >= 1) {
								// Only these six columns are overwritten, and an update never
								// raises an alert. A missing bid count becomes 0.
								dr[0]["現在価格"] = data["現在価格"];
								dr[0]["更新時刻"] = data["更新時刻"];
								if (data["入札件数"] == null) {
									dr[0]["入札件数"] = 0;
								}
								else {
									dr[0]["入札件数"] = data["入札件数"];
								}
								dr[0]["終了時刻"] = data["終了時刻"];
								dr[0]["商品名"] = data["商品名"];
								dr[0]["画像"] = data["画像"];
							}
							else if ((string)Search_Data["入札回数"] != "") {
								// With a bid limit set, a new item is added only when its bid
								// count is at or below it, e.g. limit "3" skips an item with "5".
								// An empty limit takes the else branch and always adds.
								if (int.Parse(Search_Data["入札回数"].ToString()) >= int.Parse(data["入札件数"].ToString())) {
									// Every key of data must be a column of Tables[0]. Rakuten
									// items also bring 開始時刻.
									DataRow dr2 = dataSet1.Tables[0].NewRow();
									foreach (string j in data.Keys) {
										dr2[j] = data[j];
									}
									dataSet1.Tables[0].Rows.Add(dr2);
									// Alerts need the alert flag and a search that has already
									// completed once, so the first load fills the table silently.
									if ((bool)Search_Data["アラート"]) if (!(bool)Search_Data["初回"]) sintyaku.Add(data);
								}
							}
							else {
								DataRow dr2 = dataSet1.Tables[0].NewRow();
								foreach (string j in data.Keys) {
									dr2[j] = data[j];
								}
								dataSet1.Tables[0].Rows.Add(dr2);
								//アラートチェック、最初のデータ取得ではない

								if ((bool)Search_Data["アラート"]) if (!(bool)Search_Data["初回"]) sintyaku.Add(data);
							}
						}
					}
				}

				
				
				//解放
				Search_Data["lock"] = false;
				// From now on, newly added items can raise alerts.
				Search_Data["初回"] = false;
			}
			//出品者情報更新が等に行われていない場合のみバックグラウンドでやる
			if (!syuppinsya_kousin.IsBusy) {
				// Runs on every call, including ones skipped by the lock. The IsBusy check matters
				// because RunWorkerAsync on a busy BackgroundWorker throws.
				syuppinsya_kousin.RunWorkerAsync();
			}
		}
	}
}
