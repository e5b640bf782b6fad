/*
 * Looks up a seller's feedback on one of three auction sites by downloading that site's rating
 * page and pulling counts and comment entries out of the HTML with regular expressions. A
 * background worker runs this lookup in bulk and writes the results back into the saved seller
 * list and the grid's data table. get_syuppinsya_hyouka returns a four-slot string array, and
 * syuppinsya_kousin_DoWork copies it into each settings array and into every matching row of
 * dataSet1. The remaining handlers copy login fields and switches into Settings.Instance as they
 * change, prune or clear dataSet2, and set the system clock from a network time query.
 */
using System;
using System.Windows.Forms;

using System.Diagnostics;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;

namespace オークション
{
	public partial class Form1 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Returns four strings: [0] a display text "good - bad = total", [1] the total alone, [2]
        /// the collected feedback entries, [3] the seller id that was used. site picks the branch,
        /// and any other value falls straight through to the fallback at the end.
        /// </summary>
        public string[] get_syuppinsya_hyouka(String site,String syuppinsya_id,ref String syutoku_URL,String sonota) {
            string yusho_hyouka = "";
            string teihyouka = "";
            string sogo_hyouka = "";
            // Slots start as null, which the final check treats the same as an empty display text.
            string[] ret = new string[4];
            if (site == "ヤフー") {
                try {
                    Trace.WriteLine("http://auctions.yahoo.co.jp/jp/show/rating?userID=" + syuppinsya_id + "&filter=-1");
                    WebRequest req = WebRequest.Create("http://auctions.yahoo.co.jp/jp/show/rating?userID=" + syuppinsya_id + "&filter=-1");

                    // サーバーからの応答を受信するためのWebResponseを取得
                    WebResponse res = req.GetResponse();

                    // 応答データを受信するためのStreamを取得
                    Stream st = res.GetResponseStream();

                    // 応答データを受信するStreamReaderを作成
                    if (st != null) {
                        // This rating page is decoded as EUC-JP. A wrong encoding would garble the
                        // Japanese markers the patterns below look for, so nothing would match.
                        StreamReader sr3 = new StreamReader(st, System.Text.Encoding.GetEncoding("euc-jp"));

                        // 末尾まで（ファイルの終わりまで）全て読み込む
                        string kijiText = sr3.ReadToEnd();

                        st.Close();

                        // Without RegexOptions.Singleline, "." does not match a newline, so line
                        // breaks and tabs are removed first to let each pattern span the whole
                        // page.
                        kijiText = kijiText.Replace("\n", "");
                        kijiText = kijiText.Replace("\r", "");
                        kijiText = kijiText.Replace("\t", "");
                        // After the marker, the first FONT cell holds the good count and the
                        // second holds the bad count.
                        Match match2 = Regex.Match(kijiText, "<SMALL>非常に良い・良い</SMALL>.*?<TD NOWRAP><FONT.*?>(.*?)</FONT>.*?<TD NOWRAP><FONT.*?>(.*?)</FONT>");

                        if (match2.Success) {
                            yusho_hyouka = match2.Groups[1].Value.Replace(",", "");
                            teihyouka = match2.Groups[2].Value.Replace(",", "");
                            // Thousands separators are already stripped, so "1,234" and "5" give
                            // 1234 - 5 = 1229, and ret[0] becomes "1234 - 5 = 1229". A non-numeric
                            // capture throws here and ends the branch through the catch, leaving
                            // ret[0] null.
                            sogo_hyouka = (int.Parse(yusho_hyouka) - int.Parse(teihyouka)).ToString();
                            ret[0] = yusho_hyouka + " - " + teihyouka + " = " + sogo_hyouka;
                            ret[1] = sogo_hyouka;
                            ret[3] = syuppinsya_id;
                        }

                        // 開始位置
                        match2 = Regex.Match(kijiText, "<!--RATING INFO-->(.*?)<tr><td colspan=\"3\"><IMG SRC=\"http://i.yimg.jp/images/clear.gif\" WIDTH=\"1\" HEIGHT=\"1\"></td></tr>");
                        // Reset before appending so the entries below build up from an empty
                        // string rather than from null.
                        ret[2] = "";
                        // Each block between the RATING INFO marker and the spacer row is one
                        // feedback entry, and NextMatch walks them in page order.
                        while (match2.Success) {
                            // The three patterns below are tried in turn, and once one matches,
                            // the flag makes the remaining ones skip that entry.
                            bool now_stop_flag;             //制御変数
                            now_stop_flag = false;          //制御変数

                            if (now_stop_flag == false) {
                                string comment_text = match2.Groups[1].Value;

                                // 行全体
                                Match match2_row = Regex.Match(comment_text, "<b>評価：</b>.*?<b>(.*?)</b>.*?<small><b>評価者：</b>.*?<A href=.*?>(.*?)</A>.*?<A HREF=.*?>(.*?)</A>.*?</small>.*?<!--COMMENT-->.*?<table.*?>(.*?)</table>");
                                if (match2_row.Success) {
                                    String textMessage = match2_row.Groups[4].Value;
                                    // Removes every tag so only the comment text remains.
                                    textMessage = System.Text.RegularExpressions.Regex.Replace(textMessage, "<([^>]|\n)*>", "");
                                    // Puts a reply on its own line after the comment.
                                    textMessage = textMessage.Replace("返答：", "\r返答：");
                                    textMessage = textMessage.Replace("&nbsp;", "");
                                    // Each entry becomes one line ending in "\n": a tab-separated
                                    // prefix, then "name(text):rating", a carriage return, and the
                                    // comment text.
                                    ret[2] += match2_row.Groups[2].Value + "\t" + match2_row.Groups[2].Value + "(" + match2_row.Groups[3].Value + "):" + match2_row.Groups[1].Value + "\r" + textMessage + "\n";
                                    now_stop_flag = true;
                                }
                            }

                            if (now_stop_flag == false) {
                                // 行全体
                                Match match2_row = Regex.Match(match2.Groups[1].Value, "<b>評価：</b>.*?<b>(.*?)</b>.*?<small><b>評価者：</b>.*?<A href=.*?>(.*?)</A>.*?<A HREF=.*?>(.*?)</A>.*?</small>.*?<!--NOT DISPLAY COMMENT-->.*?<small>(.*?)</small>");
                                if (match2_row.Success) {
                                    String textMessage = match2_row.Groups[4].Value;
                                    textMessage = System.Text.RegularExpressions.Regex.Replace(textMessage, "<([^>]|\n)*>", "");
                                    textMessage = textMessage.Replace("返答：", "\r返答：");
                                    textMessage = textMessage.Replace("&nbsp;", "");
                                    ret[2] += match2_row.Groups[2].Value + "\t" + match2_row.Groups[2].Value + "(" + match2_row.Groups[3].Value + "):" + match2_row.Groups[1].Value + "\r" + textMessage + "\n";
                                    now_stop_flag = true;
                                }
                            }

                            if (now_stop_flag == false) {
                                // 行全体
                                Match match2_row = Regex.Match(match2.Groups[1].Value, "<b>評価：</b>.*?<b>(.*?)</b>.*?<small><b>評価者：</b>.*?auction_master.*?</small>.*?<!--COMMENT-->.*?<table.*?>(.*?)</table>");
                                if (match2_row.Success) {
                                    String textMessage = match2_row.Groups[2].Value;
                                    textMessage = System.Text.RegularExpressions.Regex.Replace(textMessage, "<([^>]|\n)*>", "");
                                    textMessage = textMessage.Replace("返答：", "\r返答：");
                                    textMessage = textMessage.Replace("&nbsp;", "");
                                    // The id column is left empty, and the line starts with the
                                    // tab.
                                    ret[2] += "\tauction_master:" + match2_row.Groups[1].Value + "\r" + textMessage + "\n";
                                    now_stop_flag = true;
                                }
                            }
                            match2 = match2.NextMatch();
                        }
                    }
                    res.Close();
                }
                catch (Exception) {
                }
            }
            else if (site == "楽天") {
                // Only these two seller kinds are looked up; any other value leaves ret empty, so
                // the fallback fills it.
                if (sonota == "個人" || sonota == "楽オク事業者") {
                    String id_val = "";
                    Match match2_url = Regex.Match(syutoku_URL, @"^(http:\/\/)");
                    if (match2_url.Success) {
                        try {
                            // リクエスト先のURI
                            WebRequest req = WebRequest.Create(syutoku_URL);

                            // サーバーからの応答を受信するためのWebResponseを取得
                            WebResponse res = req.GetResponse();

                            // 応答データを受信するためのStreamを取得
                            Stream st = res.GetResponseStream();

                            // 応答データを受信するStreamReaderを作成
                            if (st != null) {
                                // Unlike the rating page further down, this item page is decoded
                                // as UTF-8.
                                StreamReader sr3 = new StreamReader(st, System.Text.Encoding.UTF8);

                                // 末尾まで（ファイルの終わりまで）全て読み込む
                                string kijiText = sr3.ReadToEnd();

                                st.Close();

                                kijiText = kijiText.Replace("\n", "");
                                kijiText = kijiText.Replace("\r", "");
                                kijiText = kijiText.Replace("\t", "");

                                //html読解
                                Match match2 = Regex.Match(kijiText, "<div class=\"mainInformation author\">.*? : <a href=\".*?\\?uno\\=(.*?)\">.*?</a><img");
                                if (match2.Success) {
                                    id_val = match2.Groups[1].Value;
                                    // Overwrites the caller's variable with the number. DoWork
                                    // passes tmp[3], so the stored value becomes the number, and
                                    // later runs take the branch at the else without fetching the
                                    // page again.
                                    syutoku_URL = id_val;
                                }
                            }
                            res.Close();
                        }
                        catch (Exception) {
                        }
                    }
                    else {
                        id_val = syutoku_URL;
                    }
                    // An empty id here means the page could not be read or had no author link, so
                    // no rating request is made and the fallback applies.
                    if (id_val != "") {
                        ret[3] = id_val;
                        try {
                            // リクエスト先のURI
                            WebRequest req = WebRequest.Create("http://rating.auction.rakuten.co.jp/rms/mya/as/passive?uno=" + id_val + "&esk=3&etk=6");

                            // サーバーからの応答を受信するためのWebResponseを取得
                            WebResponse res = req.GetResponse();

                            // 応答データを受信するためのStreamを取得
                            Stream st = res.GetResponseStream();

                            // 応答データを受信するStreamReaderを作成
                            if (st != null) {
                                StreamReader sr3 = new StreamReader(st, System.Text.Encoding.GetEncoding("euc-jp"));

                                // 末尾まで（ファイルの終わりまで）全て読み込む
                                string kijiText = sr3.ReadToEnd();
                                st.Close();
                                kijiText = kijiText.Replace("\n", "");
                                kijiText = kijiText.Replace("\r", "");
                                kijiText = kijiText.Replace("\t", "");
                                // The two bold numbers after the good-rating icon are read as the
                                // good and bad counts.
                                Match match2 = Regex.Match(kijiText, "<td><img src=\"https://image.auction.rakuten.co.jp/acom/pc/img/my/usr/yoi_38.gif\".*?>.*?<b>([0-9,]+)</b>.*?<b>([0-9,]+)</b>");

                                if (match2.Success) {
                                    yusho_hyouka = match2.Groups[1].Value.Replace(",", "");
                                    teihyouka = match2.Groups[2].Value.Replace(",", "");
                                    sogo_hyouka = (int.Parse(yusho_hyouka) - int.Parse(teihyouka)).ToString();
                                    ret[0] = yusho_hyouka + " - " + teihyouka + " = " + sogo_hyouka;
                                    ret[1] = sogo_hyouka;
                                }
                                // Spaces are removed only after the counts are read, which is why
                                // the entry pattern below is written without any spaces, e.g.
                                // "tablewidth".
                                kijiText = kijiText.Replace(" ", "");

                                // 開始位置
                                match2 = Regex.Match(kijiText, "<tablewidth=\"570\"border=\"0\"cellpadding=\"0\"cellspacing=\"0\">.*?<font><b>(.*?)</b></font></td><td><fontsize=\"-1\"><ahref=.*?>(.*?)</a>.*?<ahref=.*?uno=(.*?)\">(.*?)</a>.*?<b>商品名：</b>.*?<fontsize=\"-1\">(.*?)</font>.*?<b>評価コメント：</b>(.*?)<imgsrc=\"");
                                ret[2] = "";
                                while (match2.Success) {
                                    String textMessage = match2.Groups[6].Value;
                                    textMessage = System.Text.RegularExpressions.Regex.Replace(textMessage, "<([^>]|\n)*>", "");
                                    textMessage = textMessage.Replace("返答コメント：", "\r返答コメント：");
                                    textMessage = textMessage.Replace("&nbsp;", "");
                                    // Same line layout as the first branch, with the rater's uno
                                    // as the tab-separated prefix.
                                    ret[2] += match2.Groups[3].Value + "\t" + match2.Groups[2].Value + "(" + match2.Groups[4].Value + "): " + match2.Groups[1].Value + "\r" + textMessage + "\n";
                                    match2 = match2.NextMatch();
                                }
                            }
                            res.Close();
                        }
                        catch (Exception) {
                        }
                    }
                }
            }
            else if (site == "ビッダーズ") {
                // This branch gathers counts only; ret[2] is set to empty and no entries are read.
                try {
                    // リクエスト先のURI
                    WebRequest req = WebRequest.Create("http://www.bidders.co.jp/eval/user/" + syuppinsya_id);

                    // サーバーからの応答を受信するためのWebResponseを取得
                    WebResponse res = req.GetResponse();

                    // 応答データを受信するためのStreamを取得
                    Stream st = res.GetResponseStream();

                    // 応答データを受信するStreamReaderを作成
                    if (st != null) {
                        StreamReader sr3 = new StreamReader(st, System.Text.Encoding.UTF8);

                        // 末尾まで（ファイルの終わりまで）全て読み込む
                        string kijiText = sr3.ReadToEnd();

                        st.Close();
                        kijiText = kijiText.Replace("\n", "");
                        kijiText = kijiText.Replace("\r", "");
                        kijiText = kijiText.Replace("\t", "");
                        Match match2 = Regex.Match(kijiText, "<td width=\"100%\" colspan=\"2\" class=\"text12\">.*?<td align=\"center\"><b>([0-9,]+)</b></td>.*?<td align=\"center\"><b>([0-9,]+)</b></td>");

                        if (match2.Success) {
                            yusho_hyouka = match2.Groups[1].Value.Replace(",", "");
                            teihyouka = match2.Groups[2].Value.Replace(",", "");
                            sogo_hyouka = (int.Parse(yusho_hyouka) - int.Parse(teihyouka)).ToString();
                            ret[0] = yusho_hyouka + " - " + teihyouka + " = " + sogo_hyouka;
                            ret[1] = sogo_hyouka;
                            ret[2] = "";
                            ret[3] = syuppinsya_id;
                        }
                    }
                    res.Close();
                }
                catch (Exception) {
                }
            }
            // Used when no count pattern matched or the request failed. This also discards any
            // entries gathered in ret[2], and the total becomes "0" so it can still be parsed as
            // an int.
            if (ret[0] == "" || ret[0] == null) {
                ret[0] = "取得不能";
                ret[1] = "0";
                ret[2] = "";
                ret[3] = "";
            }
            return ret;
        }

