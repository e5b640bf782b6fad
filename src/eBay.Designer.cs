namespace オークション
{
    partial class eBay
    {
        public System.Windows.Forms.TextBox kategori;
        public System.Windows.Forms.TextBox kategori_id;
        public System.Windows.Forms.ComboBox syouhinnojyoutai;
        public System.Windows.Forms.TextBox hyouka_kagen;
        public System.Windows.Forms.TextBox hyouka_jyougen;
        public System.Windows.Forms.CheckBox checkBox1;
        public System.Windows.Forms.CheckBox checkBox2;
        public System.Windows.Forms.CheckBox checkBox3;
        public System.Windows.Forms.CheckBox checkBox4;
        public System.Windows.Forms.CheckBox checkBox5;
    }
}
