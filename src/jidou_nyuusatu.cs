/*
 * Drives an automatic bid on one of three auction sites by scripting the embedded browser one page
 * at a time. A caller shows the form, so that Load copies the stored IDs and passwords, and then
 * calls buy. buy picks a site and navigates to the item URL. Each DocumentCompleted is routed by
 * site to yahoo_run, rakuten_run or bidders_run. These read the kounyuu state string to decide
 * what the current page should be, fill and submit its form, and move kounyuu on to the next step.
 * A flow ends in "結果" after its final confirmation step, or in "エラー完了" after a failure message,
 * and later page loads do nothing in either state.
 */
using System;
using System.Windows.Forms;

namespace オークション
{
    public partial class jidou_nyuusatu : Form
    {
        /// <summary>
        /// Page-by-page state of the current flow. The starting value "初期" matches no handler
        /// branch, so page loads before buy change nothing, and each *_buy method resets it to
        /// "ログインチェック".
        /// </summary>
        string kounyuu="初期";
        /// <summary>
        /// Bid amount from buy, written as text into the bid_price or bid0 field of the site's
        /// form.
        /// </summary>
        int kingaku;

        /// <summary>
        /// The six credential fields stay empty until jidou_nyuusatu_Load runs, and buy refuses a
        /// site whose ID or password is still empty.
        /// </summary>
        string yahoo_id = "";
        string yahoo_pass = "";

        string rakuten_id = "";
        string rakuten_pass = "";

        string bidders_id = "";
        string bidders_pass = "";

        /// <summary>
        /// Quantity from buy; only the ビッダーズ flow uses it, writing it into item_num.
        /// </summary>
        int kosuu = 1;
        /// <summary>
        /// Chooses which handler webBrowser1_DocumentCompleted calls; it is empty until a *_buy
        /// method sets it, so the dispatcher ignores earlier loads.
        /// </summary>
        string site = "";
        /// <summary>
        /// Item URL kept for the whole flow: the ヤフー flow returns to it after signing in, and the
        /// ビッダーズ flow hands it to a fresh window.
        /// </summary>
        string g_url = "";
        /// <summary>
        /// When true, each flow stops at its final confirmation page with a message box instead of
        /// submitting the bid; it defaults to true and buy overwrites it.
        /// </summary>
        bool test_f = true;
        /// <summary>
        /// True once this flow has sent the login, or for a window started after a login. Reaching
        /// the login again then means the ID or password was refused, and the flow stops with its
        /// error message.
        /// </summary>
        bool login_f = false;

        public jidou_nyuusatu()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Entry point. Shows the browser, keeps the test flag and URL, then starts the matching
        /// site flow only when both of that site's credentials are non-empty; otherwise it shows a
        /// message and closes the window. A site string other than the three compared here starts
        /// nothing. The form must already have been shown so that Load has filled the credentials,
        /// or every site is refused.
        /// </summary>
        public void buy(string t_site, string url, int kingaku2, int kosuu2, bool t_test_f)
        {
            webBrowser1.Visible = true;
            test_f = t_test_f;
            g_url = url;
            if (t_site =="ヤフー")
            {
                if (yahoo_id != "" && yahoo_pass != "")
                {
                    yahoo_buy(url, kingaku2, kosuu2);
                }
                else
                {
                    MessageBox.Show("IDとPASSが入力されていません");
                    Close();
                }
            }
            else if(t_site == "楽天")
            {
                if (rakuten_id != "" && rakuten_pass != "")
                {
                    rakuten_buy(url, kingaku2, kosuu2);
                }
                else
                {
                    MessageBox.Show("IDとPASSが入力されていません");
                    Close();
                }
            }
            else if(t_site == "ビッダーズ")
            {
                if (bidders_id != "" && bidders_pass != "")
                {
                    bidders_buy(url, kingaku2, kosuu2);
                }
                else
                {
                    MessageBox.Show("IDとPASSが入力されていません");
                    Close();
                }
            }
        }

        /// <summary>
        /// The three *_buy methods only reset the state to "ログインチェック", store amount and quantity,
        /// and navigate; everything after that happens in the DocumentCompleted handlers.
        /// </summary>
        public void yahoo_buy(string url,int kingaku2 ,int kosuu2)
        {
            site = "ヤフー";
            kounyuu = "ログインチェック";
            kingaku = kingaku2;
            kosuu = kosuu2;
            webBrowser1.Navigate(url);
        }

