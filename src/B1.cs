/*
 * A tool window with a web browser lets the user browse one auction site, chosen beforehand with
 * set_site, and capture the category of the current page as a name and an id. The caller sets the
 * site, may set a message, then loads a page with set_url. As pages change, the navigation events
 * keep label2 and the two g_ properties updated. Each site has its own parser: some read the name
 * and id straight out of the URL, while others take a numeric id from the URL and look up the name
 * through a web XML service. Pressing the button runs the parser on the current page, stores its
 * result and closes the form.
 */
using System;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Net;
using System.IO;

namespace オークション
{
    public partial class B1 : Form
    {
        public B1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the site key that button1_Click and both navigation handlers compare against the
        /// literals ヤフー, 楽天, ビッダーズ and eBay. Call it before set_url, because the navigation events
        /// already read it.
        /// </summary>
        public void set_site(string tmp)
        {
            site = tmp;
        }

        /// <summary>
        /// Starts loading the page. The Navigating and Navigated handlers then run as the browser
        /// moves to it.
        /// </summary>
        public void set_url(string url)
        {
            webBrowser1.Navigate(url);
        }

        /// <summary>
        /// Shows text supplied by the caller in the label under the button.
        /// </summary>
        public void set_message(string naiyou)
        {
            message.Text = naiyou;
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // Before the first page has loaded, Url is null and nothing is taken.
            if (webBrowser1.Url == null)
            {
                return;
            }
            // If site matches none of the four literals, the array keeps two null entries, so
            // label2 and both properties become null.
            String[] array = new String[2];
            if (site == "ヤフー")
            {
                array = get_yahoo_kategori(webBrowser1.Url.ToString());
            }
            if (site == "楽天")
            {
                array = get_rakuten_kategori(webBrowser1.Url.ToString());
            }
            if (site == "ビッダーズ")
            {
                array = get_bidders_kategori(webBrowser1.Url.ToString());
            }
            if (site == "eBay")
            {
                array = get_ebay_kategori(webBrowser1.Url.ToString());
            }
            // The result leaves the form through the two properties, which can still be read after
            // Close.
            label2.Text = array[0];
            g_kategori = array[0];
            g_kategori_id = array[1];
            Close();
        }

        private void B1_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// These hold the last captured category name and id. Both button1_Click and
        /// webBrowser1_Navigating write them.
        /// </summary>
        public string g_kategori { get; set; }
        public string g_kategori_id { get; set; }

        /// <summary>
        /// It starts empty so that no site branch matches before set_site is called.
        /// </summary>
        string site = "";


        /// <summary>
        /// The URL's path after the host in the pattern gives the name, and the first
        /// slash-and-digits run gives the id. For example, /Cameras/625 gives name Cameras and id
        /// 625. The dots in the pattern match any character, and the lazy group stops at the first
        /// slash followed by digits, so /a/b/12 gives name a/b. With no match, or on any exception,
        /// both entries are empty.
        /// </summary>
        public string[] get_ebay_kategori(string url)
        {
            String[] ret = new String[2];
            try
            {
                string kategori_mei = "";
                string kategori_id = "";
                Match SpeMatch = Regex.Match(url,"shop.ebay.com/(.*?)/([0-9]+)");
                if (SpeMatch.Success)
                {
                    kategori_id = SpeMatch.Groups[2].Value;
                    kategori_mei = SpeMatch.Groups[1].Value;
                }
                else
                {
                    kategori_id = "";
                    kategori_mei = "";
                }
                ret[0] = kategori_mei;
                ret[1] = kategori_id;
            }
            catch (Exception e)
            {
                ret[0] = "";
                ret[1] = "";
            }

            return ret;
        }

