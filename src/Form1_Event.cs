using System;
using System.Windows.Forms;

namespace オークション
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Applies the stored colours to both grids, as buttons 20 to 27 do.
        /// </summary>
        private void set_list_view()
        {
            Settings s = Settings.Instance;
            foreach (DataGridView dgv in new DataGridView[] { dataGridView1, dataGridView2 })
            {
                dgv.AlternatingRowsDefaultCellStyle.BackColor = s.Design_kisuugyou_haikei;
                dgv.RowsDefaultCellStyle.BackColor = s.Design_guusuugyou_haikei;
                dgv.RowsDefaultCellStyle.ForeColor = s.Design_mojisyoku;
                dgv.AlternatingRowsDefaultCellStyle.ForeColor = s.Design_mojisyoku;
                dgv.RowsDefaultCellStyle.SelectionForeColor = s.Design_sentaku_mojisyoku;
                dgv.AlternatingRowsDefaultCellStyle.SelectionForeColor = s.Design_sentaku_mojisyoku;
                dgv.RowsDefaultCellStyle.SelectionBackColor = s.Design_sentaku_haikeisyoku;
                dgv.AlternatingRowsDefaultCellStyle.SelectionBackColor = s.Design_sentaku_haikeisyoku;
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    DataGridViewLinkColumn link = col as DataGridViewLinkColumn;
                    if (link != null)
                    {
                        link.LinkColor = s.Design_linkmojisyoku;
                        link.ActiveLinkColor = s.Design_linkmojisyoku;
                        link.VisitedLinkColor = s.Design_linkmojisyoku;
                    }
                }
            }
        }


        private void button6_Click_2(object sender, EventArgs e)
        {

            // A SelectedIndex of -1 means no entry is selected, and nothing is done.
            if (listBox1.SelectedIndex != -1)
            {
                // The selected item must be a Hashtable with every eBay_ key present. A missing
                // key gives null, and unboxing null to int or bool throws.
                System.Collections.Hashtable item = (System.Collections.Hashtable)listBox1.SelectedItem;

                eBay ebay_inst = new eBay();

                ebay_inst.kategori.Text = (string)item["eBay_カテゴリ名"];
                ebay_inst.kategori_id.Text = (string)item["eBay_カテゴリID"];
                ebay_inst.syouhinnojyoutai.SelectedIndex = (int)item["eBay_商品の状態"];
                ebay_inst.hyouka_kagen.Text = (string)item["eBay_評価の下限"];
                ebay_inst.hyouka_jyougen.Text = (string)item["eBay_評価の上限"];
                ebay_inst.checkBox1.Checked = (bool)item["eBay_チャリティ"];
                ebay_inst.checkBox2.Checked = (bool)item["eBay_注目商品のみ"];
                ebay_inst.checkBox3.Checked = (bool)item["eBay_送料無料のみ"];
                ebay_inst.checkBox4.Checked = (bool)item["eBay_World of Goodのみ"];
                ebay_inst.checkBox5.Checked = (bool)item["eBay_即決のみ"];

                // The values are read back once ShowDialog returns, however the dialog was closed,
                // and then the whole list is saved.
                ebay_inst.ShowDialog();

                item["eBay_カテゴリ名"] = ebay_inst.kategori.Text;
                item["eBay_カテゴリID"] = ebay_inst.kategori_id.Text;
                item["eBay_商品の状態"] = ebay_inst.syouhinnojyoutai.SelectedIndex;
                item["eBay_評価の下限"] = ebay_inst.hyouka_kagen.Text;
                item["eBay_評価の上限"] = ebay_inst.hyouka_jyougen.Text;
                item["eBay_チャリティ"] = ebay_inst.checkBox1.Checked;
                item["eBay_注目商品のみ"] = ebay_inst.checkBox2.Checked;
                item["eBay_送料無料のみ"] = ebay_inst.checkBox3.Checked;
                item["eBay_World of Goodのみ"] = ebay_inst.checkBox4.Checked;
                item["eBay_即決のみ"] = ebay_inst.checkBox5.Checked;

                // A form shown with ShowDialog is hidden, not disposed, when it closes. That is
                // why its controls can still be read above and why it is disposed by hand here.
                ebay_inst.Dispose();

                search_list_hozon();
            }


        }


        private void checkBox21_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void button10_Click_2(object sender, EventArgs e)
        {

        }

        private void nidoositimer_2_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes each start produce a single tick, which re-enables
            // button3 once.
            nidoositimer_2.Enabled = false;

            button3.Enabled = true;

        }

        private void label9_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://auction-helper.example/");

        }

        private void button10_Click_3(object sender, EventArgs e)
        {

            reg_startup_add();

            System.Windows.Forms.MessageBox.Show("パソコン起動時に、奥方のススメが自動起動されるようになりました");
        }

        private void button18_Click(object sender, EventArgs e)
        {
            reg_startup_del();

            System.Windows.Forms.MessageBox.Show("自動起動を停止しました");

        }

        private void button19_Click(object sender, EventArgs e)
        {

            System.Diagnostics.Process.Start("http://auction-helper.example/contact.php");
        }

        private void dataGridView2_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {


        }

        private void button20_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();

            colorDialog.Color = this.dataGridView1.AlternatingRowsDefaultCellStyle.BackColor;
            colorDialog.AllowFullOpen = true;
            colorDialog.SolidColorOnly = false;

            // CustomColors fills the dialog's sixteen custom colour slots, one entry per slot.
            colorDialog.CustomColors = new int[] {
                         51, 102, 153, 204,
                         13056, 13107, 13158, 13209,
                         13260, 26112, 26163, 26214,
                         26265, 26316, 39168, 39219
            };

            // Only OK changes anything. On Cancel the grids and the stored setting stay as they
            // were.
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                this.dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = colorDialog.Color;
                dataGridView2.AlternatingRowsDefaultCellStyle.BackColor = colorDialog.Color;
                // The colour is also stored in Settings so the choice is kept apart from the live
                // grid styles.
                Settings.Instance.Design_kisuugyou_haikei = colorDialog.Color;
            }
        }

        private void button21_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();

            // This handler sets both grids to the same colour, so it reads the starting colour
            // from one of them only.
            colorDialog.Color = this.dataGridView2.RowsDefaultCellStyle.BackColor;
            colorDialog.AllowFullOpen = true;
            colorDialog.SolidColorOnly = false;

            colorDialog.CustomColors = new int[] {
                         51, 102, 153, 204,
                         13056, 13107, 13158, 13209,
                         13260, 26112, 26163, 26214,
                         26265, 26316, 39168, 39219
            };

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                this.dataGridView1.RowsDefaultCellStyle.BackColor = colorDialog.Color;
                dataGridView2.RowsDefaultCellStyle.BackColor = colorDialog.Color;
                Settings.Instance.Design_guusuugyou_haikei = colorDialog.Color;
            }

        }

        private void button22_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();

            colorDialog.Color = this.dataGridView2.RowsDefaultCellStyle.ForeColor;
            colorDialog.AllowFullOpen = true;
            colorDialog.SolidColorOnly = false;

            colorDialog.CustomColors = new int[] {
                         51, 102, 153, 204,
                         13056, 13107, 13158, 13209,
                         13260, 26112, 26163, 26214,
                         26265, 26316, 39168, 39219
            };

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                this.dataGridView1.RowsDefaultCellStyle.ForeColor = colorDialog.Color;
                this.dataGridView1.AlternatingRowsDefaultCellStyle.ForeColor = colorDialog.Color;
                dataGridView2.RowsDefaultCellStyle.ForeColor = colorDialog.Color;
                dataGridView2.AlternatingRowsDefaultCellStyle.ForeColor = colorDialog.Color;
                Settings.Instance.Design_mojisyoku = colorDialog.Color;
            }

        }

        private void button23_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();

            // Every column named in this handler must exist and be a DataGridViewLinkColumn, or
            // the cast throws.
            colorDialog.Color = ((DataGridViewLinkColumn)this.dataGridView1.Columns["サイトDataGridViewTextBoxColumn"]).LinkColor;
            colorDialog.AllowFullOpen = true;
            colorDialog.SolidColorOnly = false;

            colorDialog.CustomColors = new int[] {
                         51, 102, 153, 204,
                         13056, 13107, 13158, 13209,
                         13260, 26112, 26163, 26214,
                         26265, 26316, 39168, 39219
            };

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {

                // The active and visited colours are set to the same value so links keep the
                // chosen colour after they are clicked or visited.
                foreach (DataGridViewColumn Col in dataGridView1.Columns)
                {


                    ((DataGridViewLinkColumn)this.dataGridView1.Columns["サイトDataGridViewTextBoxColumn"]).LinkColor = colorDialog.Color;
                    ((DataGridViewLinkColumn)this.dataGridView1.Columns["サイトDataGridViewTextBoxColumn"]).ActiveLinkColor = colorDialog.Color;
                    ((DataGridViewLinkColumn)this.dataGridView1.Columns["サイトDataGridViewTextBoxColumn"]).VisitedLinkColor = colorDialog.Color;

                    ((DataGridViewLinkColumn)this.dataGridView1.Columns["商品名DataGridViewTextBoxColumn1"]).LinkColor = colorDialog.Color;
                    ((DataGridViewLinkColumn)this.dataGridView1.Columns["商品名DataGridViewTextBoxColumn1"]).ActiveLinkColor = colorDialog.Color;
                    ((DataGridViewLinkColumn)this.dataGridView1.Columns["商品名DataGridViewTextBoxColumn1"]).VisitedLinkColor = colorDialog.Color;

                    ((DataGridViewLinkColumn)this.dataGridView1.Columns["現在価格DataGridViewTextBoxColumn1"]).LinkColor = colorDialog.Color;
                    ((DataGridViewLinkColumn)this.dataGridView1.Columns["現在価格DataGridViewTextBoxColumn1"]).ActiveLinkColor = colorDialog.Color;
                    ((DataGridViewLinkColumn)this.dataGridView1.Columns["現在価格DataGridViewTextBoxColumn1"]).VisitedLinkColor = colorDialog.Color;

                    ((DataGridViewLinkColumn)this.dataGridView1.Columns["出品者DataGridViewTextBoxColumn1"]).LinkColor = colorDialog.Color;
                    ((DataGridViewLinkColumn)this.dataGridView1.Columns["出品者DataGridViewTextBoxColumn1"]).ActiveLinkColor = colorDialog.Color;
                    ((DataGridViewLinkColumn)this.dataGridView1.Columns["出品者DataGridViewTextBoxColumn1"]).VisitedLinkColor = colorDialog.Color;


                    ((DataGridViewLinkColumn)this.dataGridView2.Columns["商品名DataGridViewTextBoxColumn2"]).LinkColor = colorDialog.Color;
                    ((DataGridViewLinkColumn)this.dataGridView2.Columns["商品名DataGridViewTextBoxColumn2"]).ActiveLinkColor = colorDialog.Color;
                    ((DataGridViewLinkColumn)this.dataGridView2.Columns["商品名DataGridViewTextBoxColumn2"]).VisitedLinkColor = colorDialog.Color;

                    ((DataGridViewLinkColumn)this.dataGridView2.Columns["入札金額DataGridViewTextBoxColumn"]).LinkColor = colorDialog.Color;
                    ((DataGridViewLinkColumn)this.dataGridView2.Columns["入札金額DataGridViewTextBoxColumn"]).ActiveLinkColor = colorDialog.Color;
                    ((DataGridViewLinkColumn)this.dataGridView2.Columns["入札金額DataGridViewTextBoxColumn"]).VisitedLinkColor = colorDialog.Color;

                    ((DataGridViewLinkColumn)this.dataGridView2.Columns["個数"]).LinkColor = colorDialog.Color;
                    ((DataGridViewLinkColumn)this.dataGridView2.Columns["個数"]).ActiveLinkColor = colorDialog.Color;
                    ((DataGridViewLinkColumn)this.dataGridView2.Columns["個数"]).VisitedLinkColor = colorDialog.Color;

                    ((DataGridViewLinkColumn)this.dataGridView2.Columns["状態名"]).LinkColor = colorDialog.Color;
                    ((DataGridViewLinkColumn)this.dataGridView2.Columns["状態名"]).ActiveLinkColor = colorDialog.Color;
                    ((DataGridViewLinkColumn)this.dataGridView2.Columns["状態名"]).VisitedLinkColor = colorDialog.Color;


                    Settings.Instance.Design_linkmojisyoku = colorDialog.Color;

                }

            }


        }

        private void button24_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();

            // The warning colour is kept only in Settings, so this handler updates no grid.
            colorDialog.Color = Settings.Instance.Design_keikoku;
            colorDialog.AllowFullOpen = true;
            colorDialog.SolidColorOnly = false;

            colorDialog.CustomColors = new int[] {
                         51, 102, 153, 204,
                         13056, 13107, 13158, 13209,
                         13260, 26112, 26163, 26214,
                         26265, 26316, 39168, 39219
            };

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                Settings.Instance.Design_keikoku = colorDialog.Color;
            }
        }

        private void button26_Click(object sender, EventArgs e)
        {

            ColorDialog colorDialog = new ColorDialog();

            // The selection colour is read from the alternating rows of the first grid. It is
            // applied to normal and alternating rows in both grids so every row shows the same
            // selection.
            colorDialog.Color = this.dataGridView1.AlternatingRowsDefaultCellStyle.SelectionForeColor;
            colorDialog.AllowFullOpen = true;
            colorDialog.SolidColorOnly = false;

            colorDialog.CustomColors = new int[] {
                         51, 102, 153, 204,
                         13056, 13107, 13158, 13209,
                         13260, 26112, 26163, 26214,
                         26265, 26316, 39168, 39219
            };

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                this.dataGridView1.RowsDefaultCellStyle.SelectionForeColor = colorDialog.Color;
                this.dataGridView1.AlternatingRowsDefaultCellStyle.SelectionForeColor = colorDialog.Color;

                dataGridView2.RowsDefaultCellStyle.SelectionForeColor = colorDialog.Color;
                dataGridView2.AlternatingRowsDefaultCellStyle.SelectionForeColor = colorDialog.Color;

                Settings.Instance.Design_sentaku_mojisyoku = colorDialog.Color;
            }

        }

        private void button27_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();

            colorDialog.Color = this.dataGridView1.AlternatingRowsDefaultCellStyle.SelectionBackColor;
            colorDialog.AllowFullOpen = true;
            colorDialog.SolidColorOnly = false;

            colorDialog.CustomColors = new int[] {
                         51, 102, 153, 204,
                         13056, 13107, 13158, 13209,
                         13260, 26112, 26163, 26214,
                         26265, 26316, 39168, 39219
            };

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {

                this.dataGridView1.RowsDefaultCellStyle.SelectionBackColor = colorDialog.Color;
                this.dataGridView1.AlternatingRowsDefaultCellStyle.SelectionBackColor = colorDialog.Color;

                dataGridView2.RowsDefaultCellStyle.SelectionBackColor = colorDialog.Color;
                dataGridView2.AlternatingRowsDefaultCellStyle.SelectionBackColor = colorDialog.Color;

                Settings.Instance.Design_sentaku_haikeisyoku = colorDialog.Color;

            }
        }

        private void notifyIcon1_Click(object sender, EventArgs e)
        {

            // The window is made visible first, then restored if it was minimized, and only then
            // activated so it comes to the front.
            this.Visible = true;

            if (WindowState == FormWindowState.Minimized)
            {

                WindowState = FormWindowState.Normal;
            }

            this.Activate();
        }

        private void button25_Click(object sender, EventArgs e)
        {


            // With no entry selected nothing opens. Each key read here must hold a non-null
            // value because ToString is called on it.
            Hashtable_my hash = (Hashtable_my)listBox1.SelectedItem;
            if (hash == null)
            {
                return;
            }

            // The keyword and excluded keyword are URL-encoded because they can contain spaces,
            // symbols or Japanese text. The category and prices go into the query as stored.
            string enkey = System.Web.HttpUtility.UrlEncode(hash["キーワード"].ToString());
            string ennokey = System.Web.HttpUtility.UrlEncode(hash["除外キーワード"].ToString());



            System.Diagnostics.Process.Start("http://auction-helper.example/old_search/?j=" + comboBox3.SelectedIndex.ToString() + "&c=" + hash["ヤフー_カテゴリID"].ToString() + "&q=" + enkey + "&nq=" + ennokey + "&min=" + hash["最低価格"].ToString() + "&max=" + hash["最高価格"].ToString());
        }



        private void comboBox3_SelectedIndexChanged_1(object sender, EventArgs e)
        {

            // Changes made while the box is disabled are not written to the selected entry and do
            // not mark it as changed.
            if (comboBox3.Enabled)
            {
                // Tag marks an unsaved change. The list is then saved once, when focus leaves the
                // box, rather than on every selection change.
                comboBox3.Tag = true;


                Hashtable_my hash = (Hashtable_my)listBox1.SelectedItem;

                // Index 0 sets every site to 0. For the other two choices Rakuten numbers its
                // conditions the other way round: index 1 gives Yahoo 1, Rakuten 2, eBay 1, and
                // index 2 gives Yahoo 2, Rakuten 1, eBay 2. Any other index leaves the stored
                // values unchanged.
                if (comboBox3.SelectedIndex == 0)
                {
                    hash["ヤフー_商品の状態"] = 0;
                    hash["楽天_商品の状態"] = 0;
                    hash["eBay_商品の状態"] = 0;
                }
                if (comboBox3.SelectedIndex == 1)
                {
                    hash["ヤフー_商品の状態"] = 1;
                    hash["楽天_商品の状態"] = 2;
                    hash["eBay_商品の状態"] = 1;
                }
                if (comboBox3.SelectedIndex == 2)
                {
                    hash["ヤフー_商品の状態"] = 2;
                    hash["楽天_商品の状態"] = 1;
                    hash["eBay_商品の状態"] = 2;
                }
            }
        }

        private void comboBox3_Leave(object sender, EventArgs e)
        {
            // Tag must already hold a bool when the first Leave happens, because the cast cannot
            // unbox null.
            if (comboBox3.Enabled && (bool)comboBox3.Tag)
            {
                this.search_list_hozon();
                // Clearing the mark means a later Leave with no new selection does not save again.
                comboBox3.Tag = false;
            }


        }

        private void button28_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.RowCount > 0)
            {
                // This runs only when rows exist, because setting the first displayed row on an
                // empty grid throws.
                this.dataGridView1.FirstDisplayedScrollingRowIndex = 0;
            }
        }

    }
}