        public void rakuten_buy(string url, int kingaku2, int kosuu2)
        {
            site = "楽天";
            kounyuu = "ログインチェック";
            kingaku = kingaku2;
            kosuu = kosuu2;
            webBrowser1.Navigate(url);
        }

        public void bidders_buy(string url, int kingaku2, int kosuu2)
        {
            site = "ビッダーズ";
            kounyuu = "ログインチェック";
            kingaku = kingaku2;
            kosuu = kosuu2;
            webBrowser1.Navigate(url);
        }

        /// <summary>
        /// ビッダーズ flow. In "ログインチェック" the item page's first form gets bid_price and item_num and is
        /// submitted at once. The page that follows, handled in "購入", is told apart by its exact
        /// URL (login or re-login page) or by its title (bid confirmation).
        /// </summary>
        public void bidders_run(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (kounyuu == "ログインチェック")
            {
                HtmlElement f = webBrowser1.Document.Forms[0];
                HtmlElementCollection t = f.GetElementsByTagName("input");
                bool flg = false;
                foreach (HtmlElement e2 in t)
                {
                    if (e2.Name == "bid_price")
                    {
                        e2.InnerText = kingaku.ToString();
                        flg = true;
                    }
                    if(e2.Name == "item_num")
                    {
                        e2.InnerText = kosuu.ToString();
                        flg = true;
                    }
                }
                // Submits if at least one of the two fields was found; a page with neither counts
                // as an error.
                if (t != null && flg != false)
                {
                    kounyuu = "購入";
                    f.InvokeMember("submit");
                }
                else
                {
                    kounyuu = "エラー";
                }
            }
            else if (kounyuu == "購入")
            {
                if (webBrowser1.Url.ToString() == "https://www.bidders.co.jp/dap/sv/SLogin")
                {
                    // Login page: fills login_id and password from the stored credentials and
                    // ticks the permanent checkbox.
                    HtmlElement form1 = webBrowser1.Document.Forms[0];
                    HtmlElementCollection InputData = form1.GetElementsByTagName("input");
                    bool flg = false;
                    foreach (HtmlElement x in InputData)
                    {
                        if (x.Name == "login_id")
                        {
                            x.InnerText = bidders_id;
                            flg = true;
                        }
                        if (x.Name == "password")
                        {
                            x.InnerText = bidders_pass;
                            flg = true;
                        }
                        if(x.Name == "permanent")
                        {
                            x.SetAttribute("checked","true");
                            x.SetAttribute("value", "on");
                            flg = true;
                        }
                    }
                    // Sends the login from this window, then restarts the whole flow in a new
                    // window whose login_f is already true, so a second login page there ends in
                    // an error instead of another restart. Show comes before buy because Load
                    // copies the credentials that buy checks. This window is then hidden and
                    // closed.
                    if (flg && !login_f)
                    {
                        kounyuu = "購入";
                        form1.InvokeMember("submit");

                        jidou_nyuusatu kakunin = new jidou_nyuusatu();
                        kakunin.Show();
                        kakunin.login_f = true;
                        kakunin.buy(site, g_url, kingaku, kosuu, test_f);
                        this.Hide();
                        Close();
                    }
                    else
                    {
                        kounyuu = "エラー";
                    }
                }
                else if (webBrowser1.Url.ToString() == "https://www.bidders.co.jp/dap/sv/SReLogin")
                {
                    // Re-login page asks only for the password; otherwise it is handled like the
                    // login page above, including the restart in a new window.
                    HtmlElement form1 = webBrowser1.Document.Forms[0];
                    HtmlElementCollection InputData = form1.GetElementsByTagName("input");
                    bool flg = false;
                    foreach (HtmlElement x in InputData)
                    {
                        if (x.Name == "password")
                        {
                            x.InnerText = bidders_pass;
                            flg = true;
                        }
                    }
                    if (InputData != null && flg != false && !login_f)
                    {
                        kounyuu = "購入";
                        form1.InvokeMember("submit");

                        jidou_nyuusatu kakunin = new jidou_nyuusatu();
                        kakunin.Show();
                        kakunin.login_f = true;
                        kakunin.buy(site, g_url, kingaku, kosuu, test_f);
                        this.Hide();
                        Close();
                    }
                    else
                    {
                        kounyuu = "エラー";
                    }
                }
                else if ("ビッダーズ [入札確認]" == webBrowser1.Document.Title)
                {
                    // Confirmation page, recognised by its title. The state becomes "結果" before
                    // the submit, so the page that follows is ignored.
                    kounyuu = "結果";
                    HtmlElement kakunin= webBrowser1.Document.Forms[0];
                    if(test_f)
                    {
                        MessageBox.Show("テスト完了");
                    }
                    else
                    {
                        kakunin.InvokeMember("submit");
                    }
                }
                else
                {
                   // Any other page after the item form was submitted counts as a failure.
                   kounyuu = "エラー";
                }
            }
            // Shared error exit: switching to "エラー完了" shows the message once and makes every later
            // page load a no-op.
            if (kounyuu == "エラー")
            {
                kounyuu = "エラー完了";
                MessageBox.Show("ビッダーズで自動入札ができませんでした");
                return;
            }
        }