        public string[] get_bidders_kategori(string url)
        {
            String[] ret = new String[2];
            try
            {
                string kategori_mei = "";
                string kategori_id = "";
                string sub_id = "";
                string name;
                bool flag = false;
                // The four patterns are tried in this order and the first match wins: /categ/N,
                // /list1/N, a trailing /N, then &categ_id=N. For a path ending in /categ/12/34,
                // the first pattern gives 12.
                if (flag == false)
                {
                    Match SpeMatch = Regex.Match(url, "/categ/([0-9]+)");
                    if (SpeMatch.Success)
                    {
                        sub_id = SpeMatch.Groups[1].Value;
                        flag = true;
                    }
                }
                if (flag == false)
                {
                    Match SpeMatch = Regex.Match(url, "/list1/([0-9]+)");
                    if (SpeMatch.Success)
                    {
                        sub_id = SpeMatch.Groups[1].Value;
                        flag = true;
                    }
                }
                if (flag == false)
                {
                    Match SpeMatch = Regex.Match(url, "/([0-9]+)$");
                    if (SpeMatch.Success)
                    {
                        sub_id = SpeMatch.Groups[1].Value;
                        flag = true;
                    }
                }
                if (flag == false)
                {
                    Match SpeMatch = Regex.Match(url, "&categ_id=([0-9]+)");
                    if (SpeMatch.Success)
                    {
                        sub_id = SpeMatch.Groups[1].Value;
                        flag = true;
                    }
                }
                if (flag == true)
                {
                    try
                    {
                        // Only the numeric id taken from the URL is sent. The name comes from the
                        // service's XML reply.
                        WebRequest req = WebRequest.Create("http://xml.bidders.co.jp/bep/xml2?func=category&categ_id=" + sub_id);
                        WebResponse res = req.GetResponse();
                        Stream resStream = res.GetResponseStream();
                        // If the stream is null, both values keep their initial empty strings.
                        if (resStream != null)
                        {
                            StreamReader sr = new StreamReader(resStream, Encoding.UTF8);
                            string h2 = sr.ReadToEnd();
                            resStream.Close();
                            // Line breaks and tabs are removed because . in the regex below does
                            // not match a newline, so otherwise the tags could not be matched
                            // across lines.
                            h2 = h2.Replace("\n", "");
                            h2 = h2.Replace("\r", "");
                            h2 = h2.Replace("\t", "");
                            // This takes the first Category_Node after the closing Request
                            // element. Group 2 is the name; the id returned is the one read from
                            // the URL, not the parent id in group 1.
                            Match SpeMatch2 = Regex.Match(h2, "</Request>.*?<Category_Node>.*?<Parent_Category_Id>(.*?)</Parent_Category_Id>.*?<Category_Name>(.*?)</Category_Name>.*?</Category_Node>");
                            if (SpeMatch2.Success)
                            {
                                name = SpeMatch2.Groups[2].Value;
                                kategori_mei = name;
                                kategori_id = sub_id;
                                            }
                            else
                            {
                                kategori_mei = "";
                                kategori_id = "";
                            }
                        }
                        res.Close();
                                            
                    }
                    catch (Exception e)
                    {
                        kategori_mei = "";
                        kategori_id = "";
                    }
                }
                else
                {
                    kategori_mei = "";
                    kategori_id = "";
                }

                ret[0] = kategori_mei;
                ret[1] = kategori_id;
            }
            catch (Exception e)
            {
                ret[0] = "";
                ret[1] = "";
            }

            return ret;
        }       

    /// <summary>
    /// This reads the browser's current address rather than url1. For example, a path ending in
    /// /Cameras%20x/2084-category.html?p=1 first loses its query, then its suffix, giving sub_id
    /// 2084. Removing /2084 and taking the last segment leaves Cameras%20x, which UrlDecode turns
    /// into Cameras x.
    /// </summary>
    public string[] get_yahoo_kategori(string url1)
        {
            String[] ret = new String[2];
           
            try
            {
                string kategori_mei = "";
                string kategori_id = "";
                
                string url = webBrowser1.Url.ToString();
                url = url.Split(new char[]{'?'})[0];
                url = url.Replace("-category.html", "");
                url = url.Replace("-category-leaf.html", "");
                string sub_id = url.Substring(url.LastIndexOf("/") + 1);
                url = url.Replace("/"+sub_id, "");
                url = url.Substring(url.LastIndexOf("/") + 1);
                url = HttpUtility.UrlDecode(url);


                // Only an all-digit last segment counts as a category id. Anything else returns
                // the 取得不能 marker with an empty id.
                Match SpeMatch1 = Regex.Match(sub_id, "^([0-9]+)$");
                if (SpeMatch1.Success)
                {
                    kategori_mei = url;
                    kategori_id = sub_id;
                    
                }
                else
                {
                    kategori_mei = "取得不能";
                    kategori_id ="";
                }

                ret[0] = kategori_mei;
                ret[1] = kategori_id;
            }
            catch (Exception e)
            {
                ret[0] = "";
                ret[1] = "";
            }

            return ret;
        }


