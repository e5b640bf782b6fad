/*
 * Searches several shopping and auction web services for one keyword and turns their XML replies
 * into result tables for a Windows Forms window, plus helpers that look up a category name by ID.
 * The search methods build a query string from the shared search settings, fetch one or more
 * result pages over HTTP, and remove line breaks and tabs before regular expressions pull out item
 * fields. Each hit becomes a Hashtable with the same keys: site, item ID, name, price, seller, end
 * time, image and so on. Hits are gathered in one Hashtable keyed by site name, an underscore and
 * item ID, so a repeated ID keeps only its last hit. Thumbnails already stored in dataSet1's first
 * table for the same item and keyword are reused; otherwise they are downloaded and scaled to
 * c_size_t square, and Settings.Instance supplies the currency rates and the seller list.
 */
namespace オークション
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Web;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        #region ---------- 検索 ----------

        /// <summary>
        /// ビッダーズオークション情報を取得します
        /// </summary>
        /// <param name="Search_data"></param>
        /// <returns></returns>
        public Hashtable get_bidders_oku(Hashtable_my Search_data)
        {
            // Result map: the key is site name plus "_" plus ItemNo, and the value is one item
            // Hashtable, so an item listed twice overwrites its earlier entry.
            Hashtable saidai_data = new Hashtable();
            string query_normal = (string)Search_data["キーワード"];
            string site_mei = "ビッダーズ";
            // Page limit. The loop below stops after the first page whose body is not empty,
            // because j is compared with this value after each parsed page.
            int gethitsukensuu = 1;
            //--------
            string categ_id = "";
            // kakaku gets the current price range (chigh/clow) and zikan gets the start price
            // range (low/high). Both are added to the URL just as they are, so the search settings
            // must already hold digits.
            string kakaku = "";
            string zikan = "";
            string at = "";
            //--------
            #region 価格
            if ((string)Search_data["ビッダーズ_開始価格の下限"] != "")
            {
                zikan += "&low=" + Search_data["ビッダーズ_開始価格の下限"].ToString();
            }
            if ((string)Search_data["ビッダーズ_開始価格の上限"] != "")
            {
                zikan += "&high=" + Search_data["ビッダーズ_開始価格の上限"].ToString();
            }
            #endregion
            #region オークション状態
            // "at" is left empty when no state box is ticked, so the request keeps only the fixed
            // at=NO at the start of the URL.
            if (
                (bool)Search_data["ビッダーズ_oku1"] == false &&
                (bool)Search_data["ビッダーズ_oku2"] == false &&
                (bool)Search_data["ビッダーズ_oku3"] == false &&
                (bool)Search_data["ビッダーズ_oku4"] == false &&
                (bool)Search_data["ビッダーズ_oku5"] == false)
            {
                at = "";
            }
            else
            {
                // Each ticked box adds a comma and its code. The leading comma is cut off below,
                // which gives a plain comma list.
                string at2 = "";
                if ((bool)Search_data["ビッダーズ_oku1"])
                {
                    at2 += ",NO";
                }
                if ((bool)Search_data["ビッダーズ_oku2"])
                {
                    at2 += ",PA";
                }
                if ((bool)Search_data["ビッダーズ_oku3"])
                {
                    at2 += ",FL";
                }
                if ((bool)Search_data["ビッダーズ_oku4"])
                {
                    at2 += ",FP";
                }
                if ((bool)Search_data["ビッダーズ_oku5"])
                {
                    at2 += ",GB";
                }
                // The else branch runs only when at least one box is ticked, so at2 holds at least
                // one ",XX" and Substring(1) is safe. For example, boxes 1 and 3 give ",NO,FL",
                // then "NO,FL", then "&at=NO,FL".
                at2 = at2.Substring(1);
                at = "&at=" + at2;
            }

            #endregion
            if ((string)Search_data["最高価格"] != "")
            {
                kakaku += "&chigh=" + Search_data["最高価格"].ToString();
            }
            if ((string)Search_data["最低価格"] != "")
            {
                kakaku += "&clow=" + Search_data["最低価格"].ToString();
            }
            if ((string)Search_data["ビッダーズ_カテゴリID"] != "")
            {
                categ_id = "&categ_id=" + (string)Search_data["ビッダーズ_カテゴリID"];
            }
            // The keyword is percent-encoded as Shift-JIS bytes for this endpoint, while the reply
            // below is read as UTF-8.
            string query = HttpUtility.UrlEncode(query_normal, Encoding.GetEncoding("Shift-JIS"));
            // Pages run from 1 to 100 at most. In practice the loop ends at the first parsed page
            // (see gethitsukensuu) or at the first request that throws.
            for (int j = 1; j < 101; j++)
            {
                string xml = "";
                try
                {
                    //------------------------------------
                    string urlStr =
                        "http://xml.bidders.co.jp/bep/xml?&tf=xml_lite&at=NO&st=2&ipp=100"   //&at更新確認行うおくの種類//tf返して欲しい返す
                        + kakaku + zikan + categ_id + at
                        + "&page=" + j + "&keyword=" + query;
                    //------------------------------------
                    //HTTP接続
                    HttpWebRequest req = (HttpWebRequest)WebRequest.Create(urlStr);
                    HttpWebResponse res = (HttpWebResponse)req.GetResponse();

                    //------------------------------------
                    //HttpレスポンスのStreamを取得
                    System.IO.Stream sm = res.GetResponseStream();
                    //------------------------------------
                    //Http本文
                    if (sm != null)
                    {
                        // The body is read only when a stream came back. With no stream, xml stays
                        // empty and the page is skipped without counting toward the limit.
                        System.IO.StreamReader sr = new System.IO.StreamReader(sm, Encoding.UTF8);
                        xml = sr.ReadToEnd();
                        sm.Close();
                    }
                    //------------------------------------
                    res.Close();
                }
                catch (Exception)
                {
                    // Any network or HTTP error ends the whole search, and the hits gathered so
                    // far are still returned.
                    break;
                }

                if (xml != "")
                {
                    // Line breaks and tabs are removed because '.' in these patterns does not
                    // match a newline. Without this, ".*?" could not span from one tag to the
                    // next.
                    xml = xml.Replace("\n", "");                                //改行削除
                    xml = xml.Replace("\r", "");                                //改行削除
                    xml = xml.Replace("\t", "");                                //改行削除
                    // Each ItemInfo block is cut out first, so the field pattern below cannot pick
                    // up tags that belong to the next item.
                    for (Match ma1 = Regex.Match(xml, "<ItemInfo>(.*?)</ItemInfo>"); ma1.Success; ma1 = ma1.NextMatch())
                    {
                        // The tags must appear in this order. Groups: 1 ItemNo, 2 ItemName, 3
                        // ExhibitorId, 4 BidNum, 5 CurrentPrice, 6 EndDate, 7 CategoryId, 8
                        // ImageUrl. RemainTime and ItemNum are matched but not captured. A block
                        // with a tag missing or out of order yields no hit.
                        for (Match ma2 = Regex.Match(ma1.Groups[1].Value, "<ItemNo>(.*?)</ItemNo>.*?<ItemName>(.*?)</ItemName>.*?<ExhibitorId>(.*?)</ExhibitorId>.*?<BidNum>(.*?)</BidNum>.*?<CurrentPrice>(.*?)</CurrentPrice>.*?<EndDate>(.*?)</EndDate>.*?<CategoryId>(.*?)</CategoryId>.*?<RemainTime>.*?</RemainTime>.*?<ImageUrl>(.*?)</ImageUrl>.*?<ItemNum>.*?</ItemNum>"); ma2.Success; ma2 = ma2.NextMatch())
                        {
                            // EndDate has no year, so bidders_syuuryou_jikoku adds one before the
                            // comparison below.
                            DateTime 終了時刻 = bidders_syuuryou_jikoku(ma2.Groups[6].Value);
                            // Auctions whose end time has already passed are dropped, so only
                            // running auctions reach the result.
                            if (DateTime.Now < 終了時刻)
                            {

                                Hashtable Data = new Hashtable();//戻り値を作成
                                Data["更新時刻"] = DateTime.Now;
                                Data["サイト"] = "ビッダーズ";
                                Data["商品ID"] = ma2.Groups[1].Value;
                                // The item page link is built from the ItemNo by appending it to a
                                // fixed affiliate path.
                                Data["商品URL"] = "http://www.bidders.co.jp/aff/YOUR_BIDDERS_AFFILIATE_ID/WS/pitem_GK" + ma2.Groups[1].Value;
                                Data["終了時刻"] = 終了時刻;
                                Data["商品名"] = ma2.Groups[2].Value;
                                Data["出品者"] = ma2.Groups[3].Value;
                                Data["入札件数"] = ma2.Groups[4].Value;
                                // The price text has its yen sign removed so that only the number
                                // is stored.
                                Data["現在価格"] = ma2.Groups[5].Value.Replace("円", "");
                                Data["カテゴリID"] = ma2.Groups[7].Value;
                                Data["オークション"] = true;
                                DataColumn col6 = dataSet1.Tables[0].Columns["商品ID"];
                                DataColumn col7 = dataSet1.Tables[0].Columns["キーワード"];
                                // Looks for rows already in the grid's table with the same item ID
                                // and the same search keyword, so a thumbnail fetched by an
                                // earlier search can be reused.
                                DataRow[] row1 = (from row in dataSet1.Tables[0].AsEnumerable() where (string)row[col6] == (string)Data["商品ID"] && (string)row[col7] == (string)Search_data["キーワード"] select row).ToArray();
                                // The cached image is taken only from the first matching row, and
                                // only when that row holds a non-null image. Otherwise the
                                // thumbnail is fetched again.
                                if (row1.Count() >= 1 && row1[0]["画像"] != DBNull.Value)
                                {
                                    Data["画像"] = row1[0]["画像"];
                                }
                                else
                                {
                                    // When ImageUrl is empty the "画像" key is never set. Reading it
                                    // later gives null, the same as a failed download.
                                    string gazou1URL = ma2.Groups[8].Value;
                                    if (gazou1URL != "")
                                    {
                                        try
                                        {
                                            System.Net.WebClient wc = new System.Net.WebClient();
                                            System.IO.Stream sm = wc.OpenRead(gazou1URL);
                                            System.Drawing.Bitmap bm1 = new System.Drawing.Bitmap(sm);
                                            // Scales the downloaded picture to a c_size_t by
                                            // c_size_t square. The original bitmap is disposed
                                            // once the scaled copy exists.
                                            System.Drawing.Bitmap bm2 = new System.Drawing.Bitmap(bm1, new System.Drawing.Size(c_size_t, c_size_t));
                                            sm.Close();
                                            bm1.Dispose();
                                            Data["画像"] = bm2;
                                        }
                                        catch (Exception)
                                        {
                                            // Any download or decode failure just leaves the item
                                            // without a picture and does not stop the search.
                                            Data["画像"] = null; //PictureBox画像
                                        }
                                    }
                                }
                                Data["キーワード"] = query_normal;
                                //出品者格納
                                string 出品者格納情報1 = "";
                                string 出品者格納情報2 = "個人";
                                try
                                {
                                    // The seller list is keyed by site name, ":" and seller ID.
                                    // Each entry is a string array whose slot 0 is read as the
                                    // rating text and slot 1 holds the site name.
                                    string[] sed1 =
                                        (string[])Settings.Instance.syuppinsya_List[Data["サイト"] + ":" + Data["出品者"]];
                                    // An entry whose site slot is null is treated as unset and is
                                    // replaced by a fresh record with an empty rating.
                                    if (sed1[1] == null)
                                    {
                                        Settings.Instance.syuppinsya_List[Data["サイト"] + ":" + Data["出品者"]] = new string[] { "", (string)Data["サイト"], (string)Data["出品者"], 出品者格納情報1, 出品者格納情報2, DateTime.Now.ToString(), "", "" };
                                        Data["評価"] = "";
                                    }
                                    else
                                    {
                                        // A known seller keeps the rating text stored in slot 0 of
                                        // the entry.
                                        Data["評価"] = sed1[0];
                                    }
                                }
                                catch (Exception)
                                {
                                    // If reading the entry throws (for example when sed1 is null
                                    // and sed1[1] is indexed), a new record is stored. Its slot 4
                                    // is "個人", slot 5 is the current time, and the other slots are
                                    // empty.
                                    Settings.Instance.syuppinsya_List[Data["サイト"] + ":" + Data["出品者"]] =
                                        new string[] { "", (string)Data["サイト"], (string)Data["出品者"], 出品者格納情報1, 出品者格納情報2, DateTime.Now.ToString(), "", "" };
                                    Data["評価"] = "";
                                }
                                saidai_data[site_mei + "_" + Data["商品ID"]] = Data;
                            }
                        }
                    }
                    // Reached only after a page with a non-empty body. With gethitsukensuu at 1,
                    // the first such page ends the loop.
                    if (j >= gethitsukensuu)
                    {
                        break;
                    }
                }
            }
            return saidai_data;
        }

        //---------------------

        /// <summary>
        /// ビッダーズカテゴリーリストを作る
        /// </summary>
        /// <param name="kategori_id">取得可能カテゴリID</param>
        public Hashtable get_bidders_oku_kategori_info(string kategori_id)
        {
            // Stays empty unless both requests succeed and the given category has a parent. The
            // caller then gets a Hashtable with no keys.
            Hashtable sed = new Hashtable();
            string parent_categ_id = "";

            // First request: fetch the node for the given ID and read its Parent_Category_Id. Any
            // exception is swallowed and leaves parent_categ_id empty.
            try
            {
                #region 親か子か
                //HTTP接続
                HttpWebRequest req1 = (HttpWebRequest)WebRequest.Create("http://xml.bidders.co.jp/bep/xml2?func=category&categ_id=" + kategori_id);
                HttpWebResponse res1 = (HttpWebResponse)req1.GetResponse();

                //HttpレスポンスのStreamを取得
                System.IO.Stream sm1 = res1.GetResponseStream();

                //Http本文
                if (sm1 != null)
                {
                    System.IO.StreamReader sr1 = new System.IO.StreamReader(sm1, Encoding.UTF8);
                    string xml1 = sr1.ReadToEnd();

                    sm1.Close();


                    xml1 = xml1.Replace("\n", "");                                //改行削除
                    xml1 = xml1.Replace("\r", "");                                //改行削除
                    xml1 = xml1.Replace("\t", "");                                //改行削除
                    // Matching starts after </Request>, so the first Category_Node found belongs
                    // to the response body. Group 1 is the parent ID; group 2, the node's own
                    // name, is not used.
                    Match ma1 = Regex.Match(xml1, "</Request>.*?<Category_Node>.*?<Parent_Category_Id>(.*?)</Parent_Category_Id>.*?<Category_Name>(.*?)</Category_Name>.*?</Category_Node>");
                    if (ma1.Success)
                    {
                        parent_categ_id = ma1.Groups[1].Value;
                    }
                }
                res1.Close();
                #endregion
            }
            catch (Exception)
            {
            
            }
            //もし子カテゴリだったら
            if (parent_categ_id != "")
            {
                // Second request: fetch the parent node itself, so the name returned is the
                // parent's name and not the name of the ID passed in.
                try
                {
                    #region 情報取得
                    //------------------------------------
                    //HttpWebRequest クラスのインスタンスを初期化
                    HttpWebRequest webreq = (HttpWebRequest)WebRequest.Create(
                        "http://xml.bidders.co.jp/bep/xml2?func=category&categ_id=" + parent_categ_id);
                    //レスポンスを返す
                    HttpWebResponse webres = (HttpWebResponse)webreq.GetResponse();
                    //------------------------------------
                    //レスポンスデータストリーム取得
                    System.IO.Stream stream = webres.GetResponseStream();

                    //------------------------------------
                    if (stream != null)
                    {
                        //Webデータ取得
                        System.IO.StreamReader reader = new System.IO.StreamReader(stream, Encoding.UTF8);
                        string strRes = reader.ReadToEnd();

                        //StreamReader・Stream 閉じる
                        stream.Close();

                        strRes = strRes.Replace("\n", "");                                //改行削除
                        strRes = strRes.Replace("\r", "");                                //改行削除
                        strRes = strRes.Replace("\t", "");                                //改行削除
                        // Group 2 is the parent node's Category_Name. The pattern also needs a
                        // Child_Categorys tag after the node.
                        Match ma1 = Regex.Match(strRes, "<Category_Node>.*?<Parent_Category_Id>(.*?)</Parent_Category_Id>.*?<Category_Name>(.*?)</Category_Name>.*?</Category_Node>.*?<Child_Categorys> ");
                        if (ma1.Success)
                        {
                            // The result holds the parent ID and the parent name. A child ID given
                            // by the caller therefore maps up one level, and a top-level ID maps
                            // to nothing.
                            sed["カテゴリID"] = parent_categ_id;
                            sed["カテゴリ名"] = ma1.Groups[2].Value;
                        }
                    }
                    #endregion
                    webres.Close();
                }
                catch (Exception)
                {
                    
                }
            }
            // On any failure or when there is no parent, the Hashtable has no keys, so callers
            // must check for null values.
            return sed;
        }

        /// <summary>
        /// ヤフーの商品のカテゴリを商品情報から取得します
        /// </summary>
        /// <param name="syouhin_id">オークションID</param>
        public Hashtable get_yahoo_oku_kategori_info(string syouhin_id)
        {
            // Fetches the auction item by its ID. Group 1 becomes the category ID and group 2 the
            // full category path, which is cut down to its last part below.
            Hashtable sed = get_kategori_info(
                "http://auctions.yahooapis.jp/AuctionWebService/V2/auctionItem?appid=" + c_yahoo_kaihatu_id + "&auctionID=" + syouhin_id,
                "<CategoryID>(.*?)</CategoryID>.*?<CategoryPath>(.*?)</CategoryPath>");
            // カテゴリ名はパスの最後 ("オークション > 家電、AV、カメラ > ... > デジタルカメラ")
            if (sed["カテゴリ名"] != null)
            {
                // HtmlDecode must run before Split. In the XML the separators arrive as "&gt;",
                // which contains no '>' character, so without decoding the whole path would stay
                // one piece.
                string[] path = HttpUtility.HtmlDecode((string)sed["カテゴリ名"]).Split('>');
                // Takes the last segment and trims the spaces around it. A path "A > B > C" gives
                // "C", and a path with no '>' is kept whole.
                sed["カテゴリ名"] = path[path.Length - 1].Trim();
            }
            return sed;
        }

        /// <summary>
        /// 楽天のジャンル名をジャンル検索から取得します
        /// </summary>
        /// <param name="kategori_id">ジャンルID</param>
        public Hashtable get_rakuten_oku_kategori_info(string kategori_id)
        {
            // Asks the genre search for this ID and keeps the current genre's ID and name. Nothing
            // is changed after the match, unlike the path trimming done for Yahoo.
            return get_kategori_info(
                "http://api.rakuten.co.jp/rws/3.0/rest?developerId=" + c_rakuten_kaihatu_id + "&operation=AuctionGenreSearch&version=2010-09-15&genrePath=0&auctionGenreId=" + kategori_id,
                "<current>.*?<genreId>(.*?)</genreId>.*?<genreName>(.*?)</genreName>.*?</current>");
        }

        /// <summary>
        /// pattern の 1 番目をカテゴリID、2 番目をカテゴリ名にします。取れなければ空の Hashtable
        /// </summary>
        Hashtable get_kategori_info(string url, string pattern)
        {
            Hashtable sed = new Hashtable();
            // get_xml returns an empty string on any failure, and an empty string never matches,
            // so failures also end as an empty Hashtable.
            Match ma1 = Regex.Match(get_xml(url), pattern);
            if (ma1.Success)
            {
                sed["カテゴリID"] = ma1.Groups[1].Value;
                sed["カテゴリ名"] = ma1.Groups[2].Value;
            }
            return sed;
        }

        /// <summary>
        /// ビッダーズの EndDate ("MM/dd HH:mm"、年と秒が無い) を今年の日時にします。半年以上前になる
        /// 日付は来年の終了です (12月に見る1月終了の商品)
        /// </summary>
        internal static DateTime bidders_syuuryou_jikoku(string end_date)
        {
            // Builds "year/MM/dd HH:mm:00" using the current year and parses it. A string that
            // does not parse throws to the caller.
            DateTime owari = DateTime.Parse(DateTime.Now.Year.ToString() + "/" + end_date + ":00");
            // The year fix: viewed in December, a January end date parses to January of the
            // current year, which is more than six months back, so one year is added. A date less
            // than six months back is kept as it is.
            return owari < DateTime.Now.AddMonths(-6) ? owari.AddYears(1) : owari;
        }

        /// <summary>
        /// url の本文を UTF-8 で読み、改行とタブを除いて返します。失敗したら空文字列
        /// </summary>
        internal static string get_xml(string url)
        {
            string xml = "";
            try
            {
                // Uses the generic WebRequest, so no HTTP-only settings are applied. Any exception
                // is swallowed and the result is an empty string.
                WebRequest req = WebRequest.Create(url);
                WebResponse res = req.GetResponse();
                System.IO.Stream sm = res.GetResponseStream();
                if (sm != null)
                {
                    System.IO.StreamReader sr = new System.IO.StreamReader(sm, Encoding.UTF8);
                    xml = sr.ReadToEnd();
                    sm.Close();
                }
                res.Close();
            }
            catch (Exception)
            {
            }
            // Line breaks and tabs are removed here for every caller, so patterns using '.' can
            // span what were separate lines of XML.
            xml = xml.Replace("\n", "");                                //改行削除
            xml = xml.Replace("\r", "");                                //改行削除
            xml = xml.Replace("\t", "");                                //改行削除
            return xml;
        }

        //---------------------
        public Hashtable get_Amazon(Hashtable_my Search_data)
        {
            Hashtable saidai_data = new Hashtable();
            string site_mei = "アマゾン";
            string query_normal = Search_data["キーワード"].ToString();
            // Signs every page request with the access key, secret key and destination held by the
            // form.
            SignedRequestHelper helper = new SignedRequestHelper(
                                      MY_AWS_ACCESS_KEY_ID,
                                      MY_AWS_SECRET_KEY,
                                      DESTINATION);
            string url;
            string search_index = "";
            // An empty category ID searches the "All" index. Otherwise the stored ID is used as
            // the SearchIndex value.
            if (Search_data["アマゾン_カテゴリID"].ToString() == "")
            {
                search_index = "All";
            }
            else
            {
                try
                {
                    search_index = Search_data["アマゾン_カテゴリID"].ToString();
                }
                catch (Exception)
                {
                    search_index = "All";
                } 
            }
            // Reads at most five pages. It stops earlier when a request throws or when the page
            // number equals TotalPages.
            for (int j = 1; j <= 5; j++)
            {
                // The keyword is UTF-8 percent-encoded. The page number goes into ItemPage before
                // the query is signed.
                string requestUrl = "Service=AWSECommerceService&Version=2009-03-31&Operation=ItemSearch&AssociateTag=YOUR_ASSOCIATE_TAG&SearchIndex=" + search_index + "&ResponseGroup=Medium&ItemPage=" + j + "&Keywords=" + HttpUtility.UrlEncode(query_normal);

                // The signed URL is built again for each page because the query string differs by
                // ItemPage.
                url = helper.Sign(requestUrl);
                string xml = "";

                //リクエスト
                try
                {
                    HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                    HttpWebResponse res = (HttpWebResponse)req.GetResponse();

                    //HttpレスポンスのStreamを取得
                    System.IO.Stream sm = res.GetResponseStream();

                    //Http本文
                    if (sm != null)
                    {
                        System.IO.StreamReader sr = new System.IO.StreamReader(sm, Encoding.UTF8);
                        xml = sr.ReadToEnd();

                        sm.Close();
                    }
                    res.Close();
                }
                catch (Exception)
                {
                    //リクエスト失敗
                    break;
                }
                xml = xml.Replace("\n", "");                                //改行削除
                xml = xml.Replace("\r", "");                                //改行削除
                xml = xml.Replace("\t", "");                                //改行削除
                // Each Item block is cut out first, so the fields below stay within one product.
                for (Match ma1 = Regex.Match(xml, "<Item>(.*?)</Item>"); ma1.Success; ma1 = ma1.NextMatch())
                {
                    // Needs DetailPageURL, a TinyImage URL, Title and a LowestNewPrice Amount, in
                    // that order. Items without a new-price offer are not matched and are left
                    // out.
                    for (Match ma2 = Regex.Match(ma1.Groups[1].Value, "<DetailPageURL>(.*?)</DetailPageURL>.*?<TinyImage>.*?<URL>(.*?)</URL>.*?<Title>(.*?)</Title>.*?<LowestNewPrice>.*?<Amount>(.*?)</Amount>.*?</LowestNewPrice>"); ma2.Success; ma2 = ma2.NextMatch())
                    {
                        //価格条件を満たすかの判定
                        int price = int.Parse(ma2.Groups[4].Value);
                        // The price filter is done on this side because the request carries no
                        // price parameter. With a maximum of 5000, an Amount of 6000 is rejected;
                        // a limit left empty is not checked.
                        bool kakaku_ok = true;
                        if ((string)Search_data["最高価格"] != "")
                        {
                            if (price > int.Parse(Search_data["最高価格"].ToString()))
                            {
                                kakaku_ok = false;
                            }
                        }
                        if ((string)Search_data["最低価格"] != "")
                        {
                            if (int.Parse(Search_data["最低価格"].ToString()) > price)
                            {
                                kakaku_ok = false;
                            }
                        }
                        //価格条件が満たされているなら
                        if (kakaku_ok)
                        {
                            Hashtable Data = new Hashtable();
                            try
                            {
                                // Always downloads the thumbnail. This site does not look up the
                                // grid's image cache.
                                System.Net.WebClient wc1 = new System.Net.WebClient();
                                System.IO.Stream sm1 = wc1.OpenRead(ma2.Groups[2].Value);
                                System.Drawing.Bitmap bm1 = new System.Drawing.Bitmap(sm1);
                                System.Drawing.Bitmap bm2 = new System.Drawing.Bitmap(bm1, new System.Drawing.Size(c_size_t, c_size_t));
                                sm1.Close();
                                bm1.Dispose();
                                Data["画像"] = bm2;
                            }
                            catch (Exception)
                            {
                                Data["画像"] = null; //PictureBox画像
                            }
                            Data["サイト"] = site_mei;
                            Data["商品URL"] = ma2.Groups[1].Value;
                            Data["商品名"] = ma2.Groups[3].Value;
                            // The detail page URL is also used as the item ID, so the result key
                            // is "アマゾン_" plus that URL.
                            Data["商品ID"] = Data["商品URL"];
                            Data["現在価格"] = ma2.Groups[4].Value;
                            Data["ヤフー_Option"] = "";
                            // Fixed-price items get placeholder values: zero bids, a rating total
                            // of 10000, and an end time one hour from now. This keeps them in the
                            // same columns as auctions.
                            Data["入札件数"] = 0;
                            Data["評価合計"] = 10000;
                            Data["更新時刻"] = DateTime.Now;
                            Data["終了時刻"] = DateTime.Now.AddHours(1);
                            Data["キーワード"] = query_normal;
                            Data["カテゴリID"] = "";//-----------------------------------
                            // The lowest new price is stored as both the current price and the
                            // buy-now price.
                            Data["ヤフー_BidOrBuy"] = ma2.Groups[4].Value;
                            Data["オークション"] = false;
                            Data["評価"] = "";
                            saidai_data[site_mei + "_" + Data["商品ID"]] = Data;
                        }
                    }
                }
                // Stops when the current page number equals TotalPages. If the tag is missing, the
                // loop goes on until page five.
                Match ma3 = Regex.Match(xml, "<TotalPages>(.*?)</TotalPages>");
                if (ma3.Success)
                {
                    #region 最後のページだったら処理中断
                    if (j == int.Parse(ma3.Groups[1].Value))
                    {
                        break;
                    }
                    #endregion
                }
            }
            return saidai_data;
        }


        //---------------------
        public Hashtable get_rakuten_shop(Hashtable_my Search_data)
        {
            Hashtable saidai_data = new Hashtable();
            string query_normal = (string)Search_data["キーワード"];
            string site_mei = "楽天市場";
            // Page cap. The loop ends after page 3 or after the last page reported by pageCount,
            // whichever comes first.
            int gethitsukensuu = 3;
            // Despite the name, failures are counted over the whole search and never reset. The
            // third failed request ends the loop.
            int 連続接続数 = 3;
            string minPrice = "";
            string maxPrice = "";
            string 除外キーワード = "";
            string auctionGenreId = "";
            // Price limits are passed to the service as query parameters, unlike the Amazon
            // search, which filters afterwards.
            if ((string)Search_data["最高価格"] != "")
            {
                maxPrice = "&maxPrice=" + Search_data["最高価格"].ToString();
            }
            if ((string)Search_data["最低価格"] != "")
            {
                minPrice = "&minPrice=" + Search_data["最低価格"].ToString();
            }
            if ((string)Search_data["除外キーワード"] != "")
            {
                // Excluded words are sent UTF-8 encoded as NGKeyword.
                除外キーワード = "&NGKeyword=" + HttpUtility.UrlEncode((string)Search_data["除外キーワード"]);
            }
            if ((string)Search_data["楽天_カテゴリID"] != "")
            {
                try
                {
                    auctionGenreId = auctionGenreId + "&auctionGenreId=" + Search_data["楽天_カテゴリID"].ToString();
                }
                catch (Exception)
                {
                }
            }
            string query = HttpUtility.UrlEncode(query_normal);
            int 失敗回数 = 0;
            for (int j = 1; j < 101; j++)
            {
                string xml = "";

                try
                {
                    // Waits one second before every request, including the first, so pages are
                    // fetched at least one second apart.
                    System.Threading.Thread.Sleep(1000);
                    //HTTP接続
                    HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://api.rakuten.co.jp/rws/3.0/rest?developerId=" + c_rakuten_kaihatu_id + "&affiliateId=YOUR_RAKUTEN_AFFILIATE_ID&operation=ItemSearch&version=2010-06-30" + maxPrice + minPrice + auctionGenreId + "&page=" + j + "&field=1&keyword=" + query + 除外キーワード);

                    HttpWebResponse res = (HttpWebResponse)req.GetResponse();

                    //HttpレスポンスのStreamを取得
                    System.IO.Stream sm = res.GetResponseStream();

                    if (sm != null)
                    {
                        System.IO.StreamReader sr = new System.IO.StreamReader(sm, Encoding.UTF8);
                        xml = sr.ReadToEnd();
                        //StreamReader・Stream 閉じる

                        sm.Close();
                    }
                    res.Close();
                }
                catch (Exception)
                {
                    // A failed page is skipped, not retried. continue moves on to the next page
                    // number and also skips the page cap check. For example, if page 2 fails and
                    // pages 1 and 3 succeed, the loop ends after page 3 with two pages of results.
                    失敗回数++;
                    if (失敗回数 >= 連続接続数)
                    {
                        break;
                    }
                    else
                    {
                        continue;
                    }
                }

                xml = xml.Replace("\n", "");                                //改行削除
                xml = xml.Replace("\r", "");                                //改行削除
                xml = xml.Replace("\t", "");                                //改行削除
                for (Match ma1 = Regex.Match(xml, "<Item>(.*?)</Item>"); ma1.Success; ma1 = ma1.NextMatch())
                {
                    // Groups: 1 name, 2 item code, 3 price, 4 item URL (not used), 5 affiliate
                    // URL, 6 medium image, 7 tax flag, 8 postage flag, 9 card flag, 10 next-day
                    // flag, 11 shop name. All eleven tags must appear in this order.
                    for (Match ma2 = Regex.Match(ma1.Groups[1].Value, "<itemName>(.*?)</itemName>.*?<itemCode>(.*?)</itemCode>.*?<itemPrice>(.*?)</itemPrice>.*?<itemUrl>(.*?)</itemUrl>.*?<affiliateUrl>(.*?)</affiliateUrl>.*?<mediumImageUrl>(.*?)</mediumImageUrl>.*?<taxFlag>(.*?)</taxFlag>.*?<postageFlag>(.*?)</postageFlag>.*?<creditCardFlag>(.*?)</creditCardFlag>.*?<asurakuFlag>(.*?)</asurakuFlag>.*?<shopName>(.*?)</shopName>"); ma2.Success; ma2 = ma2.NextMatch())
                    {
                        Hashtable Data = new Hashtable();
                        Data["サイト"] = site_mei;
                        Data["商品名"] = ma2.Groups[1].Value;
                        Data["商品ID"] = ma2.Groups[2].Value;
                        Data["現在価格"] = ma2.Groups[3].Value;
                        Data["ヤフー_BidOrBuy"] = ma2.Groups[3].Value;
                        // The affiliate URL, not the plain item URL, becomes the link opened for
                        // the item.
                        Data["商品URL"] = ma2.Groups[5].Value;
                        Data["更新時刻"] = DateTime.Now;
                        DataColumn col6 = dataSet1.Tables[0].Columns["商品ID"];
                        DataColumn col7 = dataSet1.Tables[0].Columns["キーワード"];
                        // Reuses a thumbnail already stored for this item code under the same
                        // search keyword. Only when none is stored is the image downloaded.
                        DataRow[] row1 = (from row in dataSet1.Tables[0].AsEnumerable() where (string)row[col6] == (string)Data["商品ID"] && (string)row[col7] == (string)Search_data["キーワード"] select row).ToArray();
                        if (row1.Count() >= 1 && row1[0]["画像"] != DBNull.Value)
                        {
                            Data["画像"] = row1[0]["画像"];
                        }
                        else
                        {
                            string gazou1 = ma2.Groups[6].Value;
                            if (gazou1 != "")
                            {
                                try
                                {
                                    System.Net.WebClient wc = new System.Net.WebClient();
                                    System.IO.Stream sm = wc.OpenRead(gazou1);
                                    System.Drawing.Bitmap bm1 = new System.Drawing.Bitmap(sm);
                                    System.Drawing.Bitmap bm2 = new System.Drawing.Bitmap(bm1, new System.Drawing.Size(c_size_t, c_size_t));
                                    sm.Close();
                                    bm1.Dispose();
                                    Data["画像"] = bm2;//PictureBox画像
                                }
                                catch (Exception)
                                {
                                    Data["画像"] = null; //PictureBox画像
                                }
                            }
                        }
                        Data["出品者"] = ma2.Groups[11].Value;
                        Data["キーワード"] = query_normal;
                        Data["更新時刻"] = DateTime.Now;
                        Data["終了時刻"] = DateTime.Now.AddHours(1);
                        Data["オークション"] = false;
                        Data["入札件数"] = 0;
                        //オプション文字列
                        string option_moji = "";

                        // Builds the option text from the flags in a fixed order. For example,
                        // next-day 1, tax 0, postage 1 and card 1 give "翌日配送 税込 送料別 クレカ可 ", each
                        // word ending in a space.
                        if (ma2.Groups[10].Value == "1")
                        {
                            option_moji += "翌日配送 ";
                        }

                        // Flags other than 0 or 1 add nothing. A flag that is not numeric makes
                        // int.Parse throw out of this method.
                        int zei1 = int.Parse(ma2.Groups[7].Value);
                        switch (zei1)
                        {
                            case 0:
                                option_moji += "税込 ";
                                break;
                            case 1:
                                option_moji += "税別 ";
                                break;
                        }
                        int souryou = int.Parse(ma2.Groups[8].Value);
                        switch (souryou)
                        {
                            case 0:
                                option_moji += "送料込 ";
                                break;
                            case 1:
                                option_moji += "送料別 ";
                                break;
                        }
                        int kureka = int.Parse(ma2.Groups[9].Value);
                        switch (kureka)
                        {
                            case 0:
                                option_moji += "クレカ不可 ";
                                break;
                            case 1:
                                option_moji += "クレカ可 ";
                                break;
                        }
                        Data["ヤフー_Option"] = option_moji;
                        Data["評価合計"] = 10000;
                        Data["評価"] = "";
                        // The item code is the key, so the same product found again on a later
                        // page replaces the earlier entry.
                        saidai_data[site_mei + "_" + Data["商品ID"]] = Data;
                    }
                }


                // Stops when the current page number reaches pageCount. If the tag is missing,
                // only the page cap below ends the loop.
                Match ma3 = Regex.Match(xml, "<pageCount>(.*?)</pageCount>");
                if (ma3.Success)
                {
                    #region 最大取得ページ数処理
                    if (j >= int.Parse(ma3.Groups[1].Value))
                    {
                        break;
                    }
                    #endregion
                }
                // Checked only after a page that was fetched successfully.
                if (j >= gethitsukensuu)
                {
                    break;
                }
            }
            return saidai_data;
        }

        /// <summary>
        /// YAHOOショッピングの商品情報を取得します
        /// </summary>
        public Hashtable get_Yahoo_shop(Hashtable_my Search_data)
        {
            Hashtable saidai_data = new Hashtable();
            string query_normal = (string)Search_data["キーワード"];
            string site_mei = "ヤフーショッピング";
            // Set to 2 but decremented below, so the loop ends after the first successfully
            // fetched page.
            int gethitsukensuu = 2;
            int 連続接続数 = 5;
            string minPrice = "";
            string maxPrice = "";
            string category_id = "";
            if ((string)Search_data["最高価格"] != "")
            {
                maxPrice = "&price_to=" + Search_data["最高価格"].ToString();
            }
            if ((string)Search_data["最低価格"] != "")
            {
                minPrice = "&price_from=" + Search_data["最低価格"].ToString();
            }
            if (
                (string)Search_data["ヤフーショッピング_カテゴリID"] != "" 
                && (string)Search_data["ヤフーショッピング_カテゴリID"] != null
                )
            {
                category_id = "&category_id=" + (string)Search_data["ヤフーショッピング_カテゴリID"];
            }
            gethitsukensuu--;
            string query = HttpUtility.UrlEncode(query_normal);
            int 失敗回数 = 0;
            // Tries at most four page requests. A failed request moves on to the next offset, and
            // the first successful page ends the loop.
            for (int j = 1; j < 5; j++)
            {
                string xml = "";

                try
                {
                    // Pages are 50 hits apart. Page 1 sends no offset parameter and page 2 sends
                    // "&offset=50".
                    int offset = 50 * (j - 1);
                    string s_number = "";
                    if (offset == 0)
                    {
                        s_number = "";
                    }
                    else
                    {
                        s_number = "&offset=" + offset.ToString();
                    }
                    //HTTP接続
                    HttpWebRequest req = (HttpWebRequest)WebRequest.Create(
                        "http://shopping.yahooapis.jp/ShoppingWebService/V1/itemSearch?hits=50&appid="
                        + c_yahoo_kaihatu_id
                        + "&affiliate_type=yid&affiliate_id=YOUR_YAHOO_AFFILIATE_ID"
                        + maxPrice + minPrice + category_id + s_number + "&query=" + query);

                    HttpWebResponse res = (HttpWebResponse)req.GetResponse();

                    //HttpレスポンスのStreamを取得
                    System.IO.Stream sm = res.GetResponseStream();

                    if (sm != null)
                    {
                        System.IO.StreamReader sr = new System.IO.StreamReader(sm, Encoding.UTF8);
                        xml = sr.ReadToEnd();
                        //StreamReader・Stream 閉じる

                        sm.Close();
                    }
                    res.Close();
                }
                catch (Exception)
                {
                    // A failure skips to the next page number without checking the page limit, so
                    // a failed first request leads to a try with offset 50.
                    失敗回数++;
                    if (失敗回数 >= 連続接続数)
                    {
                        break;
                    }
                    else
                    {
                        continue;
                    }
                }

                xml = xml.Replace("\n", "");                                //改行削除
                xml = xml.Replace("\r", "");                                //改行削除
                xml = xml.Replace("\t", "");                                //改行削除
                // Matched over the whole reply, one Hit element at a time. Groups: 1 name, 2 URL,
                // 3 item code, 4 small image, 5 JPY price, 6 shipping code, 7 store ID, 8
                // best-store flag. The first Code after Url is the item code and the one inside
                // Shipping is group 6.
                for (Match ma1 = Regex.Match(xml, "<Hit index=.*?>.*?<Name>(.*?)</Name>.*?<Url>(.*?)</Url>.*?<Code>(.*?)</Code>.*?<Image>.*?<Small>(.*?)</Small>.*?</Image>.*?<Price currency=\"JPY\">(.*?)</Price>.*?<Shipping>.*?<Code>(.*?)</Code>.*?</Shipping>.*?<Store>.*?<Id>(.*?)</Id>.*?<IsBestStore>(.*?)</IsBestStore>.*?</Store>.*?</Hit>"); ma1.Success; ma1 = ma1.NextMatch())
                {
                    Hashtable Data = new Hashtable();
                    Data["更新時刻"] = DateTime.Now;
                    Data["サイト"] = site_mei;
                    Data["商品ID"] = ma1.Groups[3].Value;
                    // Decodes only &amp;, &lt; and &gt; in the link. &amp; is decoded first, so a
                    // stored "&amp;lt;" becomes "<".
                    Data["商品URL"] = ma1.Groups[2].Value.Replace("&amp;", "&").Replace("&lt;", "<").Replace("&gt;", ">");
                    Data["商品名"] = ma1.Groups[1].Value;
                    Data["出品者"] = ma1.Groups[7].Value;
                    Data["オークション"] = false;
                    Data["現在価格"] = ma1.Groups[5].Value;
                    Data["ヤフー_BidOrBuy"] = ma1.Groups[5].Value;
                    Data["入札件数"] = 0;
                    Data["評価合計"] = 10000;
                    Data["評価"] = "";
                    Data["更新時刻"] = DateTime.Now;
                    Data["終了時刻"] = DateTime.Now.AddHours(1);
                    DataColumn col6 = dataSet1.Tables[0].Columns["商品ID"];
                    DataColumn col7 = dataSet1.Tables[0].Columns["キーワード"];
                    DataRow[] row1 = (from row in dataSet1.Tables[0].AsEnumerable() where (string)row[col6] == (string)Data["商品ID"] && (string)row[col7] == (string)Search_data["キーワード"] select row).ToArray();
                    if (row1.Count() >= 1 && row1[0]["画像"] != DBNull.Value)
                    {
                        Data["画像"] = row1[0]["画像"];
                    }
                    else
                    {
                        string gazou1 = ma1.Groups[4].Value;
                        if (gazou1 != "")
                        {
                            try
                            {
                                System.Net.WebClient wc = new System.Net.WebClient();
                                System.IO.Stream sm = wc.OpenRead(gazou1);
                                System.Drawing.Bitmap bm1 = new System.Drawing.Bitmap(sm);
                                System.Drawing.Bitmap bm2 = new System.Drawing.Bitmap(bm1, new System.Drawing.Size(c_size_t, c_size_t));
                                sm.Close();
                                bm1.Dispose();
                                Data["画像"] = bm2;//PictureBox画像
                            }
                            catch (Exception)
                            {
                                Data["画像"] = null; //PictureBox画像
                            }
                        }
                    }
                    Data["キーワード"] = query_normal;
                    Data["カテゴリID"] = "";
                    //オプション文字列
                    string option_moji = "";
                    // Shipping code 1 adds "送料無料 " and 2 adds "条件付送料無料 ". Any other code adds
                    // nothing. A best store then adds "ベストストア ".
                    if (ma1.Groups[6].Value == "1")
                    {
                        option_moji += "送料無料 ";
                    }
                    if (ma1.Groups[6].Value == "2")
                    {
                        option_moji += "条件付送料無料 ";
                    }
                    if (ma1.Groups[8].Value == "true")
                    {
                        option_moji += "ベストストア ";
                    }
                    Data["ヤフー_Option"] = option_moji;//誤記注意
                    saidai_data[site_mei + "_" + Data["商品ID"]] = Data;
                }
                // Reads the totals attribute from the ResultSet element. The pattern needs those
                // three attributes in this order.
                Match ma2 =
                    Regex.Match(
                    xml, 
                    "<ResultSet .*? totalResultsAvailable=\"(.*?)\" totalResultsReturned=\"(.*?)\" firstResultPosition=\"(.*?)\">");
                if(ma2.Success)
                {
                    #region 作成HIT数が0になったら処理中断
                    // No hits in total ends the search at once.
                    if (ma2.Groups[1].Value == "0")
                    {
                        break;
                    }
                    #endregion
                }
                #region 指定回数加工したら処理中断
                //------------------------------------
                if (j >= gethitsukensuu)
                {
                    // With gethitsukensuu reduced to 1, this breaks after the first page that came
                    // back.
                    break;
                }
                #endregion
            }
            return saidai_data;
        }

        /// <summary>
        /// eBayオークション情報を取得します
        /// </summary>
        public Hashtable get_eBay_oku(Hashtable_my Search_data)
        {
            // The eBay_即決のみ setting chooses auctions that also offer buy-now, rather than all
            // auctions. In both cases results are marked as auctions.
            return get_ebay(Search_data, "eBay", (bool)Search_data["eBay_即決のみ"] ? "AuctionWithBIN" : "Auction");
        }

        /// <summary>
        /// eBayストアの即決商品情報を取得します
        /// </summary>
        public Hashtable get_ebay_shop(Hashtable_my Search_data)
        {
            // Fixed-price listings. get_ebay marks these as non-auction because listing_type is
            // "FixedPrice".
            return get_ebay(Search_data, "eBayストア", "FixedPrice");
        }

        /// <summary>
        /// eBay の Finding サービスで検索します。価格はドルで送り、円にして返します
        /// </summary>
        Hashtable get_ebay(Hashtable_my Search_data, string site_mei, string listing_type)
        {
            Hashtable saidai_data = new Hashtable();
            string query_normal = (string)Search_data["キーワード"];
            int gethitsukensuu = 2;
            //--------
            string keywords = (string)Search_data["eBay_キーワード"];
            // An empty eBay keyword falls back to the result of honyaku applied to the shared
            // keyword.
            if (keywords == "")
            {
                keywords = honyaku(query_normal);
            }
            string jyogai = (string)Search_data["eBay_除外キーワード"];
            if (jyogai == "")
            {
                jyogai = (string)Search_data["除外キーワード"];
            }
            // Each word separated by a space becomes a " -word" term. Empty pieces from repeated
            // spaces are skipped. "camera" with "case  strap" gives "camera -case -strap".
            foreach (string w in jyogai.Split(' '))
            {
                if (w != "")
                {
                    keywords += " -" + w;
                }
            }
            //--------
            System.Collections.Generic.List<string[]> filter = new System.Collections.Generic.List<string[]>();
            // ListingType is always the first filter, so it gets index 0 in the numbered
            // itemFilter parameters.
            filter.Add(new string[] { "ListingType", listing_type });
            if ((string)Search_data["最高価格"] != "")
            {
                // Yen limits are converted to dollars with the jpy_to_usd rate and written with
                // two decimals in invariant culture, so the decimal point is always '.'. With a
                // rate of 0.01, a limit of 10000 yen becomes "100.00".
                filter.Add(new string[] { "MaxPrice", (int.Parse(Search_data["最高価格"].ToString()) * Settings.Instance.jpy_to_usd).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) });
            }
            if ((string)Search_data["最低価格"] != "")
            {
                filter.Add(new string[] { "MinPrice", (int.Parse(Search_data["最低価格"].ToString()) * Settings.Instance.jpy_to_usd).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) });
            }
            #region 絞り込み
            // Condition 1 means New and 2 means Used. Any other value adds no condition filter.
            if ((int)Search_data["eBay_商品の状態"] == 1)
            {
                filter.Add(new string[] { "Condition", "New" });
            }
            if ((int)Search_data["eBay_商品の状態"] == 2)
            {
                filter.Add(new string[] { "Condition", "Used" });
            }
            if ((string)Search_data["eBay_評価の下限"] != "")
            {
                filter.Add(new string[] { "FeedbackScoreMin", (string)Search_data["eBay_評価の下限"] });
            }
            if ((string)Search_data["eBay_評価の上限"] != "")
            {
                filter.Add(new string[] { "FeedbackScoreMax", (string)Search_data["eBay_評価の上限"] });
            }
            if ((bool)Search_data["eBay_チャリティ"])
            {
                filter.Add(new string[] { "CharityOnly", "true" });
            }
            if ((bool)Search_data["eBay_注目商品のみ"])
            {
                filter.Add(new string[] { "FeaturedOnly", "true" });
            }
            if ((bool)Search_data["eBay_送料無料のみ"])
            {
                filter.Add(new string[] { "FreeShippingOnly", "true" });
            }
            if ((bool)Search_data["eBay_World of Goodのみ"])
            {
                filter.Add(new string[] { "WorldOfGoodOnly", "true" });
            }
            #endregion
            string item_filter = "";
            // Numbers the filters in list order. With two filters this gives
            // itemFilter(0).name=ListingType, itemFilter(0).value=…, itemFilter(1).name=MaxPrice
            // and so on, each index used twice.
            for (int i = 0; i < filter.Count; i++)
            {
                item_filter += "&itemFilter(" + i + ").name=" + filter[i][0] + "&itemFilter(" + i + ").value=" + filter[i][1];
            }
            string categ_id = "";
            if ((string)Search_data["eBay_カテゴリID"] != "")
            {
                categ_id = "&categoryId=" + (string)Search_data["eBay_カテゴリID"];
            }
            string query = HttpUtility.UrlEncode(keywords);
            // Up to two pages of 100 entries each. get_xml never throws, so a failed request gives
            // an empty reply, which ends the loop below because no totalPages tag is found.
            for (int j = 1; j <= gethitsukensuu; j++)
            {
                string xml = get_xml(
                    "http://svcs.ebay.com/services/search/FindingService/v1?OPERATION-NAME=findItemsAdvanced&SERVICE-VERSION=1.0.0&SECURITY-APPNAME="
                    + c_ebay_kaihatu_id + "&RESPONSE-DATA-FORMAT=XML&REST-PAYLOAD&keywords=" + query + categ_id + item_filter
                    + "&paginationInput.entriesPerPage=100&paginationInput.pageNumber=" + j);
                for (Match ma1 = Regex.Match(xml, "<item>(.*?)</item>"); ma1.Success; ma1 = ma1.NextMatch())
                {
                    string item = ma1.Groups[1].Value;
                    // Groups: 1 itemId, 2 title, 3 primary category ID, 4 item URL, 5 seller, 6
                    // feedback score, 7 USD current price, 8 selling state, 9 end time. Prices in
                    // other currencies do not match.
                    Match ma2 = Regex.Match(item, "<itemId>(.*?)</itemId>.*?<title>(.*?)</title>.*?<primaryCategory>.*?<categoryId>(.*?)</categoryId>.*?<viewItemURL>(.*?)</viewItemURL>.*?<sellerUserName>(.*?)</sellerUserName>.*?<feedbackScore>(.*?)</feedbackScore>.*?<currentPrice currencyId=\"USD\">(.*?)</currentPrice>.*?<sellingState>(.*?)</sellingState>.*?<endTime>(.*?)</endTime>");
                    // Skips items the pattern misses, items not in the Active state, and items
                    // whose end time has passed. Short-circuit evaluation means the end time is
                    // parsed only for matched items.
                    if (!ma2.Success || ma2.Groups[8].Value != "Active" || DateTime.Parse(ma2.Groups[9].Value) <= DateTime.Now)
                    {
                        continue;
                    }
                    Hashtable Data = new Hashtable();
                    Data["更新時刻"] = DateTime.Now;
                    Data["サイト"] = site_mei;
                    Data["商品ID"] = ma2.Groups[1].Value;
                    Data["商品名"] = HttpUtility.HtmlDecode(ma2.Groups[2].Value);
                    Data["カテゴリID"] = ma2.Groups[3].Value;
                    Data["商品URL"] = ma2.Groups[4].Value.Replace("&amp;", "&");
                    Data["出品者"] = ma2.Groups[5].Value;
                    Data["評価"] = ma2.Groups[6].Value;
                    // Unlike the other sites, the rating total comes from the seller's feedback
                    // score. A score that is not numeric makes int.Parse throw.
                    Data["評価合計"] = int.Parse(ma2.Groups[6].Value);
                    // Prices are stored in yen through en, so they share columns with the Japanese
                    // sites.
                    Data["現在価格"] = en(ma2.Groups[7].Value);
                    Data["終了時刻"] = DateTime.Parse(ma2.Groups[9].Value);
                    // True for both auction listing types and false only for FixedPrice.
                    Data["オークション"] = listing_type != "FixedPrice";
                    Match bid = Regex.Match(item, "<bidCount>(.*?)</bidCount>");
                    // Optional tags are matched on their own so that an item lacking them still
                    // passes the main pattern. A missing bid count is stored as "0" and a missing
                    // buy-now price as "".
                    Data["入札件数"] = bid.Success ? bid.Groups[1].Value : "0";
                    Match bin = Regex.Match(item, "<buyItNowPrice currencyId=\"USD\">(.*?)</buyItNowPrice>");
                    Data["ヤフー_BidOrBuy"] = bin.Success ? en(bin.Groups[1].Value) : "";
                    Data["ヤフー_Option"] = Regex.Match(item, "<shippingType>Free</shippingType>").Success ? "送料無料 " : "";
                    DataColumn col6 = dataSet1.Tables[0].Columns["商品ID"];
                    DataColumn col7 = dataSet1.Tables[0].Columns["キーワード"];
                    DataRow[] row1 = (from row in dataSet1.Tables[0].AsEnumerable() where (string)row[col6] == (string)Data["商品ID"] && (string)row[col7] == (string)Search_data["キーワード"] select row).ToArray();
                    if (row1.Count() >= 1 && row1[0]["画像"] != DBNull.Value)
                    {
                        Data["画像"] = row1[0]["画像"];
                    }
                    else
                    {
                        Match gazou = Regex.Match(item, "<galleryURL>(.*?)</galleryURL>");
                        if (gazou.Success)
                        {
                            try
                            {
                                System.Net.WebClient wc = new System.Net.WebClient();
                                System.IO.Stream sm = wc.OpenRead(gazou.Groups[1].Value);
                                System.Drawing.Bitmap bm1 = new System.Drawing.Bitmap(sm);
                                System.Drawing.Bitmap bm2 = new System.Drawing.Bitmap(bm1, new System.Drawing.Size(c_size_t, c_size_t));
                                sm.Close();
                                bm1.Dispose();
                                Data["画像"] = bm2;
                            }
                            catch (Exception)
                            {
                                Data["画像"] = null; //PictureBox画像
                            }
                        }
                    }
                    Data["キーワード"] = query_normal;
                    saidai_data[site_mei + "_" + Data["商品ID"]] = Data;
                }
                Match ma3 = Regex.Match(xml, "<totalPages>(.*?)</totalPages>");
                // Ends when totalPages is missing or already reached. For example, totalPages 1
                // stops after page 1 even though two pages are allowed.
                if (!ma3.Success || j >= int.Parse(ma3.Groups[1].Value))
                {
                    break;
                }
            }
            return saidai_data;
        }

        /// <summary>
        /// ドルの価格を円にします
        /// </summary>
        string en(string usd)
        {
            // Parses the dollar text with '.' as the decimal point, multiplies it by usd_to_jpy
            // and rounds to a whole yen amount. With a rate of 150, "12.50" gives 1875. Math.Round
            // sends halves to the even neighbour, so 2.5 becomes 2.
            return Math.Round(double.Parse(usd, System.Globalization.CultureInfo.InvariantCulture) * Settings.Instance.usd_to_jpy).ToString();
        }
        #endregion
    }
}
