using System.Windows.Forms;
using Microsoft.Win32;

namespace オークション
{
    public partial class Form1
    {
        public Form1()
        {
            InitializeComponent();
        }

        // サムネイル画像の一辺
        const int c_size_t = 40;
        // 検索条件の登録上限
        const int kensaku_jyouken_jyougen = 50;

        // 各サイトの開発者ID
        internal const string c_yahoo_kaihatu_id = "YOUR_YAHOO_APP_ID";
        const string c_ebay_kaihatu_id = "YOUR_EBAY_APP_ID";
        internal const string c_def_rakuten_kaihatu_id = "YOUR_RAKUTEN_DEVELOPER_ID";
        // 設定に開発者IDがあればそちらを使う
        string c_rakuten_kaihatu_id = c_def_rakuten_kaihatu_id;

        // アマゾン Product Advertising API
        const string MY_AWS_ACCESS_KEY_ID = "YOUR_AWS_ACCESS_KEY_ID";
        const string MY_AWS_SECRET_KEY = "YOUR_AWS_SECRET_KEY";
        const string DESTINATION = "ecs.amazonaws.jp";

        // 為替が取得できなかった時の円→ドル
        double d_jpy_to_usd = 0.012;
        // 為替が取得できなかった時のドル→円
        double d_usd_to_jpy = 83.0;

        // 一覧更新までの残り
        int kousin_timer = 0;
        // マークした商品を前回サイトから取ってからの秒数
        int mark_kousin_byou = 0;
        // 起動時の処理中なら true
        bool syokai = true;
        // 起動時の処理中に閉じられたら true
        bool end_f = false;
    }
}