        /// <summary>
        /// The genre id is found in url1 by trying &amp;tz=N&amp;, then &amp;g=N&amp;, then the
        /// second number of /sMtzN. The first two patterns need a following &amp;, so a tz or g
        /// parameter at the very end of the URL does not match them.
        /// </summary>
        public string[] get_rakuten_kategori(string url1)
        {
            String[] ret = new String[2];
            try
            {
                string kategori_mei = "";
                string kategori_id = "";
                string sub_id="";
                string name;
                bool flag = false;
                if (flag == false)
                {
                    Match SpeMatch = Regex.Match(url1, "&tz=([0-9]+)&");
                    if (SpeMatch.Success)
                    {
                        sub_id = SpeMatch.Groups[1].Value;
                        flag = true;
                    }
                }
                if (flag == false)
                {
                    Match SpeMatch = Regex.Match(url1, "&g=([0-9]+)&");
                    if (SpeMatch.Success)
                    {
                        sub_id = SpeMatch.Groups[1].Value;
                        flag = true;
                    }
                }
                if (flag == false)
                {
                    Match SpeMatch = Regex.Match(url1, "/s([0-9]+)tz([0-9]+)");
                    if (SpeMatch.Success)
                    {
                        sub_id = SpeMatch.Groups[2].Value;
                        flag = true;
                    }
                }
                // Every failure inside this branch returns 取得不能 with an empty id. Only the outer
                // catch returns two empty strings.
                if (flag == true)
                {
                    try
                    {
                        // The service reply's current genre supplies both the returned name and
                        // id; that id replaces the one taken from the URL.
                        WebRequest req = WebRequest.Create("http://api.rakuten.co.jp/rws/3.0/rest?developerId=YOUR_DEVELOPER_ID&operation=AuctionGenreSearch&version=2010-09-15&genrePath=0&auctionGenreId=" + sub_id);
                        WebResponse res = req.GetResponse();
                        Stream resStream = res.GetResponseStream();
                        if (resStream != null)
                        {
                            StreamReader sr = new StreamReader(resStream, Encoding.UTF8);
                            string h2 = sr.ReadToEnd();
                            resStream.Close();
                            h2 = h2.Replace("\n", "");
                            h2 = h2.Replace("\r", "");
                            h2 = h2.Replace("\t", "");
                            Match SpeMatch2 = Regex.Match(h2, "<current>.*?<genreId>(.*?)</genreId>.*?<genreName>(.*?)</genreName>.*?</current>");
                            if (SpeMatch2.Success)
                            {
                                sub_id = SpeMatch2.Groups[1].Value;
                                name = SpeMatch2.Groups[2].Value;
                                kategori_mei = name;
                                kategori_id = sub_id;
                            }
                            else
                            {
                                kategori_mei = "取得不能";
                                kategori_id = "";
                            }
                        }
                        res.Close();
                        
                    }
                    catch (Exception e)
                    {
                        kategori_mei = "取得不能";
                        kategori_id = "";
                    }
                }
                else
                {
                    kategori_mei = "取得不能";
                    kategori_id ="";
                }                
                ret[0] = kategori_mei;
                ret[1] = kategori_id;
            }
            catch (Exception e)
            {
                ret[0] = "";
                ret[1] = "";
            }

            return ret;
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            
        }

        /// <summary>
        /// This acts only for 楽天, and only when the new address carries a genre id in one of the
        /// three forms get_rakuten_kategori recognises. In that case label2 shows the page title.
        /// The properties are not changed here, so for 楽天 the button is what stores a category.
        /// </summary>
        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
 
            if (site == "楽天")
            {
                
            string url = webBrowser1.Url.ToString();

                bool flag = false;
                string sub_id="";

                if (flag == false)
                {
                    Match SpeMatch = Regex.Match(url, "&tz=([0-9]+)&");
                    if (SpeMatch.Success)
                    {
                        sub_id = SpeMatch.Groups[1].Value;
                        flag = true;
                    }
                }
                if (flag == false)
                {
                    Match SpeMatch = Regex.Match(url, "&g=([0-9]+)&");
                    if (SpeMatch.Success)
                    {
                        sub_id = SpeMatch.Groups[1].Value;
                        flag = true;
                    }
                }
                if (flag == false)
                {
                    Match SpeMatch = Regex.Match(url, "/s([0-9]+)tz([0-9]+)");
                    if (SpeMatch.Success)
                    {
                        sub_id = SpeMatch.Groups[2].Value;
                        flag = true;
                    }
                }
                if (flag == true)
                {
                    label2.Text = webBrowser1.Document.Title;
                }
            }
        }

        /// <summary>
        /// This runs before the browser leaves the current page. For ヤフー and ビッダーズ the parser reads
        /// webBrowser1.Url, which is still the page being left, so the shown category is that of
        /// the previous page. For eBay the destination e.Url is parsed instead.
        /// </summary>
        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {

            string[] ret = new String[2];
            // The very first navigation has a null Url and changes nothing.
            if(webBrowser1.Url != null)
            {
                if (site == "ヤフー")
                {
                    ret = get_yahoo_kategori(webBrowser1.Url.ToString());
                }

                if (site == "ビッダーズ")
                {
                    ret = get_bidders_kategori(webBrowser1.Url.ToString());
                }
                if (site == "eBay")
                {
                    Match SpeMatch = Regex.Match(e.Url.ToString(), "(shop.ebay.com)/");
                    if (SpeMatch.Success)
                    {
                        ret = get_ebay_kategori(e.Url.ToString());
                    }
                    else
                    {
                        // When the destination is not a shop page, the previous name and id are
                        // kept.
                        ret[0] = g_kategori;
                        ret[1] = g_kategori_id;
                    }
                }


                // For 楽天 or any other site, ret keeps its two null entries, so label2 and both
                // properties are set to null on each navigation.
                label2.Text = ret[0];
                g_kategori = ret[0];
                g_kategori_id = ret[1];

            }
            
           
        }

    }
}
