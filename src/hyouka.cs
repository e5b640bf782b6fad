/*
 * Shows one auction user's rating summary and feedback comments for a given site, and lets the
 * caller learn whether the user chose to exclude that user. A caller either passes an already
 * fetched data array to init, or calls init2, which scrapes the site's rating page through
 * get_syuppinsya_hyouka and repacks the result into the same array layout. init turns the comment
 * block into list items. Selecting an item opens another hyouka window for that rater via init2,
 * so windows can chain. end_f is reset on load and set by the two buttons, and the caller reads it
 * after the window closes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using System.Xml.Serialization;
using System.Diagnostics;

namespace オークション
{
    public partial class hyouka : Form
    {
        /// <summary>
        /// Array layout read here: [0] rating summary, [1] site, [2] display name, [6] comment
        /// block; button3 also uses [1] and [2] as a lookup key. [6] holds rows separated by '\n',
        /// each of the form "user\tline\rline".
        /// </summary>
        public string[] Data;
        /// <summary>
        /// True only when the window was closed with the exclude button; load and cancel set it
        /// false, and closing from the title bar leaves the false set on load.
        /// </summary>
        public bool end_f { get; set; }
        public Form1 moto { get; set; }

        public hyouka()
        {
            InitializeComponent();
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The blank string items added between users fail this check, so only comment items
            // open a window.
            if (listBox1.SelectedItem != null && listBox1.SelectedItem.ToString() != "")
            {
				Hashtable_my x = (Hashtable_my)listBox1.SelectedItem;
                hyouka hyo=new hyouka();
                // Errors while reading the item's keys or building the new window are swallowed,
                // so the click then has no effect.
                try
                {
                    // An empty user, as produced for auction_master rows on the Yahoo page, opens
                    // no window.
                    if (x["user"].ToString() != "")
                    {
                        // init2 fetches over the network synchronously from this event handler, so
                        // the form blocks until the rater's page has been read.
                        hyo.init2(moto,x["site"].ToString(),x["user"].ToString());
                        hyo.Show();
                    }
				}
                catch
                { }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            end_f = true;
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            end_f=false;
            Close();
        }

        /// <summary>
        /// tmp must follow the layout described on Data and have at least seven elements. An empty
        /// [0] shows a message and leaves the list empty. In each row of [6], the text before the
        /// first tab is the user. The text after it, up to any further tab, is split at '\r' into
        /// one list item per line, and a blank string item follows each user's lines as a
        /// separator. For example, "alice\tgood\r返答：thanks\n" gives two items for alice, then "".
        /// </summary>
        public void init(Form1 t_moto,string[] tmp)
        {
            Data = tmp;
            moto = t_moto;

            if (Data[0] == "")
            {
                MessageBox.Show("評価をまだ取得していません　");
                return;
            }
            
            hyouka_text.Text = Data[0];
            syuppinsya_text.Text = Data[2];
            site_text.Text=Data[1];
            this.Text = Data[2] + "さんの評価";


            Data[6] = Data[6].Replace("&nbsp;","");
            string[] gyou=Data[6].Split('\n');
			string[] t_sp;
			string user;
			string[] com_sp;
			Hashtable_my a;
            foreach (string tmp1 in gyou)
            {
                // Empty rows, such as the one after the trailing '\n', are skipped.
                if (tmp1!="")
                {
                    t_sp = tmp1.Split('\t');
                    user = t_sp[0];
                    com_sp=t_sp[1].Split('\r');
                    foreach (string com in com_sp)
                    {
						// Site and user are stored with each line so that selecting it can open
						// that user's ratings.
						a = new Hashtable_my();
                        a["site"] = Data[1];
                        a["user"] = user;
                        a["ToString"]=com;
                        listBox1.Items.Add(a);
                    }
                    listBox1.Items.Add("");


                }
            }




        }

        /// <summary>
        /// user2 starts as the id and is replaced by a display name only where the page provides
        /// one (the Rakuten branch), so for the other sites the id is also shown as the name.
        /// </summary>
        public void init2(Form1 t_moto,string site,string user)
        {
            string user2=user;
            string[] x = get_syuppinsya_hyouka(site, user, ref  user2);

            // Repacks the result into init's layout: [3] keeps the raw id, and init does not read
            // [4] or [5]. Because get_syuppinsya_hyouka returns three elements, [7] is always
            // empty.
            string[] kari = { x[0], site, user2, user, "", "", x[2], x.Length > 3 ? x[3] : "" };

            
            // With exclusion disabled, end_f from a window opened this way stays false.
            button1.Enabled = false;
            button3.Enabled = false;


            // get_syuppinsya_hyouka never returns an empty [0], so init always fills the window
            // here.
            init(t_moto, kari);

        }

        /// <summary>
        /// Returns three strings: [0] "good - bad = net", [1] the net value alone, and [2] the
        /// comment block in the row format init parses. A site other than the three names goes
        /// straight to the fallback at the end. namae is written only by the Rakuten branch.
        /// </summary>
        public string[] get_syuppinsya_hyouka(string site, string syuppinsya_id,ref string namae)
        {
            string good = "";
            string bad = "";
            string result = "";
            string[] result2 = new string[3];
            if (site == "ヤフー")
            {
                //ヤフー

                try
                {
					Trace.WriteLine("http://auctions.yahoo.co.jp/jp/show/rating?userID=" + syuppinsya_id + "&filter=-1");
					System.Net.WebRequest webreq = System.Net.WebRequest.Create("http://auctions.yahoo.co.jp/jp/show/rating?userID=" + syuppinsya_id + "&filter=-1");
                    System.Net.WebResponse objResponse = webreq.GetResponse();

                    System.IO.Stream objStream = objResponse.GetResponseStream();
                    if (objStream != null)
                    {
                        System.IO.StreamReader sr = new System.IO.StreamReader(objStream, Encoding.GetEncoding("euc-jp"));
                        string objHTML = sr.ReadToEnd();
                        objStream.Close();

                        // Line breaks are removed so that .*?, which does not match '\n' by
                        // default, can cross former line boundaries. Stripping tabs and line
                        // breaks also keeps the page's own characters from clashing with the '\t',
                        // '\r' and '\n' delimiters built into result2[2].
                        objHTML = objHTML.Replace("\n", "");
                        objHTML = objHTML.Replace("\r", "");
                        objHTML = objHTML.Replace("\t", "");

                        Match ma;
                        // The first two numbers after the good-rating label are taken as the good
                        // and bad counts. For example, "1,234" and "34" give "1234 - 34 = 1200" in
                        // [0] and "1200" in [1].
                        ma = Regex.Match(objHTML, "<SMALL>非常に良い・良い</SMALL>.*?<TD NOWRAP><FONT.*?>(.*?)</FONT>.*?<TD NOWRAP><FONT.*?>(.*?)</FONT>");
                        if (ma.Success)
                        {
                            good = ma.Groups[1].Value.Replace(",", "");
                            bad = ma.Groups[2].Value.Replace(",", "");
                            // int.Parse throws on text that is not a plain integer or that
                            // overflows int. The exception is caught below with [0] still unset,
                            // so the fallback applies.
                            result = (int.Parse(good) - int.Parse(bad)).ToString();
                            result2[0] = good + " - " + bad + " = " + result;
                            result2[1] = result;
                        }

                    // Each match is one feedback block, and NextMatch walks the blocks in page
                    // order.
                    ma = Regex.Match(objHTML, "<!--RATING INFO-->(.*?)<tr><td colspan=\"3\"><IMG SRC=\"http://i.yimg.jp/images/clear.gif\" WIDTH=\"1\" HEIGHT=\"1\"></td></tr>");

                        result2[2] = "";
                        // Three block shapes are tried in turn, and the first that fits is
                        // appended: a shown comment with rater links, a comment marked as not
                        // displayed, and a block from auction_master. A block matching none of
                        // them is skipped.
                        for (; ma.Success; ma = ma.NextMatch())
						{
                            Match ma2 = Regex.Match(ma.Groups[1].Value, "<b>評価：</b>.*?<b>(.*?)</b>.*?<small><b>評価者：</b>.*?<A href=.*?>(.*?)</A>.*?<A HREF=.*?>(.*?)</A>.*?</small>.*?<!--COMMENT-->.*?<table.*?>(.*?)</table>");
                            if (ma2.Success)
                            {
                                string com = ma2.Groups[4].Value;
                                // Tags are stripped, and a '\r' is inserted before each reply
                                // marker so that init shows the reply on its own list line.
                                com = Regex.Replace(com, "<([^>]|\n)*>", "");
                                com = com.Replace("返答：", "\r返答：");
                                com = com.Replace("&nbsp;", "");
                                // Row format is the rater id, a tab, then "id(group 3):rating",
                                // '\r' and the comment; the id serves both as the row key and at
                                // the head of the first line.
                                result2[2] = result2[2] + ma2.Groups[2].Value + "\t" + ma2.Groups[2].Value + "(" + ma2.Groups[3].Value + "):" + ma2.Groups[1].Value + "\r" + com + "\n";
                                continue;
                            }
                            ma2 = Regex.Match(ma.Groups[1].Value, "<b>評価：</b>.*?<b>(.*?)</b>.*?<small><b>評価者：</b>.*?<A href=.*?>(.*?)</A>.*?<A HREF=.*?>(.*?)</A>.*?</small>.*?<!--NOT DISPLAY COMMENT-->.*?<small>(.*?)</small>");
                            if (ma2.Success)
                            {
                                string com = ma2.Groups[4].Value;
                                com = Regex.Replace(com, "<([^>]|\n)*>", "");
                                com = com.Replace("返答：", "\r返答：");
                                com = com.Replace("&nbsp;", "");
                                result2[2] = result2[2] + ma2.Groups[2].Value + "\t" + ma2.Groups[2].Value + "(" + ma2.Groups[3].Value + "):" + ma2.Groups[1].Value + "\r" + com + "\n";
                                continue;
                            }
                            ma2 = Regex.Match(ma.Groups[1].Value, "<b>評価：</b>.*?<b>(.*?)</b>.*?<small><b>評価者：</b>.*?auction_master.*?</small>.*?<!--COMMENT-->.*?<table.*?>(.*?)</table>");
                            if (ma2.Success)
                            {
                                string com = ma2.Groups[2].Value;
                                com = Regex.Replace(com, "<([^>]|\n)*>", "");
                                com = com.Replace("返答：", "\r返答：");
                                com = com.Replace("&nbsp;", "");
                                // No rater id is captured, so the row starts with a tab and its
                                // user is empty, which the list click ignores.
                                result2[2] = result2[2] + "\t" + "auction_master:" + ma2.Groups[1].Value + "\r" + com + "\n";
                                continue;
                            }

                        }
                    }
                    objResponse.Close();
                }
                catch
                {
                    //評価取得不能
                }
            }
        
        
            else if (site == "楽天")
            {
                //楽天

				string uno = syuppinsya_id;

                // An empty id skips the request, and the fallback then reports 取得不能.
                if (uno != "")
                {
                    try
                    {
						System.Net.WebRequest webreq = System.Net.WebRequest.Create("http://rating.auction.rakuten.co.jp/rms/mya/as/passive?uno=" + uno + "&esk=3&etk=6");
                        System.Net.WebResponse objResponse = webreq.GetResponse();

                        System.IO.Stream objStream = objResponse.GetResponseStream();
                        if (objStream != null)
                        {
                            System.IO.StreamReader sr = new System.IO.StreamReader(objStream, Encoding.GetEncoding("euc-jp"));
                            string objHTML = sr.ReadToEnd();
                            objStream.Close();

                            objHTML = objHTML.Replace("\n", "");
                            objHTML = objHTML.Replace("\r", "");
                            objHTML = objHTML.Replace("\t", "");


                            Match ma;
                            ma = Regex.Match(objHTML, "<td><img src=\"https://image.auction.rakuten.co.jp/acom/pc/img/my/usr/yoi_38.gif\".*?>.*?<b>([0-9,]+)</b>.*?<b>([0-9,]+)</b>");
                            if (ma.Success)
                            {
                                good = ma.Groups[1].Value.Replace(",", "");
                                bad = ma.Groups[2].Value.Replace(",", "");
                                result = (int.Parse(good) - int.Parse(bad)).ToString();
                                result2[0] = good + " - " + bad + " = " + result;
                                result2[1] = result;

                            }
                            // The display name from the page header is passed back through namae;
                            // without a match, namae keeps the caller's value.
                            ma = Regex.Match(objHTML, "<b><font color=\"#000000\">(.*?) さんの評価</font></b>");
                            if (ma.Success)
                            {
                                namae = ma.Groups[1].Value;
                            }

                            // All spaces are removed before the next pattern, which is why its
                            // tags are written run together. Spaces inside names and comments are
                            // lost as well.
                            objHTML = objHTML.Replace(" ", "");
                            ma = Regex.Match(objHTML, "<tablewidth=\"570\"border=\"0\"cellpadding=\"0\"cellspacing=\"0\">.*?<font><b>(.*?)</b></font></td><td><fontsize=\"-1\"><ahref=.*?>(.*?)</a>.*?<ahref=.*?uno=(.*?)\">(.*?)</a>.*?<b>商品名：</b>.*?<fontsize=\"-1\">(.*?)</font>.*?<b>評価コメント：</b>(.*?)<imgsrc=\"");
                            result2[2] = "";
                            for (; ma.Success; ma = ma.NextMatch())
                            {
                                string com = ma.Groups[6].Value;
                                com = Regex.Replace(com, "<([^>]|\n)*>", "");
                                com = com.Replace("返答コメント：", "\r返答コメント：");
                                com = com.Replace("&nbsp;", "");
                                // Group 3 is the rater's uno taken from the link, used as the row
                                // key so that clicking the row opens that rater by uno. Groups 2
                                // and 4 are shown as "name(text)".
                                result2[2] = result2[2] + ma.Groups[3].Value + "\t" + ma.Groups[2].Value + "(" + ma.Groups[4].Value + "): " + ma.Groups[1].Value + "\r" + com + "\n";

                            }
                        }
                        objResponse.Close();

                    }
                    catch
                    {
                        //評価取得不能
                    }
                }
            }

            else if (site == "ビッダーズ")
            {
                //ビッダーズ

                try
                {
                    System.Net.WebRequest webreq = System.Net.WebRequest.Create("http://www.bidders.co.jp/eval/user/" + syuppinsya_id);
                    System.Net.WebResponse objResponse = webreq.GetResponse();

                    System.IO.Stream objStream = objResponse.GetResponseStream();
                    if (objStream != null)
                    {
                        // This page is read as UTF-8, not as EUC-JP like the other two sites.
                        System.IO.StreamReader sr = new System.IO.StreamReader(objStream, Encoding.UTF8);
                        string objHTML = sr.ReadToEnd();
                        objStream.Close();

                        objHTML = objHTML.Replace("\n", "");
                        objHTML = objHTML.Replace("\r", "");
                        objHTML = objHTML.Replace("\t", "");

                        Match ma;
                        // Only the good and bad counts are read here; no comments are collected,
                        // so [2] is empty.
                        ma= Regex.Match(objHTML,"<td width=\"100%\" colspan=\"2\" class=\"text12\">.*?<td align=\"center\"><b>([0-9,]+)</b></td>.*?<td align=\"center\"><b>([0-9,]+)</b></td>");
                        if (ma.Success)
                        {
                            good = ma.Groups[1].Value.Replace(",", "");
                            bad = ma.Groups[2].Value.Replace(",", "");
                            result = (int.Parse(good) - int.Parse(bad)).ToString();
                            result2[0] = good + " - " + bad + " = " + result;
                            result2[1] = result;
                            result2[2] = "";
                        }

                    }
                    objResponse.Close();
                }
                catch
                {
                    //評価取得不能
                }

            }
            
            // A branch that failed, found no summary, or met an unknown site ends here. The
            // fallback also discards any comments already collected in [2] and reports the net
            // value as 0.
            if (result2[0] == "" || result2[0] == null)
            {
                result2[0] = "取得不能";
                result2[1] = "0";
                result2[2]="";
            }
            return result2;
        }
        /// <summary>
        /// Runs each time the window loads, so a window closed without a button press reports
        /// false.
        /// </summary>
        private void hyouka_Load(object sender, EventArgs e)
        {
            end_f = false;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            user_syuppin syuppin = new user_syuppin();


            // Looks up the stored listing data under "site:name". An entry must exist for that
            // key, and its element [7] is passed on to the listing window.
            string[] syuppin_data = (string[])Settings.Instance.syuppinsya_List[Data[1] + ":" + Data[2]];
            syuppin.init(moto, Data[1], Data[2], syuppin_data[7]);
            syuppin.Show();
        }
    }
}
