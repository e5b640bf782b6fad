namespace オークション
{
    partial class eBay
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.kategori = new System.Windows.Forms.TextBox();
            this.kategori_id = new System.Windows.Forms.TextBox();
            this.syouhinnojyoutai = new System.Windows.Forms.ComboBox();
            this.hyouka_kagen = new System.Windows.Forms.TextBox();
            this.hyouka_jyougen = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "カテゴリ";
            // 
            // kategori
            // 
            this.kategori.Location = new System.Drawing.Point(100, 12);
            this.kategori.Name = "kategori";
            this.kategori.ReadOnly = true;
            this.kategori.Size = new System.Drawing.Size(150, 19);
            this.kategori.TabIndex = 0;
            // 
            // kategori_id
            // 
            this.kategori_id.Location = new System.Drawing.Point(256, 12);
            this.kategori_id.Name = "kategori_id";
            this.kategori_id.Size = new System.Drawing.Size(70, 19);
            this.kategori_id.TabIndex = 1;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(332, 10);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "選ぶ";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Text = "商品の状態";
            // 
            // syouhinnojyoutai
            // 
            this.syouhinnojyoutai.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.syouhinnojyoutai.FormattingEnabled = true;
            this.syouhinnojyoutai.Items.AddRange(new object[] {
            "指定なし",
            "新品",
            "中古"});
            this.syouhinnojyoutai.Location = new System.Drawing.Point(100, 40);
            this.syouhinnojyoutai.Name = "syouhinnojyoutai";
            this.syouhinnojyoutai.Size = new System.Drawing.Size(150, 20);
            this.syouhinnojyoutai.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Name = "label3";
            this.label3.Text = "出品者の評価";
            // 
            // hyouka_kagen
            // 
            this.hyouka_kagen.Location = new System.Drawing.Point(100, 68);
            this.hyouka_kagen.Name = "hyouka_kagen";
            this.hyouka_kagen.Size = new System.Drawing.Size(70, 19);
            this.hyouka_kagen.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(176, 71);
            this.label4.Name = "label4";
            this.label4.Text = "～";
            // 
            // hyouka_jyougen
            // 
            this.hyouka_jyougen.Location = new System.Drawing.Point(198, 68);
            this.hyouka_jyougen.Name = "hyouka_jyougen";
            this.hyouka_jyougen.Size = new System.Drawing.Size(70, 19);
            this.hyouka_jyougen.TabIndex = 5;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(14, 100);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.TabIndex = 6;
            this.checkBox1.Text = "チャリティ";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(14, 124);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.TabIndex = 7;
            this.checkBox2.Text = "注目商品のみ";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(14, 148);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.TabIndex = 8;
            this.checkBox3.Text = "送料無料のみ";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(200, 100);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.TabIndex = 9;
            this.checkBox4.Text = "World of Goodのみ";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(200, 124);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.TabIndex = 10;
            this.checkBox5.Text = "即決のみ";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(332, 146);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 23);
            this.button1.TabIndex = 11;
            this.button1.Text = "閉じる";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // eBay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 180);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.kategori);
            this.Controls.Add(this.kategori_id);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.syouhinnojyoutai);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.hyouka_kagen);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.hyouka_jyougen);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.checkBox5);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "eBay";
            this.Text = "eBay の検索条件";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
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
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