        /// <summary>
        /// Asks the NTP host for the current time and sets the system date and time from it.
        /// </summary>
        public void NTP_TIME_SET() {
            NtpClient cli = new NtpClient("ntp.nict.jp");
            DateTime ret = new DateTime();
            // ret starts as the default DateTime and is passed by reference for the client to fill
            // in.
            cli.GetCurrentTime(ref ret);//NICTに問い合わせて、時刻をもらう

            string str = ret.ToString();
            // The default value renders this way under a year/month/day culture format, so the
            // clock is left alone when ret still holds that default.
            if (str != "0001/01/01 0:00:00") {
                // The VB DateAndTime setters change the system clock: time of day first, then the
                // date.
                DateAndTime.TimeOfDay = ret;
                DateAndTime.Today = ret;
            }
            return;
        }

        private void button4_Click(object sender, EventArgs e)
		{
        }

        /// <summary>
        /// Refreshes every seller in Settings.Instance.syuppinsya_List. Any exception that reaches
        /// one of the two outer catches returns at once, so the sellers after it in the loop are
        /// not refreshed on that run.
        /// </summary>
        private void syuppinsya_kousin_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            String[] kekka;
            String[] tmp;
            DataRow[] dr;
            int i;
            foreach (String key in Settings.Instance.syuppinsya_List.Keys) {
                try {
                    // Layout used below: [0] display text, [1] site, [2] seller id, [3] URL or
                    // resolved number, [4] seller kind, [5] a date string, [6] entries, [7]
                    // resolved id. The cast keeps the same array, so writes to tmp change the
                    // stored entry.
                    tmp = (string[])Settings.Instance.syuppinsya_List[key];
                    // Refreshes when there is no display text yet or when the date in [5] is 30 or
                    // more days old; a date 31 days back gives AddDays(30) one day before now,
                    // which qualifies.
                    if (tmp[0] == "" || DateTime.Parse(tmp[5]).AddDays(30) <= DateTime.Now) {
                        // tmp[3] goes by reference so a resolved seller number is stored back into
                        // the list.
                        kekka = get_syuppinsya_hyouka(tmp[1], tmp[2], ref tmp[3], tmp[4]);
                        tmp[0] = kekka[0];
                        tmp[6] = kekka[2];
                        tmp[7] = kekka[3];
                        try {
                            DataColumn col1 = this.dataSet1.Tables[0].Columns["サイト"];
                            DataColumn col1_2 = this.dataSet1.Tables[0].Columns["出品者"];
                            // Finds every grid row for this site and seller; the same seller may
                            // appear on several rows.
                            dr = this.dataSet1.Tables[0].AsEnumerable().Where(row => (string)row[col1] == tmp[1] && (string)row[col1_2] == tmp[2]).ToArray();
                            for (i = 0; i < dr.Count(); i++) {
                                // A failure on the first row is caught and ignored, while a
                                // failure on a later row goes to the outer catch and ends the
                                // whole run.
                                if (i == 0) {
                                    try {
                                        dr[i]["評価"] = tmp[0];
                                        // kekka[1] is "0" after the fallback, so the total column
                                        // still gets a number.
                                        dr[i]["評価合計"] = int.Parse(kekka[1]);
                                    }
                                    catch (Exception ex) { }
                                }
                                else {
                                    dr[i]["評価"] = tmp[0];
                                    dr[i]["評価合計"] = int.Parse(kekka[1]);
                                }
                            }
                        }
                        catch (Exception ex) {
                            return;
                        }
                    }
                }
                catch (Exception ex) {
                    return;
                }
            }
        }

        private void checkBox11_CheckedChanged(object sender, EventArgs e)
		{
		}
		
		private void button5_Click(object sender, EventArgs e)
		{
            // Marks every row whose 状態名 is "終了" as deleted in dataSet2.
            DataColumn col1 = this.dataSet2.Tables[0].Columns["状態名"];
            DataRow[] dr = this.dataSet2.Tables[0].AsEnumerable().Where(row => (string)row[col1] == "終了").ToArray();
            // The rows were copied to an array first, so deleting them does not disturb this loop.
            foreach (var row in dr) {
                row.Delete();
            }

        }

        private void button7_Click_1(object sender, EventArgs e)
		{
            // The table is cleared only after the user confirms with Yes.
            DialogResult result = MessageBox.Show("全ての商品のマークを解除します\r\nよろしいですか？",
                "マークの解除",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            //何が選択されたか調べる
            if (result == DialogResult.Yes) {
                // DataSet.Clear removes the rows of every table in dataSet2, not only the marked
                // ones.
                dataSet2.Clear();
            }
        }

        private void checkBox11_CheckedChanged_1(object sender, EventArgs e)
		{
		}

        private void textBox15_TextChanged(object sender, EventArgs e)
        {
            // These handlers copy each login field into Settings on every keystroke, so Settings
            // always holds the current text.
            Settings.Instance.login_yahoo_id = textBox15.Text;
        }
		private void textBox14_TextChanged(object sender, EventArgs e)
        {
            Settings.Instance.login_yahoo_pass = textBox14.Text;
        }
		private void textBox12_TextChanged(object sender, EventArgs e)
        {
            Settings.Instance.login_rakuten_id = textBox12.Text;
        }
		private void textBox13_TextChanged(object sender, EventArgs e)
        {
            Settings.Instance.login_rakuten_pass = textBox13.Text;
        }
		private void textBox18_TextChanged(object sender, EventArgs e)
        {
            Settings.Instance.login_bidders_id = textBox18.Text;
        }
		private void textBox19_TextChanged(object sender, EventArgs e)
        {
            Settings.Instance.login_bidders_pass = textBox19.Text;
        }

        private void checkBox12_CheckedChanged(object sender, EventArgs e)
        {
            // Each check box below is mirrored into its Settings flag as soon as it changes.
            Settings.Instance.jidounyuusatu_test_f = checkBox12.Checked;
        }

        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Instance.amazon_shop_f = checkBox6.Checked;
        }

        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Instance.yahoo_shop_f = checkBox7.Checked;
        }

        private void checkBox8_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Instance.rakuten_shop_f = checkBox8.Checked;
        }

        private void checkBox10_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Instance.ebay_shop_f = checkBox10.Checked;
        }

        private void checkBox16_CheckedChanged(object sender, EventArgs e)
        {
            // The two Yahoo columns follow the switch at once, as Form1_Load shows them.
            Settings.Instance.yahoo_view = checkBox16.Checked;
            dataGridView1.Columns["ヤフー_BidOrBuy"].Visible = Settings.Instance.yahoo_view;
            dataGridView1.Columns["ヤフー_Option"].Visible = Settings.Instance.yahoo_view;
        }
    }
}