        /// <summary>
        /// 楽天 flow: item page, then login form, then confirmation page. The bid price goes into the
        /// form whose action equals the compared address and that form's submit input is clicked;
        /// the following pages are driven by "ログイン開始" and "確認".
        /// </summary>
        public void rakuten_run(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (kounyuu == "ログインチェック")
            {
                HtmlElementCollection forms = webBrowser1.Document.Forms;
                HtmlElement nyuusatu_button = null;
                foreach (HtmlElement rakuten_form in forms)
                {
                    // Only a form posting to this address is used; if none matches, the state
                    // stays "ログインチェック" and nothing happens until another page loads.
                    if ("https://auction.step.rakuten.co.jp/rms/mall/sa/vc" == rakuten_form.GetAttribute("action"))
                    {
                        HtmlElementCollection InputData = rakuten_form.GetElementsByTagName("input");
                        bool flg = false;
                        foreach (HtmlElement rakuten_element in InputData)
                        {
                            if (rakuten_element.Name == "bid_price")
                            {
                                rakuten_element.InnerText = kingaku.ToString();
                                flg = true;
                            }
                            if (rakuten_element.Name == "submit")
                            {
                                nyuusatu_button = rakuten_element;
                            }
                        }
                        // A matching form without bid_price sets the error state, but the loop
                        // keeps looking; a later matching form that succeeds overwrites it with
                        // "ログイン開始" and stops the loop.
                        if (flg)
                        {
                            kounyuu = "ログイン開始";
                            nyuusatu_button.InvokeMember("click");
                            break;
                        }
                        else
                        {
                            kounyuu = "エラー";
                        }
                    }
                }
            }
            else if (kounyuu == "ログイン開始")
            {
                // Takes the first form as the login form, with the ID in the input named u and the
                // password in p. Its submit leads to the "確認" step.
                HtmlElementCollection forms = webBrowser1.Document.Forms;
                HtmlElement rakuten_form = forms[0];
                HtmlElementCollection InputData = rakuten_form.GetElementsByTagName("input");
                bool flg = false;
                foreach (HtmlElement rakuten_element in InputData)
                {
                    if (rakuten_element.Name == "u")
                    {
                        rakuten_element.InnerText = rakuten_id;
                        flg = true;
                    }
                    if (rakuten_element.Name == "p")
                    {
                        rakuten_element.InnerText = rakuten_pass;
                        flg = true;
                    }
                }
                if (flg)
                {
                    kounyuu = "確認";
                    rakuten_form.InvokeMember("submit");
                }
                else
                {
                    kounyuu = "エラー";
                }
            }
            else if (kounyuu == "入札価格の入力")
            {
                // Refills bid_price in the first form and clicks the input named S001, moving to
                // "確認".
                HtmlElement f = webBrowser1.Document.Forms[0];
                HtmlElement kettei_button = null;
                HtmlElementCollection t = f.GetElementsByTagName("input");
                bool flg = false;
                foreach ( HtmlElement e2 in t)
                {
                    if (e2.Name == "bid_price")
                    {
                        e2.InnerText = kingaku.ToString();
                        flg = true;
                    }
                    if (e2.Name == "S001")
                    {
                        kettei_button = e2;
                    }
                }
                if (flg)
                {
                    kounyuu = "確認";
                    kettei_button.InvokeMember("click");
               
                }
                else
                { 
                    kounyuu = "エラー"; 
                }

            }
            else if (kounyuu == "確認")
            {
                HtmlElement f = webBrowser1.Document.Forms[0];
                HtmlElementCollection t = f.GetElementsByTagName("input");
                bool flg = false;
                HtmlElement kakutei_button = null;
                foreach (HtmlElement e2 in t)
                {
                    if (e2.Name == "submit")
                    {
                        kakutei_button = e2;
                        flg = true;
                    }
                    // Clears the checked state and value of the inputs with ids r, v0 to v4 and o1
                    // before the final click; only finding the input named submit decides success.
                    if (e2.Id == "r")
                    {
                        e2.SetAttribute("checked", "");
                        e2.SetAttribute("value", "");
                    }
                    if (e2.Id == "v0")
                    {
                        e2.SetAttribute("checked", "");
                        e2.SetAttribute("value", "");
                    }
                    if (e2.Id == "v1")
                    {
                        e2.SetAttribute("checked", "");
                        e2.SetAttribute("value", "");
                    }
                    if (e2.Id == "v2")
                    {
                        e2.SetAttribute("checked", "");
                        e2.SetAttribute("value", "");
                    }
                    if (e2.Id == "v3")
                    {
                        e2.SetAttribute("checked", "");
                        e2.SetAttribute("value", "");
                    }
                    if (e2.Id == "v4")
                    {
                        e2.SetAttribute("checked", "");
                        e2.SetAttribute("value", "");
                    }
                    if (e2.Id == "o1")
                    {
                        e2.SetAttribute("checked", "");
                        e2.SetAttribute("value", "");
                    }
                }
                
                // Test mode stops here with a message. In both cases the state is already "結果", so
                // further loads do nothing.
                if (flg)
                {
                    kounyuu = "結果";
                    if (test_f)
                    {
                        MessageBox.Show("テスト完了");
                    }
                    else
                    {
                        kakutei_button.InvokeMember("click");
                    }
                }
                else
                {
                    kounyuu = "エラー";
                }
            }

            // Same one-time error exit as in bidders_run.
            if (kounyuu == "エラー")
            {
                kounyuu = "エラー完了";
                MessageBox.Show("楽天で自動入札ができませんでした");
                return;
            }
        }

