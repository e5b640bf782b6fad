/*
 * Holds every user setting in one serializable object reached through the static Instance. Load
 * replaces Instance with the object read from settings.dat, in the roaming application-data folder
 * under the product name. If reading fails for any reason, Load uses a fresh default object
 * instead. Save writes the object it is called on back to that same file with BinaryFormatter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace オークション
{
    /// <summary>
    /// 検索リスト、除外リスト、出品者リスト、色、ログイン情報などの設定。
    /// ユーザーのアプリケーションデータフォルダのファイルに保存される。
    /// </summary>
    [Serializable]
    public class Settings
    {
        /// <summary>
        /// Static, so it is not part of the saved data; code that reads settings before Load runs
        /// sees these initializer defaults.
        /// </summary>
        public static Settings Instance { get; private set; } = new Settings();

        public List<Hashtable_my> Search_List = new List<Hashtable_my>();
        public List<Hashtable_my> BAN_List = new List<Hashtable_my>();
        // "サイト:出品者" → string[8]
        public Hashtable syuppinsya_List = new Hashtable();

        public Color Design_kisuugyou_haikei = Color.White;
        public Color Design_guusuugyou_haikei = Color.White;
        public Color Design_mojisyoku = Color.Black;
        public Color Design_linkmojisyoku = Color.Blue;
        public Color Design_sentaku_mojisyoku = Color.White;
        public Color Design_sentaku_haikeisyoku = Color.RoyalBlue;
        public Color Design_keikoku = Color.Pink;

        public string login_yahoo_id = "";
        public string login_yahoo_pass = "";
        public string login_rakuten_id = "";
        public string login_rakuten_pass = "";
        public string login_bidders_id = "";
        public string login_bidders_pass = "";
        public string kaihatu_rakuten_id = "";

        public bool amazon_shop_f = false;
        public bool yahoo_shop_f = false;
        public bool rakuten_shop_f = false;
        public bool ebay_shop_f = false;
        public bool yahoo_view = false;
        public bool jidounyuusatu_test_f = true;

        /// <summary>
        /// No initializer, so both rates are 0 until something assigns them.
        /// </summary>
        public double jpy_to_usd;
        public double usd_to_jpy;

        static string FilePath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName, "settings.dat");
            }
        }

        /// <summary>
        /// 保存ファイルから読み込む。ファイルが無いか読めなければ初期値になる。
        /// </summary>
        public static void Load()
        {
            try
            {
                using (FileStream fs = File.OpenRead(FilePath))
                {
                    // The cast throws if the file holds another type; the catch treats that the
                    // same as a missing or unreadable file.
                    Instance = (Settings)new BinaryFormatter().Deserialize(fs);
                }
            }
            catch (Exception)
            {
                // After a failed read, the next Save overwrites settings.dat with these defaults.
                Instance = new Settings();
            }
        }

        public void Save()
        {
            // File.Create fails when the folder is missing, so the folder is created first; a
            // folder that already exists is not an error.
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            // File.Create truncates an existing file, so the whole previous content is replaced.
            using (FileStream fs = File.Create(FilePath))
            {
                new BinaryFormatter().Serialize(fs, this);
            }
        }
    }
}
