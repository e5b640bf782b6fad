/*
 * Keeps the selected search entry's per-site category fields in step with the user's choices, and
 * runs the form's startup and settings actions. Each entry in listBox1 is a Hashtable. comboBox4
 * writes a fixed category mapping into that entry, and the picker buttons write a single site's
 * category into it. After either, kategori_hyouji refreshes label15 from the same keys. At
 * startup, syokaikidou first sets the time, checks the version and loads exchange rates on a
 * worker thread. Its completion handler then starts the refresh timer and the list update. Smaller
 * helpers handle translation, the Run registry value, MD5 hex and the eBay check box.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;

namespace オークション
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The case number is comboBox4's index, so reordering the combo box items changes which
        /// mapping an entry receives. Each case from 1 to 25 writes all ten site keys. No site
        /// therefore keeps a name or ID from an earlier choice.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 means comboBox4 has no selection, and then the entry is left alone.
            if (comboBox4.SelectedIndex != -1)
            {
                // The Hashtable is changed in place through the reference listBox1 holds, so there
                // is nothing to write back afterwards.
                Hashtable item = (Hashtable)listBox1.SelectedItem;

                switch (comboBox4.SelectedIndex)
                {
                    // Case 0 leaves every key as it was and only refreshes label15 below.
                    case 0:
                        //全カテゴリ
                        //取得しない
                        break;
                    // Case 1 sets all ten keys to empty strings rather than removing them, so
                    // later reads get "" instead of null.
                    case 1:
                        //指定しない
                        item["ヤフー_カテゴリ名"] = "";
                        item["ヤフー_カテゴリID"] = "";
                        item["楽天_カテゴリ名"] = "";
                        item["楽天_カテゴリID"] = "";
                        item["ビッダーズ_カテゴリ名"] = "";
                        item["ビッダーズ_カテゴリID"] = "";
                        item["アマゾン_カテゴリID"] = "";
                        item["ヤフーショッピング_カテゴリID"] = "";
                        item["eBay_カテゴリID"] = "";
                        item["eBay_カテゴリ名"] = "";
                        break;
                    // The ヤフー and ビッダーズ IDs are short numbers and the 楽天 IDs are ten digits. The
                    // アマゾン_カテゴリID key takes a word such as Electronics rather than a number.
                    case 2:
                        //コンピュータ
                        item["ヤフー_カテゴリ名"] = "コンピュータ";
                        item["ヤフー_カテゴリID"] = "23336";
                        item["楽天_カテゴリ名"] = "パソコン・周辺機器";
                        item["楽天_カテゴリID"] = "1110000000";
                        item["ビッダーズ_カテゴリ名"] = "コンピューター";
                        item["ビッダーズ_カテゴリID"] = "7";
                        item["アマゾン_カテゴリID"] = "Electronics";
                        item["ヤフーショッピング_カテゴリID"] = "2502";
                        item["eBay_カテゴリ名"] = "Computers & Networking";
                        item["eBay_カテゴリID"] = "58058";
                        break;
                    case 3:
                        //家電、AV
                        item["ヤフー_カテゴリ名"] = "家電、AV";
                        item["ヤフー_カテゴリID"] = "23632";
                        item["楽天_カテゴリ名"] = "家電、AV";
                        item["楽天_カテゴリID"] = "1090000000";
                        item["ビッダーズ_カテゴリ名"] = "家電、AV";
                        item["ビッダーズ_カテゴリID"] = "8";
                        item["アマゾン_カテゴリID"] = "Electronics";
                        item["ヤフーショッピング_カテゴリID"] = "2505";
                        item["eBay_カテゴリ名"] = "Electronics";
                        item["eBay_カテゴリID"] = "293";
                        break;
                    case 4:
                        //音楽
                        item["ヤフー_カテゴリ名"] = "音楽";
                        item["ヤフー_カテゴリID"] = "22152";
                        item["楽天_カテゴリ名"] = "音楽";
                        item["楽天_カテゴリID"] = "1160000000";
                        item["ビッダーズ_カテゴリ名"] = "音楽";
                        item["ビッダーズ_カテゴリID"] = "213";
                        item["アマゾン_カテゴリID"] = "Music";
                        item["ヤフーショッピング_カテゴリID"] = "2516";
                        item["eBay_カテゴリ名"] = "Music";
                        item["eBay_カテゴリID"] = "11233";
                        break;
                    case 5:
                        //本、雑誌
                        item["ヤフー_カテゴリ名"] = "本、雑誌";
                        item["ヤフー_カテゴリID"] = "21600";
                        item["楽天_カテゴリ名"] = "本、雑誌";
                        item["楽天_カテゴリID"] = "1150000000";
                        item["ビッダーズ_カテゴリ名"] = "本、雑誌";
                        item["ビッダーズ_カテゴリID"] = "212";
                        item["アマゾン_カテゴリID"] = "Books";
                        item["ヤフーショッピング_カテゴリID"] = "10002";
                        item["eBay_カテゴリ名"] = "Books";
                        item["eBay_カテゴリID"] = "267";
                        break;
                    case 6:
                        //映画
                        item["ヤフー_カテゴリ名"] = "映画";
                        item["ヤフー_カテゴリID"] = "21964";
                        item["楽天_カテゴリ名"] = "映画";
                        item["楽天_カテゴリID"] = "1170000000";
                        item["ビッダーズ_カテゴリ名"] = "映画";
                        item["ビッダーズ_カテゴリID"] = "2";
                        // In this case the アマゾン and ヤフーショッピング IDs are blank, so only those two
                        // sites get no category for this choice.
                        item["アマゾン_カテゴリID"] = "";
                        item["ヤフーショッピング_カテゴリID"] = "";
                        item["eBay_カテゴリ名"] = "DVDs & Movies";
                        item["eBay_カテゴリID"] = "11232";
                        break;
                    case 7:
                        //おもちゃ｜ゲーム
                        item["ヤフー_カテゴリ名"] = "おもちゃ｜ゲーム";
                        item["ヤフー_カテゴリID"] = "25464";
                        item["楽天_カテゴリ名"] = "おもちゃ｜ゲーム";
                        item["楽天_カテゴリID"] = "1120000000";
                        item["ビッダーズ_カテゴリ名"] = "おもちゃ｜ゲーム";
                        item["ビッダーズ_カテゴリID"] = "1019";
                        item["アマゾン_カテゴリID"] = "";
                        item["ヤフーショッピング_カテゴリID"] = "2517";
                        item["eBay_カテゴリ名"] = "Video Games";
                        item["eBay_カテゴリID"] = "1249";
                        break;
                    case 8:
                        //ホビー・カルチャー
                        item["ヤフー_カテゴリ名"] = "ホビー・カルチャー";
                        item["ヤフー_カテゴリID"] = "24242";
                        // 楽天_カテゴリ名 is blank while 楽天_カテゴリID is set. label15 therefore shows an
                        // empty 楽天 name even though an ID is stored.
                        item["楽天_カテゴリ名"] = "";
                        item["楽天_カテゴリID"] = "1130000000";
                        item["ビッダーズ_カテゴリ名"] = "";
                        item["ビッダーズ_カテゴリID"] = "";
                        item["アマゾン_カテゴリID"] = "";
                        item["ヤフーショッピング_カテゴリID"] = "";
                        item["eBay_カテゴリ名"] = "";
                        item["eBay_カテゴリID"] = "";
                        break;
                    case 9:
                        //アンティーク
                        item["ヤフー_カテゴリ名"] = "アンティーク";
                        item["ヤフー_カテゴリID"] = "20000";
                        // Both 楽天 keys are blank here, while ビッダーズ and eBay keep values.
                        item["楽天_カテゴリ名"] = "";
                        item["楽天_カテゴリID"] = "";
                        item["ビッダーズ_カテゴリ名"] = "アンティーク";
                        item["ビッダーズ_カテゴリID"] = "6";
                        item["アマゾン_カテゴリID"] = "";
                        item["ヤフーショッピング_カテゴリID"] = "";
                        item["eBay_カテゴリ名"] = "Antiques";
                        item["eBay_カテゴリID"] = "20081";
                        break;
                    case 10:
                        //スポーツ・レジャー
                        item["ヤフー_カテゴリ名"] = "スポーツ・レジャー";
                        item["ヤフー_カテゴリID"] = "24698";
                        item["楽天_カテゴリ名"] = "スポーツ・アウトドア";
                        item["楽天_カテゴリID"] = "1140000000";
                        item["ビッダーズ_カテゴリ名"] = "スポーツ・アウトドア";
                        item["ビッダーズ_カテゴリID"] = "5";
                        item["アマゾン_カテゴリID"] = "";
                        item["ヤフーショッピング_カテゴリID"] = "2513";
                        item["eBay_カテゴリ名"] = "Sporting Goods";
                        item["eBay_カテゴリID"] = "382";
                        break;
                    case 11:
                        //自動車・バイク
                        item["ヤフー_カテゴリ名"] = "自動車・バイク";
                        item["ヤフー_カテゴリID"] = "26318";
                        item["楽天_カテゴリ名"] = "自動車・バイク";
                        item["楽天_カテゴリID"] = "1180000000";
                        item["ビッダーズ_カテゴリ名"] = "自動車・バイク";
                        item["ビッダーズ_カテゴリID"] = "508";
                        item["アマゾン_カテゴリID"] = "";
                        item["ヤフーショッピング_カテゴリID"] = "2514";
                        item["eBay_カテゴリ名"] = "eBay Motors";
                        item["eBay_カテゴリID"] = "6001";
                        break;
                    case 12:
                        //ファッション
                        item["ヤフー_カテゴリ名"] = "ファッション";
                        item["ヤフー_カテゴリID"] = "23000";
                        // As in case 9, both 楽天 keys are blank and the ビッダーズ and eBay keys are
                        // filled.
                        item["楽天_カテゴリ名"] = "";
                        item["楽天_カテゴリID"] = "";
                        item["ビッダーズ_カテゴリ名"] = "ファッション";
                        item["ビッダーズ_カテゴリID"] = "3";
                        item["アマゾン_カテゴリID"] = "";
                        item["ヤフーショッピング_カテゴリID"] = "";
                        item["eBay_カテゴリ名"] = "Clothing, Shoes & Accessories";
                        item["eBay_カテゴリID"] = "11450";
                        break;
                    case 13:
                        //アクセサリ-時計
                        item["ヤフー_カテゴリ名"] = "アクセサリ-時計";
                        item["ヤフー_カテゴリID"] = "23140";
                        item["楽天_カテゴリ名"] = "アクセサリ-時計";
                        item["楽天_カテゴリID"] = "1040000000";
                        item["ビッダーズ_カテゴリ名"] = "アクセサリ-時計";
                        item["ビッダーズ_カテゴリID"] = "27";
                        item["アマゾン_カテゴリID"] = "";
                        item["ヤフーショッピング_カテゴリID"] = "2496";
                        item["eBay_カテゴリ名"] = "Jewelry & Watches";
                        item["eBay_カテゴリID"] = "281";
                        break;
                    case 14:
                        //美容、香水
                        item["ヤフー_カテゴリ名"] = "美容、香水";
                        item["ヤフー_カテゴリID"] = "42177";
                        item["楽天_カテゴリ名"] = "美容、香水";
                        item["楽天_カテゴリID"] = "1070000000";
                        item["ビッダーズ_カテゴリ名"] = "美容、香水";
                        item["ビッダーズ_カテゴリID"] = "921";
                        item["アマゾン_カテゴリID"] = "";
                        item["ヤフーショッピング_カテゴリID"] = "2501";
                        item["eBay_カテゴリ名"] = "Health & Beauty";
                        item["eBay_カテゴリID"] = "26395";
                        break;
                    case 15:
                        //食品
                        item["ヤフー_カテゴリ名"] = "食品";
                        item["ヤフー_カテゴリID"] = "23976";
                        item["楽天_カテゴリ名"] = "食品";
                        item["楽天_カテゴリID"] = "1200000000";
                        item["ビッダーズ_カテゴリ名"] = "食品";
                        item["ビッダーズ_カテゴリID"] = "909";
                        item["アマゾン_カテゴリID"] = "";
                        item["ヤフーショッピング_カテゴリID"] = "2498";
                        // Only the eBay pair is blank in this case; every other site gets a value.
                        item["eBay_カテゴリ名"] = "";
                        item["eBay_カテゴリID"] = "";
                        break;
                    case 16:
                        //住まい・インテリア
                        item["ヤフー_カテゴリ名"] = "住まい・インテリア";
                        item["ヤフー_カテゴリID"] = "24198";
                        item["楽天_カテゴリ名"] = "住まい・インテリア";
                        item["楽天_カテゴリID"] = "1230000000";
                        item["ビッダーズ_カテゴリ名"] = "住まい・インテリア";
                        item["ビッダーズ_カテゴリID"] = "9";
                        // Cases 16 and 19 write the same アマゾン and eBay values, so those two
                        // choices are indistinguishable on those sites.
                        item["アマゾン_カテゴリID"] = "Kitchen";
                        item["ヤフーショッピング_カテゴリID"] = "2506";
                        item["eBay_カテゴリ名"] = "Home & Garden";
                        item["eBay_カテゴリID"] = "11700";
                        break;
                    case 17:
                        //ペット
                        item["ヤフー_カテゴリ名"] = "ペット";
                        item["ヤフー_カテゴリID"] = "2084055844";
                        item["楽天_カテゴリ名"] = "ペット";
                        item["楽天_カテゴリID"] = "1250000000";
                        item["ビッダーズ_カテゴリ名"] = "ペット";
                        item["ビッダーズ_カテゴリID"] = "931";
                        item["アマゾン_カテゴリID"] = "";
                        item["ヤフーショッピング_カテゴリID"] = "2509";
                        item["eBay_カテゴリ名"] = "Pet Supplies";
                        item["eBay_カテゴリID"] = "1281";
                        break;
                    case 18:
                        //事務用品
                        item["ヤフー_カテゴリ名"] = "事務用品";
                        item["ヤフー_カテゴリID"]="22896";
                        item["楽天_カテゴリ名"]="事務用品";
                        item["楽天_カテゴリID"]="1220000000";
                        item["ビッダーズ_カテゴリ名"]="事務用品";
                        item["ビッダーズ_カテゴリID"]="11";
                        item["アマゾン_カテゴリID"]="";
                        item["ヤフーショッピング_カテゴリID"]="2503";
                        item["eBay_カテゴリ名"]="Business & Industrial";
                        item["eBay_カテゴリID"]="12576";
                        break;
                    case 19:
                        //花・園芸・ｶﾞｰﾃﾞﾆﾝｸﾞ
                        item["ヤフー_カテゴリ名"] = "花・園芸・ｶﾞｰﾃﾞﾆﾝｸﾞ";
                        item["ヤフー_カテゴリID"] = "26086";
                        item["楽天_カテゴリ名"] = "花・園芸・ｶﾞｰﾃﾞﾆﾝｸﾞ";
                        item["楽天_カテゴリID"] = "1240000000";
                        item["ビッダーズ_カテゴリ名"] = "花・園芸・ｶﾞｰﾃﾞﾆﾝｸﾞ";
                        item["ビッダーズ_カテゴリID"] = "939";
                        item["アマゾン_カテゴリID"] = "Kitchen";
                        item["ヤフーショッピング_カテゴリID"] = "2507";
                        item["eBay_カテゴリ名"] = "Home & Garden";
                        item["eBay_カテゴリID"] = "11700";
                        break;
                    case 20:
                        //チケット、金券、宿泊予約
                        item["ヤフー_カテゴリ名"] = "チケット、金券、宿泊予約";
                        item["ヤフー_カテゴリID"] = "2084043920";
                        item["楽天_カテゴリ名"] = "チケット、金券、宿泊予約";
                        item["楽天_カテゴリID"] = "1190000000";
                        item["ビッダーズ_カテゴリ名"] = "チケット、金券、宿泊予約";
                        item["ビッダーズ_カテゴリID"] = "211";
                        item["アマゾン_カテゴリID"] = "";
                        item["ヤフーショッピング_カテゴリID"] = "";
                        item["eBay_カテゴリ名"] = "Tickets";
                        item["eBay_カテゴリID"] = "1305";
                        break;
                    case 21:
                        //ベビー用品
                        item["ヤフー_カテゴリ名"] = "ベビー用品";
                        item["ヤフー_カテゴリID"] = "24202";
                        item["楽天_カテゴリ名"] = "ベビー用品";
                        item["楽天_カテゴリID"] = "1060000000";
                        item["ビッダーズ_カテゴリ名"] = "ベビー用品";
                        item["ビッダーズ_カテゴリID"] = "10";
                        item["アマゾン_カテゴリID"] = "";
                        item["ヤフーショッピング_カテゴリID"] = "2497";
                        item["eBay_カテゴリ名"] = "Baby";
                        item["eBay_カテゴリID"] = "2984";
                        break;
                    case 22:
                        //タレントグッズ
                        item["ヤフー_カテゴリ名"] = "タレントグッズ";
                        item["ヤフー_カテゴリID"] = "2084032594";
                        item["楽天_カテゴリ名"] = "タレントグッズ";
                        item["楽天_カテゴリID"] = "1510000001";
                        item["ビッダーズ_カテゴリ名"] = "タレントグッズ";
                        item["ビッダーズ_カテゴリID"] = "1";
                        item["アマゾン_カテゴリID"] = "";
                        item["ヤフーショッピング_カテゴリID"] = "";
                        // Cases 22 and 23 share the same eBay name and ID and differ on the other
                        // sites.
                        item["eBay_カテゴリ名"] = "Collectibles";
                        item["eBay_カテゴリID"] = "1";
                        break;
                    case 23:
                        //コミック、アニメグッズ
                        item["ヤフー_カテゴリ名"] = "コミック、アニメグッズ";
                        item["ヤフー_カテゴリID"] = "20060";
                        item["楽天_カテゴリ名"] = "コミック、アニメグッズ";
                        item["楽天_カテゴリID"] = "1520000001";
                        item["ビッダーズ_カテゴリ名"] = "コミック、アニメグッズ";
                        item["ビッダーズ_カテゴリID"] = "114";
                        item["アマゾン_カテゴリID"] = "";
                        item["ヤフーショッピング_カテゴリID"] = "";
                        item["eBay_カテゴリ名"] = "Collectibles";
                        item["eBay_カテゴリID"] = "1";
                        break;
                    case 24:
                        //不動産
                        item["ヤフー_カテゴリ名"] = "不動産";
                        // Cases 24 and 25 set only the two ヤフー keys and blank the other eight.
                        item["ヤフー_カテゴリID"] = "2084060731";
                        item["楽天_カテゴリ名"] = "";
                        item["楽天_カテゴリID"] = "";
                        item["ビッダーズ_カテゴリ名"] = "";
                        item["ビッダーズ_カテゴリID"] = "";
                        item["アマゾン_カテゴリID"] = "";
                        item["ヤフーショッピング_カテゴリID"] = "";
                        item["eBay_カテゴリ名"] = "";
                        item["eBay_カテゴリID"] = "";
                        break;
                    case 25:
                        // Case 25 has no label comment; its ヤフー name is チャリティー.
                        item["ヤフー_カテゴリ名"] = "チャリティー";
                        item["ヤフー_カテゴリID"] = "2084217893";
                        item["楽天_カテゴリ名"] = "";
                        item["楽天_カテゴリID"] = "";
                        item["ビッダーズ_カテゴリ名"] = "";
                        item["ビッダーズ_カテゴリID"] = "";
                        item["アマゾン_カテゴリID"] = "";
                        item["ヤフーショッピング_カテゴリID"] = "";
                        item["eBay_カテゴリ名"] = "";
                        item["eBay_カテゴリID"] = "";
                        break;
                }
                // This runs after every case, including 0, so label15 always matches the entry's
                // current names.
                kategori_hyouji();
            }
        }

        private void button29_Click(object sender, EventArgs e)
        {
            // The three picker buttons differ only in the site key and start page passed. The key
            // must equal the Hashtable key prefix, so "ヤフー" fills ヤフー_カテゴリ名 and ヤフー_カテゴリID.
            kategori_sentaku("ヤフー", "http://list.auctions.yahoo.co.jp/jp/0-all.html");
        }

        private void button30_Click(object sender, EventArgs e)
        {
            kategori_sentaku("楽天", "http://auction.rakuten.co.jp/genre/");
        }

        private void button31_Click(object sender, EventArgs e)
        {
            kategori_sentaku("ビッダーズ", "http://www.bidders.co.jp/categ/");
        }

        /// <summary>
        /// Opens B1 on the site's category pages and stores the category it gives in the selected
        /// entry. Closing B1 without taking a category leaves the entry as it was.
        /// </summary>
        private void kategori_sentaku(string site, string url)
        {
            // Nothing is opened when listBox1 has no selection, so there is no entry to write
            // into.
            Hashtable item = (Hashtable)listBox1.SelectedItem;
            if (item == null)
            {
                return;
            }
            // The site, page and message are all set on the new instance before ShowDialog, and
            // g_kategori_id is read only after ShowDialog returns.
            B1 b1 = new B1();
            b1.set_site(site);
            b1.set_url(url);
            b1.set_message(site + " のカテゴリのページを開いて「このページのカテゴリを取得する」を押してください");
            b1.ShowDialog();
            if (b1.g_kategori_id != null)
            {
                // The keys are built from the site argument. For example, site "ビッダーズ" writes
                // ビッダーズ_カテゴリ名 and ビッダーズ_カテゴリID, and no other site's keys are touched.
                item[site + "_カテゴリ名"] = b1.g_kategori;
                item[site + "_カテゴリID"] = b1.g_kategori_id;
                // The list is saved before the label refresh; both read the values already written
                // into the Hashtable.
                search_list_hozon();
                kategori_hyouji();
            }
            // Dispose runs on both paths, after any fields have been read.
            b1.Dispose();
        }

        /// <summary>
        /// Shows the selected entry's category on each auction site.
        /// </summary>
        private void kategori_hyouji()
        {
            Hashtable item = (Hashtable)listBox1.SelectedItem;
            // With no selection the label keeps whatever text it had.
            if (item == null)
            {
                return;
            }
            // Only the three auction keys appear in label15; the アマゾン, ヤフーショッピング and eBay values
            // are not shown. A key missing from the Hashtable reads as null, which the
            // concatenation turns into nothing.
            label15.Text = "カテゴリ  ヤフー: " + item["ヤフー_カテゴリ名"] + "  楽天: " + item["楽天_カテゴリ名"] + "  ビッダーズ: " + item["ビッダーズ_カテゴリ名"];
        }

        private void button14_Click(object sender, EventArgs e)
        {
            // The dialog is modal, and its syouhin_id and site fields are read only after it
            // closes.
            urlkaratuika frm_kara = new urlkaratuika();
            frm_kara.ShowDialog();
            // An empty product ID or empty site adds no row and makes no fetch.
            if (frm_kara.syouhin_id != "" && frm_kara.site != "")
            {
                //商品取得
                Hashtable markItem = Get_Mark_item(frm_kara.syouhin_id, frm_kara.site);

                //行追加
                DataRow newRow = dataSet2.Tables[0].NewRow();
                // The new row takes its ID and site from the dialog, and its URL, name, price,
                // bids and end time from the Hashtable that Get_Mark_item returns.
                newRow["商品ID"] = frm_kara.syouhin_id;
                newRow["サイト"] = frm_kara.site;
                newRow["出品者"] = null;
                newRow["商品URL"] = markItem["商品URL"];
                // kounyuu_f and ブラウザ start false for every row added this way.
                newRow["kounyuu_f"] = false;
                newRow["商品名"] = markItem["商品名"];
                newRow["現在価格"] = markItem["現在価格"];
                newRow["入札"] = markItem["入札"];
                newRow["終了時刻"] = markItem["終了時刻"];
                newRow["ブラウザ"] = false;
                // Parse throws if the end time is not text in a date form, and nothing in this
                // method catches it. In that case the row is never added.
                // The cast drops the fractional seconds. With 59.7 seconds left this stores 59,
                // and with an end time 90 seconds ago it gives -90, which is stored as 0 below.
                int intTime = (int)(DateTime.Parse(markItem["終了時刻"].ToString()) - DateTime.Now).TotalSeconds;
                // Clamping keeps 残り時間 at zero or above for items that have already ended.
                if (0 > intTime)
                {
                    newRow["残り時間"] = 0;
                }
                else
                {
                    newRow["残り時間"] = intTime;
                }
                dataSet2.Tables[0].Rows.Add(newRow);
            }
            // Dispose runs whether or not a row was added.
            frm_kara.Dispose();
        }


        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void button15_Click_1(object sender, EventArgs e)
        {
            // An empty box puts the default c_def_rakuten_kaihatu_id back in memory, but stores an
            // empty string in Settings rather than the default itself.
            if (textBox20.Text == "")
            {
                this.c_rakuten_kaihatu_id = c_def_rakuten_kaihatu_id;
                Settings.Instance.kaihatu_rakuten_id = "";
            }
            else
            {
                // The same text goes into the field used at run time and into Settings.
                this.c_rakuten_kaihatu_id = textBox20.Text;
                Settings.Instance.kaihatu_rakuten_id = textBox20.Text;
            }
            // The message appears on both paths, after both values are set.
            MessageBox.Show("設定が完了しました");
        }

        private void button16_Click_1(object sender, EventArgs e)
        {
            // Process.Start with a web address hands it to the system's default handler, normally
            // the browser.
            System.Diagnostics.Process.Start("https://webservice.rakuten.co.jp/account_developer_id/");
        }

        private void button17_Click(object sender, EventArgs e)
        {

        }

        private void button17_Click_1(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://selrolin.example/software/selrolinnosusume/");
        }

        private void label37_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://selrolin.example/");
        }

        private void label34_Click(object sender, EventArgs e)
        {
            // A mailto address opens the default mail program with the subject already filled in.
            System.Diagnostics.Process.Start("mailto:info@selrolin.example?subject=奥方のススメについての問い合わせ");
        }

        /// <summary>
        /// This runs on the syokaikidou worker thread, so its network calls do not block the form.
        /// The steps run one after another, and an exception in any of them skips the steps after
        /// it.
        /// </summary>
        private void syokaikidou_DoWork(object sender, DoWorkEventArgs e)
        {
            NTP_TIME_SET();

            // Sleep pauses only this worker thread, delaying the version request by about a second
            // after the time adjustment.
            Thread.Sleep(1000);
            ver_check();

            get_kawase_souba();
        }

        /// <summary>
        /// Asks the maker's site for the newest version and tells the user when it is newer than
        /// this one. A failed request says nothing.
        /// </summary>
        public void ver_check()
        {
            string html = get_xml("http://auction-helper.example/version.txt");

            // ProductVersion may carry a suffix such as "+build"; only its numbers are compared.
            Match saisin = Regex.Match(html, "([0-9]+(\\.[0-9]+)+)");
            Match jibun = Regex.Match(Application.ProductVersion, "([0-9]+(\\.[0-9]+)+)");
            // Version compares each number part as an integer. For site "1.2.10" against own
            // "1.2.9", the third parts are 10 and 9, so the notice is shown, although text order
            // would rank them the other way. The site's text yields its first dotted number, and a
            // lone "2" with no dot gives no match and no message.
            if (saisin.Success && jibun.Success && new Version(saisin.Groups[1].Value) > new Version(jibun.Groups[1].Value))
            {
                MessageBox.Show("新しいバージョン " + saisin.Groups[1].Value + " が公開されています", "バージョンチェック");
            }
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, which is the UI thread in a
        /// Windows Forms app, so the controls can be changed directly here.
        /// </summary>
        private void syokaikidou_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            log_add("バージョンの取得と、時刻の調整を完了");

            log_add("マーク中の商品の巡回を開始");
            // The mark refresh timer starts only now, once the time adjustment has finished.
            this.Mark_Timer_rihuressyu.Enabled = true;

            if (listBox1.Items.Count > 0)
            {
                log_add("全リストの更新開始");
                // RunWorkerAsync throws InvalidOperationException while the worker is still
                // running, so a busy worker is left as it is.
                if (!backgroundWorker1.IsBusy)
                {
                    backgroundWorker1.RunWorkerAsync();
                }

                // button8 is enabled only when there is at least one list entry.
                button8.Enabled = true;
            }

            // syokai is cleared whether or not the list update was started.
            this.syokai = false;

            // When end_f is true, the form closes here, after the timer start and flag clearing
            // above.
            if (end_f)
            {
                Close();
            }
        }

        private void checkBox13_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBox14_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void tabPage10_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fetches two rates in the same way, yen to dollar and dollar to yen. Each request has its
        /// own catch-all, so a failure leaves html empty, the pattern fails, and that direction
        /// falls back to its d_ default field.
        /// </summary>
        public void get_kawase_souba()
        {
            string html = "";
            try
            {
                WebRequest req = WebRequest.Create("http://xurrency.com/api/jpy/usd/1");
                WebResponse wr = req.GetResponse();
                Stream f = wr.GetResponseStream();
                if (f != null)
                {
                    StreamReader sr = new StreamReader(f, System.Text.Encoding.UTF8);
                    html = sr.ReadToEnd();
                    f.Close();
                }
                wr.Close();
            }
            catch
            {
            }

            // Removing newlines, returns and tabs lets a body laid out over several lines match
            // the single-line pattern, as long as no spaces sit between its tokens.
            html = html.Replace("\n", "");
            html = html.Replace("\r", "");
            html = html.Replace("\t", "");

            // Captures the digits and dots after "value":. For a body starting
            // {"result":{"value":0.5, the capture is 0.5, which is what gets stored.
            Match ma = Regex.Match(html, "{\"result\":{\"value\":([.0-9]+),");
            if (ma.Success)
            {
                Settings.Instance.jpy_to_usd = double.Parse(ma.Groups[1].Value);
            }
            else
            {
                Settings.Instance.jpy_to_usd = this.d_jpy_to_usd;
            }

            // Clearing html first means a failed second request cannot re-read the first body and
            // store the yen rate as the dollar rate.
            html = "";

            try
            {
                WebRequest req = WebRequest.Create("http://xurrency.com/api/usd/jpy/1");
                WebResponse wr = req.GetResponse();
                Stream f = wr.GetResponseStream();
                if (f != null)
                {
                    StreamReader sr = new StreamReader(f, System.Text.Encoding.UTF8);
                    html = sr.ReadToEnd();
                    f.Close();
                }
                wr.Close();
            }
            catch
            {
            }

            html = html.Replace("\n", "");
            html = html.Replace("\r", "");
            html = html.Replace("\t", "");

            Match ma2 = Regex.Match(html, "{\"result\":{\"value\":([.0-9]+),");
            if (ma2.Success)
            {
                Settings.Instance.usd_to_jpy = double.Parse(ma2.Groups[1].Value);
            }
            else
            {
                Settings.Instance.usd_to_jpy = this.d_usd_to_jpy;
            }
        }

        public string honyaku(string moto_moji)
        {
            string moji_retu = "";
            // Text made only of ASCII letters, digits, spaces and the listed punctuation is
            // returned unchanged with no request. An empty string also matches, because the
            // pattern allows zero characters. For example, "abc 123" comes back as is, while
            // anything with kana or kanji is sent to be translated.
            if (Regex.Match(moto_moji, "^([a-zA-Z0-9\\,\\.\\/\\;\\:\\]\\@\\-\\^\\\\\\ ]*)$").Success == false)
            {
                string html = "";
                try
                {
                    // UrlEncode turns spaces and non-ASCII characters into escapes, so the text
                    // fits in the query string.
                    string text = System.Web.HttpUtility.UrlEncode(moto_moji);
                    // The source side of langpair is left empty and the target is en, so the
                    // service picks the source language itself.
                    WebRequest request = WebRequest.Create("http://ajax.googleapis.com/ajax/services/language/translate?v=1.0&q=" + text + "&langpair=|en");
                    WebResponse response = request.GetResponse();
                    Stream stream = response.GetResponseStream();
                    if (stream != null)
                    {
                        StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8);
                        html = sr.ReadToEnd();
                        stream.Close();
                    }
                    response.Close();
                }
                catch
                {
                }

                html = html.Replace("\n", "");
                html = html.Replace("\r", "");
                html = html.Replace("\t", "");

                // The lazy group stops at the first "," that is followed by
                // detectedSourceLanguage. The captured text is returned as it appears in the
                // response body.
                Match ma = Regex.Match(html, "\"translatedText\":\"(.*?)\",\"detectedSourceLanguage\":\"");
                if (ma.Success)
                {
                    moji_retu = ma.Groups[1].Value;
                }
                else
                {
                    // Any failure, including a network error swallowed above, yields an empty
                    // string rather than the original text.
                    moji_retu = "";
                }
            }
            else
            {
                moji_retu = moto_moji;
            }

            return moji_retu;
        }

        public void reg_startup_add()
        {
            // CreateSubKey opens the key, or makes it where it is not there yet (Mono's registry).
            RegistryKey key = Registry.CurrentUser.CreateSubKey
                ("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
            // The value is named selrolinnosusume and holds the full path of the running
            // executable. Calling this again overwrites the same value rather than adding a second
            // one.
            key.SetValue("selrolinnosusume", Application.ExecutablePath);
            key.Close();
        }

        public void reg_startup_del()
        {
            // CreateSubKey opens the key, or makes it where it is not there yet (Mono's registry).
            RegistryKey key = Registry.CurrentUser.CreateSubKey
                ("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
            // Passing false means no exception when the value is absent, so removing twice is
            // harmless.
            key.DeleteValue("selrolinnosusume", false);
            key.Close();
        }


        private void button4_Click_2(object sender, EventArgs e)
        {
            user_syuppin frmUser_s = new user_syuppin();
            // moto is set before ShowDialog, so the dialog has this form's reference while it is
            // open.
            frmUser_s.moto = this;
            frmUser_s.ShowDialog();
            // Dispose follows ShowDialog, so the dialog is released only after the user closes it.
            frmUser_s.Dispose();
        }

        public string MD5_hash(string input)
        {
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            // The bytes come from Encoding.Default, so the same text gives the same hash only
            // under the same system code page.
            byte[] hash = md5.ComputeHash(System.Text.Encoding.Default.GetBytes(input));

            StringBuilder strBuilder = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                // "x2" writes each byte as two lower-case hex digits with a leading zero. Byte 10
                // becomes "0a", and the 16-byte MD5 result becomes 32 characters.
                strBuilder.Append(hash[i].ToString("x2"));
            }

            return strBuilder.ToString();
        }

        private void checkBox15_CheckedChanged(object sender, EventArgs e)
        {
            // The handler does nothing while checkBox15 is disabled, so changing Checked in code
            // while the box is disabled does not touch the entry or the table.
            if (checkBox15.Enabled)
            {
                if (listBox1.SelectedIndex != -1)
                {
                    Hashtable item = (Hashtable)listBox1.SelectedItem;

                    // The flag is written straight into the selected entry's Hashtable as a bool.
                    item["eBay"] = checkBox15.Checked;

                    // Unchecking also removes this keyword's eBay rows from the first table of
                    // dataSet1; checking adds nothing there.
                    if (checkBox15.Checked == false)
                    {
                        var keyword = (string)item["キーワード"];
                        var saito = "eBay";

                        var col1 = dataSet1.Tables[0].Columns["キーワード"];
                        var col2 = dataSet1.Tables[0].Columns["サイト"];
                        // ToArray takes a fixed list before any Delete, so removing rows cannot
                        // disturb the query while it is running.
                        DataRow[] rows = dataSet1.Tables[0].AsEnumerable().Where(row => (string)row[col1] == keyword && (string)row[col2] == saito).ToArray();

                        for (int i = 0; i < rows.Count(); i++)
                        {
                            // Delete removes rows that were added since the last AcceptChanges
                            // outright. Other rows are only marked Deleted until changes are
                            // accepted.
                            rows[i].Delete();
                        }
                    }
                }
            }
        }
    }

}