        /// <summary>
        /// ヤフー flow. "ログインチェック" looks for an element with id frmnavi on the item page. When it is
        /// absent the flow goes straight to bidding; when present, the sign-in page is visited once
        /// and the item page is then loaded again. The frmbb0 form then gets the bid, and the next
        /// page must contain modTitBar before the final submit.
        /// </summary>
        public void yahoo_run(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (kounyuu == "ログイン開始")
            {
                // Pages that load before the sign-in URL fail this test and are ignored, leaving
                // the state unchanged.
                if (webBrowser1.Url.ToString() == "https://login.yahoo.co.jp/config/login")
                {
                    HtmlElement loginform = webBrowser1.Document.Forms[0];
                    HtmlElementCollection InputData = loginform.GetElementsByTagName("input");
                    bool flg = false;
                    foreach (HtmlElement t in InputData)
                    {
                        if (t.Id == "username")
                        {
                            t.InnerText = yahoo_id;
                            flg = true;
                        }
                        if (t.Id == "passwd")
                        {
                            t.InnerText = yahoo_pass;
                            flg = true;
                        }
                    }
                    // Submits if either the username or the passwd field was found.
                    if (InputData != null && flg != false)
                    {
                        kounyuu = "ログイン完了";
                        loginform.InvokeMember("submit");
                    }
                    else
                    {
                        kounyuu = "エラー";
                    }
                }
            }
            else if (kounyuu == "ログイン完了")
            {
                kounyuu = "ログインチェック";
                // After the sign-in submit completes, the item page is loaded again and rechecked;
                // if "frmnavi" still appears, the sign-in was refused and the flow ends in an error.
                webBrowser1.Navigate(g_url);
            }
            else if (kounyuu == "ログインチェック")
            {
                HtmlElement yahoo_navi = webBrowser1.Document.GetElementById("frmnavi");
                if (yahoo_navi == null)
                {
                    kounyuu = "購入";
                    // Calls the dispatcher again for the page already loaded, so the "購入" branch
                    // runs now; nothing new was navigated to, so no further DocumentCompleted
                    // would trigger it.
                    webBrowser1_DocumentCompleted(sender, e);
                }
                else if (login_f)
                {
                    // frmnavi is still present after a sign-in attempt, so the flow ends in an
                    // error instead of trying again.
                    kounyuu = "エラー";
                }
                else
                {
                    // login_f is set before navigating, so each window tries to sign in only once.
                    login_f = true;
                    kounyuu = "ログイン開始";
                    webBrowser1.Navigate("https://login.yahoo.co.jp/config/login");
                }
            }
            else if (kounyuu == "購入" && webBrowser1.Document.Forms["frmbb0"] == null)
            {
                // No bid form on the page, such as an ended auction.
                kounyuu = "エラー";
            }
            else if (kounyuu == "購入")
            {
                HtmlElement yahoo_form1 = webBrowser1.Document.Forms["frmbb0"];
                HtmlElementCollection InputData = yahoo_form1.GetElementsByTagName("input");
                bool flg = false;
                foreach (HtmlElement e2 in InputData)
                {
                    if (e2.Id == "bid0")
                    {
                        e2.InnerText = kingaku.ToString();
                        // Fires the field's onChange handler after writing the value, so any
                        // script the page attached to the field runs for the new amount.
                        e2.InvokeMember("onChange");
                        flg = true;
                    }
                }
                if (flg)
                {
                    kounyuu = "確認";
                    yahoo_form1.InvokeMember("submit");
                }
                else
                {
                    kounyuu = "エラー";
                }
            }
            else if (kounyuu == "確認")
            {
                // The state moves to "結果" first, so whatever the final submit loads is ignored.
                kounyuu = "結果";
                webBrowser1.Visible = true;

                //入札エラーチェック
                 HtmlElement top1 = webBrowser1.Document.GetElementById("modTitBar");
                // The confirmation page is recognised by an element with id modTitBar; without it
                // the bid counts as a failure.
                if (top1 == null)
                {
                    kounyuu = "エラー";
                }
                else
                {
                    //チェック外し
                    HtmlElement f = webBrowser1.Document.Forms[0];
                    HtmlElementCollection t = f.GetElementsByTagName("input");
                    foreach (HtmlElement e2 in t)
                    {
                        // Unchecks the mnewsoptin input before the form is submitted.
                        if (e2.Name == "mnewsoptin")
                        {
                            e2.SetAttribute("checked", "");
                            e2.SetAttribute("value", "");
                        }
                    }

                    if (test_f)
                    {
                        MessageBox.Show("テスト完了");
                    }
                    else
                    {
                        f.InvokeMember("submit");
                    }
                }
            }

            // Same one-time error exit as in the other two handlers.
            if (kounyuu == "エラー")
            {
                kounyuu = "エラー完了";
                MessageBox.Show("ヤフーで自動入札ができませんでした");
            }
        }

        /// <summary>
        /// Routes every page load to the handler for the site set by the last *_buy call; nothing
        /// runs while site is empty.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (site == "ヤフー")
            {
                yahoo_run(sender, e);
            }
            else if (site == "楽天")
            {
                rakuten_run(sender, e);
            }
            else if (site == "ビッダーズ")
            {
                bidders_run(sender, e);
            }
        }

        /// <summary>
        /// Copies the six stored credentials from Settings.Instance when the form first loads,
        /// which happens on its first Show.
        /// </summary>
        private void jidou_nyuusatu_Load(object sender, EventArgs e)
        {
            Settings setting = Settings.Instance;

            yahoo_id = setting.login_yahoo_id;
            yahoo_pass = setting.login_yahoo_pass;

            rakuten_id = setting.login_rakuten_id;
            rakuten_pass = setting.login_rakuten_pass;

            bidders_id = setting.login_bidders_id;
            bidders_pass = setting.login_bidders_pass;
        }
    }
}
