namespace Fentabex.Forms
{
    partial class GoogleColorSettingForm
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
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanelCategory = new System.Windows.Forms.TableLayoutPanel();
            this.lDisp1 = new System.Windows.Forms.Label();
            this.lDisp2 = new System.Windows.Forms.Label();
            this.lDisp3 = new System.Windows.Forms.Label();
            this.lDisp4 = new System.Windows.Forms.Label();
            this.lDisp5 = new System.Windows.Forms.Label();
            this.lDisp6 = new System.Windows.Forms.Label();
            this.lDisp7 = new System.Windows.Forms.Label();
            this.lDisp8 = new System.Windows.Forms.Label();
            this.lDisp9 = new System.Windows.Forms.Label();
            this.lDisp10 = new System.Windows.Forms.Label();
            this.colorLabel2 = new Common.Controls.ColorLabel();
            this.colorLabel3 = new Common.Controls.ColorLabel();
            this.colorLabel4 = new Common.Controls.ColorLabel();
            this.colorLabel5 = new Common.Controls.ColorLabel();
            this.colorLabel6 = new Common.Controls.ColorLabel();
            this.colorLabel7 = new Common.Controls.ColorLabel();
            this.colorLabel8 = new Common.Controls.ColorLabel();
            this.colorLabel9 = new Common.Controls.ColorLabel();
            this.colorLabel10 = new Common.Controls.ColorLabel();
            this.colorLabel1 = new Common.Controls.ColorLabel();
            this.colorLabel0 = new Common.Controls.ColorLabel();
            this.lDisp0 = new System.Windows.Forms.Label();
            this.buttonCategorySetting = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.buttonAutoMapping = new System.Windows.Forms.Button();
            this.itemBar0 = new Fentabex.Controls.ItemBar();
            this.itemBar1 = new Fentabex.Controls.ItemBar();
            this.itemBar2 = new Fentabex.Controls.ItemBar();
            this.itemBar3 = new Fentabex.Controls.ItemBar();
            this.itemBar4 = new Fentabex.Controls.ItemBar();
            this.itemBar5 = new Fentabex.Controls.ItemBar();
            this.itemBar6 = new Fentabex.Controls.ItemBar();
            this.itemBar7 = new Fentabex.Controls.ItemBar();
            this.itemBar8 = new Fentabex.Controls.ItemBar();
            this.itemBar9 = new Fentabex.Controls.ItemBar();
            this.itemBar10 = new Fentabex.Controls.ItemBar();
            System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label45 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label44 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label8 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label9 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label10 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label11 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label12 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label13 = new System.Windows.Forms.Label();
            this.tableLayoutPanelCategory.SuspendLayout();
            this.SuspendLayout();
            // 
            // label7
            // 
            label7.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            label7.Dock = System.Windows.Forms.DockStyle.Fill;
            label7.Location = new System.Drawing.Point(1, 1);
            label7.Margin = new System.Windows.Forms.Padding(0);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(117, 30);
            label7.TabIndex = 45;
            label7.Text = "Googleカレンダー";
            label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label45
            // 
            label45.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            label45.Dock = System.Windows.Forms.DockStyle.Fill;
            label45.Location = new System.Drawing.Point(319, 1);
            label45.Margin = new System.Windows.Forms.Padding(0);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(194, 30);
            label45.TabIndex = 44;
            label45.Text = "色を指定する";
            label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label44
            // 
            label44.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            label44.Dock = System.Windows.Forms.DockStyle.Fill;
            label44.Location = new System.Drawing.Point(148, 1);
            label44.Margin = new System.Windows.Forms.Padding(0);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(170, 30);
            label44.TabIndex = 43;
            label44.Text = "マッピングするカテゴリー";
            label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            label1.Dock = System.Windows.Forms.DockStyle.Fill;
            label1.Location = new System.Drawing.Point(119, 1);
            label1.Margin = new System.Windows.Forms.Padding(0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(28, 30);
            label1.TabIndex = 43;
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            label2.Dock = System.Windows.Forms.DockStyle.Fill;
            label2.Location = new System.Drawing.Point(122, 32);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(22, 30);
            label2.TabIndex = 48;
            label2.Text = "⇔";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            label3.Dock = System.Windows.Forms.DockStyle.Fill;
            label3.Location = new System.Drawing.Point(122, 63);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(22, 30);
            label3.TabIndex = 48;
            label3.Text = "⇔";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            label4.Dock = System.Windows.Forms.DockStyle.Fill;
            label4.Location = new System.Drawing.Point(122, 94);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(22, 30);
            label4.TabIndex = 48;
            label4.Text = "⇔";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            label5.Dock = System.Windows.Forms.DockStyle.Fill;
            label5.Location = new System.Drawing.Point(122, 125);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(22, 30);
            label5.TabIndex = 48;
            label5.Text = "⇔";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            label6.Dock = System.Windows.Forms.DockStyle.Fill;
            label6.Location = new System.Drawing.Point(122, 156);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(22, 30);
            label6.TabIndex = 48;
            label6.Text = "⇔";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            label8.Dock = System.Windows.Forms.DockStyle.Fill;
            label8.Location = new System.Drawing.Point(122, 187);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(22, 30);
            label8.TabIndex = 48;
            label8.Text = "⇔";
            label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            label9.Dock = System.Windows.Forms.DockStyle.Fill;
            label9.Location = new System.Drawing.Point(122, 218);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(22, 30);
            label9.TabIndex = 48;
            label9.Text = "⇔";
            label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            label10.Dock = System.Windows.Forms.DockStyle.Fill;
            label10.Location = new System.Drawing.Point(122, 249);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(22, 30);
            label10.TabIndex = 48;
            label10.Text = "⇔";
            label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            label11.Dock = System.Windows.Forms.DockStyle.Fill;
            label11.Location = new System.Drawing.Point(122, 280);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(22, 30);
            label11.TabIndex = 48;
            label11.Text = "⇔";
            label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            label12.Dock = System.Windows.Forms.DockStyle.Fill;
            label12.Location = new System.Drawing.Point(122, 311);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(22, 30);
            label12.TabIndex = 48;
            label12.Text = "⇔";
            label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            label13.Dock = System.Windows.Forms.DockStyle.Fill;
            label13.Location = new System.Drawing.Point(122, 342);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(22, 31);
            label13.TabIndex = 48;
            label13.Text = "⇔";
            label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(152, 501);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(97, 31);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(255, 501);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(97, 31);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "(&C)キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // tableLayoutPanelCategory
            // 
            this.tableLayoutPanelCategory.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelCategory.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelCategory.ColumnCount = 4;
            this.tableLayoutPanelCategory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tableLayoutPanelCategory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelCategory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tableLayoutPanelCategory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 194F));
            this.tableLayoutPanelCategory.Controls.Add(label7, 0, 0);
            this.tableLayoutPanelCategory.Controls.Add(label45, 3, 0);
            this.tableLayoutPanelCategory.Controls.Add(label44, 2, 0);
            this.tableLayoutPanelCategory.Controls.Add(this.lDisp1, 0, 2);
            this.tableLayoutPanelCategory.Controls.Add(this.lDisp2, 0, 3);
            this.tableLayoutPanelCategory.Controls.Add(this.lDisp3, 0, 4);
            this.tableLayoutPanelCategory.Controls.Add(this.lDisp4, 0, 5);
            this.tableLayoutPanelCategory.Controls.Add(this.lDisp5, 0, 6);
            this.tableLayoutPanelCategory.Controls.Add(this.lDisp6, 0, 7);
            this.tableLayoutPanelCategory.Controls.Add(this.lDisp7, 0, 8);
            this.tableLayoutPanelCategory.Controls.Add(this.lDisp8, 0, 9);
            this.tableLayoutPanelCategory.Controls.Add(this.lDisp9, 0, 10);
            this.tableLayoutPanelCategory.Controls.Add(this.lDisp10, 0, 11);
            this.tableLayoutPanelCategory.Controls.Add(this.colorLabel2, 3, 3);
            this.tableLayoutPanelCategory.Controls.Add(this.colorLabel3, 3, 4);
            this.tableLayoutPanelCategory.Controls.Add(this.colorLabel4, 3, 5);
            this.tableLayoutPanelCategory.Controls.Add(this.colorLabel5, 3, 6);
            this.tableLayoutPanelCategory.Controls.Add(this.colorLabel6, 3, 7);
            this.tableLayoutPanelCategory.Controls.Add(this.colorLabel7, 3, 8);
            this.tableLayoutPanelCategory.Controls.Add(this.colorLabel8, 3, 9);
            this.tableLayoutPanelCategory.Controls.Add(this.colorLabel9, 3, 10);
            this.tableLayoutPanelCategory.Controls.Add(this.colorLabel10, 3, 11);
            this.tableLayoutPanelCategory.Controls.Add(this.colorLabel1, 3, 2);
            this.tableLayoutPanelCategory.Controls.Add(this.colorLabel0, 3, 1);
            this.tableLayoutPanelCategory.Controls.Add(this.lDisp0, 0, 1);
            this.tableLayoutPanelCategory.Controls.Add(label1, 1, 0);
            this.tableLayoutPanelCategory.Controls.Add(label2, 1, 1);
            this.tableLayoutPanelCategory.Controls.Add(label3, 1, 2);
            this.tableLayoutPanelCategory.Controls.Add(label4, 1, 3);
            this.tableLayoutPanelCategory.Controls.Add(label5, 1, 4);
            this.tableLayoutPanelCategory.Controls.Add(label6, 1, 5);
            this.tableLayoutPanelCategory.Controls.Add(label8, 1, 6);
            this.tableLayoutPanelCategory.Controls.Add(label9, 1, 7);
            this.tableLayoutPanelCategory.Controls.Add(label10, 1, 8);
            this.tableLayoutPanelCategory.Controls.Add(label11, 1, 9);
            this.tableLayoutPanelCategory.Controls.Add(label12, 1, 10);
            this.tableLayoutPanelCategory.Controls.Add(label13, 1, 11);
            this.tableLayoutPanelCategory.Controls.Add(this.itemBar0, 2, 1);
            this.tableLayoutPanelCategory.Controls.Add(this.itemBar1, 2, 2);
            this.tableLayoutPanelCategory.Controls.Add(this.itemBar2, 2, 3);
            this.tableLayoutPanelCategory.Controls.Add(this.itemBar3, 2, 4);
            this.tableLayoutPanelCategory.Controls.Add(this.itemBar4, 2, 5);
            this.tableLayoutPanelCategory.Controls.Add(this.itemBar5, 2, 6);
            this.tableLayoutPanelCategory.Controls.Add(this.itemBar6, 2, 7);
            this.tableLayoutPanelCategory.Controls.Add(this.itemBar7, 2, 8);
            this.tableLayoutPanelCategory.Controls.Add(this.itemBar8, 2, 9);
            this.tableLayoutPanelCategory.Controls.Add(this.itemBar9, 2, 10);
            this.tableLayoutPanelCategory.Controls.Add(this.itemBar10, 2, 11);
            this.tableLayoutPanelCategory.Location = new System.Drawing.Point(13, 75);
            this.tableLayoutPanelCategory.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelCategory.Name = "tableLayoutPanelCategory";
            this.tableLayoutPanelCategory.RowCount = 12;
            this.tableLayoutPanelCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCategory.Size = new System.Drawing.Size(513, 374);
            this.tableLayoutPanelCategory.TabIndex = 2;
            // 
            // lDisp1
            // 
            this.lDisp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lDisp1.Location = new System.Drawing.Point(7, 66);
            this.lDisp1.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.lDisp1.Name = "lDisp1";
            this.lDisp1.Padding = new System.Windows.Forms.Padding(3);
            this.lDisp1.Size = new System.Drawing.Size(105, 24);
            this.lDisp1.TabIndex = 0;
            this.lDisp1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lDisp2
            // 
            this.lDisp2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lDisp2.Location = new System.Drawing.Point(7, 97);
            this.lDisp2.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.lDisp2.Name = "lDisp2";
            this.lDisp2.Padding = new System.Windows.Forms.Padding(3);
            this.lDisp2.Size = new System.Drawing.Size(105, 24);
            this.lDisp2.TabIndex = 0;
            this.lDisp2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lDisp3
            // 
            this.lDisp3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lDisp3.Location = new System.Drawing.Point(7, 128);
            this.lDisp3.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.lDisp3.Name = "lDisp3";
            this.lDisp3.Padding = new System.Windows.Forms.Padding(3);
            this.lDisp3.Size = new System.Drawing.Size(105, 24);
            this.lDisp3.TabIndex = 0;
            this.lDisp3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lDisp4
            // 
            this.lDisp4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lDisp4.Location = new System.Drawing.Point(7, 159);
            this.lDisp4.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.lDisp4.Name = "lDisp4";
            this.lDisp4.Padding = new System.Windows.Forms.Padding(3);
            this.lDisp4.Size = new System.Drawing.Size(105, 24);
            this.lDisp4.TabIndex = 0;
            this.lDisp4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lDisp5
            // 
            this.lDisp5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lDisp5.Location = new System.Drawing.Point(7, 190);
            this.lDisp5.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.lDisp5.Name = "lDisp5";
            this.lDisp5.Padding = new System.Windows.Forms.Padding(3);
            this.lDisp5.Size = new System.Drawing.Size(105, 24);
            this.lDisp5.TabIndex = 0;
            this.lDisp5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lDisp6
            // 
            this.lDisp6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lDisp6.Location = new System.Drawing.Point(7, 221);
            this.lDisp6.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.lDisp6.Name = "lDisp6";
            this.lDisp6.Padding = new System.Windows.Forms.Padding(3);
            this.lDisp6.Size = new System.Drawing.Size(105, 24);
            this.lDisp6.TabIndex = 0;
            this.lDisp6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lDisp7
            // 
            this.lDisp7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lDisp7.Location = new System.Drawing.Point(7, 252);
            this.lDisp7.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.lDisp7.Name = "lDisp7";
            this.lDisp7.Padding = new System.Windows.Forms.Padding(3);
            this.lDisp7.Size = new System.Drawing.Size(105, 24);
            this.lDisp7.TabIndex = 0;
            this.lDisp7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lDisp8
            // 
            this.lDisp8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lDisp8.Location = new System.Drawing.Point(7, 283);
            this.lDisp8.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.lDisp8.Name = "lDisp8";
            this.lDisp8.Padding = new System.Windows.Forms.Padding(3);
            this.lDisp8.Size = new System.Drawing.Size(105, 24);
            this.lDisp8.TabIndex = 0;
            this.lDisp8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lDisp9
            // 
            this.lDisp9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lDisp9.Location = new System.Drawing.Point(7, 314);
            this.lDisp9.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.lDisp9.Name = "lDisp9";
            this.lDisp9.Padding = new System.Windows.Forms.Padding(3);
            this.lDisp9.Size = new System.Drawing.Size(105, 24);
            this.lDisp9.TabIndex = 0;
            this.lDisp9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lDisp10
            // 
            this.lDisp10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lDisp10.Location = new System.Drawing.Point(7, 345);
            this.lDisp10.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.lDisp10.Name = "lDisp10";
            this.lDisp10.Padding = new System.Windows.Forms.Padding(3);
            this.lDisp10.Size = new System.Drawing.Size(105, 25);
            this.lDisp10.TabIndex = 0;
            this.lDisp10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // colorLabel2
            // 
            this.colorLabel2.Color = System.Drawing.SystemColors.ActiveCaption;
            this.colorLabel2.Location = new System.Drawing.Point(324, 99);
            this.colorLabel2.Margin = new System.Windows.Forms.Padding(5);
            this.colorLabel2.Name = "colorLabel2";
            this.colorLabel2.Size = new System.Drawing.Size(183, 20);
            this.colorLabel2.TabIndex = 46;
            this.colorLabel2.ColorSelected += new System.EventHandler(this.ColorLabelSelected);
            // 
            // colorLabel3
            // 
            this.colorLabel3.Color = System.Drawing.SystemColors.ActiveCaption;
            this.colorLabel3.Location = new System.Drawing.Point(324, 130);
            this.colorLabel3.Margin = new System.Windows.Forms.Padding(5);
            this.colorLabel3.Name = "colorLabel3";
            this.colorLabel3.Size = new System.Drawing.Size(183, 20);
            this.colorLabel3.TabIndex = 46;
            this.colorLabel3.ColorSelected += new System.EventHandler(this.ColorLabelSelected);
            // 
            // colorLabel4
            // 
            this.colorLabel4.Color = System.Drawing.SystemColors.ActiveCaption;
            this.colorLabel4.Location = new System.Drawing.Point(324, 161);
            this.colorLabel4.Margin = new System.Windows.Forms.Padding(5);
            this.colorLabel4.Name = "colorLabel4";
            this.colorLabel4.Size = new System.Drawing.Size(183, 20);
            this.colorLabel4.TabIndex = 46;
            this.colorLabel4.ColorSelected += new System.EventHandler(this.ColorLabelSelected);
            // 
            // colorLabel5
            // 
            this.colorLabel5.Color = System.Drawing.SystemColors.ActiveCaption;
            this.colorLabel5.Location = new System.Drawing.Point(324, 192);
            this.colorLabel5.Margin = new System.Windows.Forms.Padding(5);
            this.colorLabel5.Name = "colorLabel5";
            this.colorLabel5.Size = new System.Drawing.Size(183, 20);
            this.colorLabel5.TabIndex = 46;
            this.colorLabel5.ColorSelected += new System.EventHandler(this.ColorLabelSelected);
            // 
            // colorLabel6
            // 
            this.colorLabel6.Color = System.Drawing.SystemColors.ActiveCaption;
            this.colorLabel6.Location = new System.Drawing.Point(324, 223);
            this.colorLabel6.Margin = new System.Windows.Forms.Padding(5);
            this.colorLabel6.Name = "colorLabel6";
            this.colorLabel6.Size = new System.Drawing.Size(183, 20);
            this.colorLabel6.TabIndex = 46;
            this.colorLabel6.ColorSelected += new System.EventHandler(this.ColorLabelSelected);
            // 
            // colorLabel7
            // 
            this.colorLabel7.Color = System.Drawing.SystemColors.ActiveCaption;
            this.colorLabel7.Location = new System.Drawing.Point(324, 254);
            this.colorLabel7.Margin = new System.Windows.Forms.Padding(5);
            this.colorLabel7.Name = "colorLabel7";
            this.colorLabel7.Size = new System.Drawing.Size(183, 20);
            this.colorLabel7.TabIndex = 46;
            this.colorLabel7.ColorSelected += new System.EventHandler(this.ColorLabelSelected);
            // 
            // colorLabel8
            // 
            this.colorLabel8.Color = System.Drawing.SystemColors.ActiveCaption;
            this.colorLabel8.Location = new System.Drawing.Point(324, 285);
            this.colorLabel8.Margin = new System.Windows.Forms.Padding(5);
            this.colorLabel8.Name = "colorLabel8";
            this.colorLabel8.Size = new System.Drawing.Size(183, 20);
            this.colorLabel8.TabIndex = 46;
            this.colorLabel8.ColorSelected += new System.EventHandler(this.ColorLabelSelected);
            // 
            // colorLabel9
            // 
            this.colorLabel9.Color = System.Drawing.SystemColors.ActiveCaption;
            this.colorLabel9.Location = new System.Drawing.Point(324, 316);
            this.colorLabel9.Margin = new System.Windows.Forms.Padding(5);
            this.colorLabel9.Name = "colorLabel9";
            this.colorLabel9.Size = new System.Drawing.Size(183, 20);
            this.colorLabel9.TabIndex = 46;
            this.colorLabel9.ColorSelected += new System.EventHandler(this.ColorLabelSelected);
            // 
            // colorLabel10
            // 
            this.colorLabel10.Color = System.Drawing.SystemColors.ActiveCaption;
            this.colorLabel10.Location = new System.Drawing.Point(324, 347);
            this.colorLabel10.Margin = new System.Windows.Forms.Padding(5);
            this.colorLabel10.Name = "colorLabel10";
            this.colorLabel10.Size = new System.Drawing.Size(183, 20);
            this.colorLabel10.TabIndex = 46;
            this.colorLabel10.ColorSelected += new System.EventHandler(this.ColorLabelSelected);
            // 
            // colorLabel1
            // 
            this.colorLabel1.Color = System.Drawing.SystemColors.ActiveCaption;
            this.colorLabel1.Location = new System.Drawing.Point(324, 68);
            this.colorLabel1.Margin = new System.Windows.Forms.Padding(5);
            this.colorLabel1.Name = "colorLabel1";
            this.colorLabel1.Size = new System.Drawing.Size(183, 20);
            this.colorLabel1.TabIndex = 46;
            this.colorLabel1.ColorSelected += new System.EventHandler(this.ColorLabelSelected);
            // 
            // colorLabel0
            // 
            this.colorLabel0.Color = System.Drawing.SystemColors.ActiveCaption;
            this.colorLabel0.Location = new System.Drawing.Point(324, 37);
            this.colorLabel0.Margin = new System.Windows.Forms.Padding(5);
            this.colorLabel0.Name = "colorLabel0";
            this.colorLabel0.Size = new System.Drawing.Size(183, 20);
            this.colorLabel0.TabIndex = 46;
            this.colorLabel0.ColorSelected += new System.EventHandler(this.ColorLabelSelected);
            // 
            // lDisp0
            // 
            this.lDisp0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lDisp0.Location = new System.Drawing.Point(7, 35);
            this.lDisp0.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.lDisp0.Name = "lDisp0";
            this.lDisp0.Padding = new System.Windows.Forms.Padding(3);
            this.lDisp0.Size = new System.Drawing.Size(105, 24);
            this.lDisp0.TabIndex = 0;
            this.lDisp0.Text = "デフォルト";
            this.lDisp0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonCategorySetting
            // 
            this.buttonCategorySetting.Location = new System.Drawing.Point(255, 460);
            this.buttonCategorySetting.Name = "buttonCategorySetting";
            this.buttonCategorySetting.Size = new System.Drawing.Size(198, 31);
            this.buttonCategorySetting.TabIndex = 3;
            this.buttonCategorySetting.Text = "カテゴリー設定画面を開く";
            this.buttonCategorySetting.UseVisualStyleBackColor = true;
            this.buttonCategorySetting.Click += new System.EventHandler(this.buttonCategorySetting_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(16, 13);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(456, 54);
            this.label14.TabIndex = 5;
            this.label14.Text = "Googleカレンダーの予定の色に従って、カテゴリーや色を自動的に設定できます。\r\nカテゴリー欄、色ラベルをクリックするとマッピングを設定できます\r\n（色を明示的に指定すると、カテゴリーの色より優先します）";
            // 
            // buttonAutoMapping
            // 
            this.buttonAutoMapping.Location = new System.Drawing.Point(56, 460);
            this.buttonAutoMapping.Name = "buttonAutoMapping";
            this.buttonAutoMapping.Size = new System.Drawing.Size(193, 31);
            this.buttonAutoMapping.TabIndex = 6;
            this.buttonAutoMapping.Text = "カテゴリーを自動で割り振る";
            this.buttonAutoMapping.UseVisualStyleBackColor = true;
            this.buttonAutoMapping.Click += new System.EventHandler(this.buttonAutoMapping_Click);
            // 
            // itemBar0
            // 
            this.itemBar0.BackColor = System.Drawing.Color.Transparent;
            this.itemBar0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemBar0.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.itemBar0.Item = null;
            this.itemBar0.Location = new System.Drawing.Point(152, 34);
            this.itemBar0.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.itemBar0.Name = "itemBar0";
            this.itemBar0.Selected = false;
            this.itemBar0.Size = new System.Drawing.Size(162, 26);
            this.itemBar0.TabIndex = 49;
            this.itemBar0.VisibleAlarmIcon = false;
            this.itemBar0.VisibleTime = false;
            this.itemBar0.Click += new System.EventHandler(this.itemBar_Click);
            // 
            // itemBar1
            // 
            this.itemBar1.BackColor = System.Drawing.Color.Transparent;
            this.itemBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemBar1.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.itemBar1.Item = null;
            this.itemBar1.Location = new System.Drawing.Point(152, 65);
            this.itemBar1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.itemBar1.Name = "itemBar1";
            this.itemBar1.Selected = false;
            this.itemBar1.Size = new System.Drawing.Size(162, 26);
            this.itemBar1.TabIndex = 49;
            this.itemBar1.VisibleAlarmIcon = false;
            this.itemBar1.VisibleTime = false;
            this.itemBar1.Click += new System.EventHandler(this.itemBar_Click);
            // 
            // itemBar2
            // 
            this.itemBar2.BackColor = System.Drawing.Color.Transparent;
            this.itemBar2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemBar2.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.itemBar2.Item = null;
            this.itemBar2.Location = new System.Drawing.Point(152, 96);
            this.itemBar2.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.itemBar2.Name = "itemBar2";
            this.itemBar2.Selected = false;
            this.itemBar2.Size = new System.Drawing.Size(162, 26);
            this.itemBar2.TabIndex = 49;
            this.itemBar2.VisibleAlarmIcon = false;
            this.itemBar2.VisibleTime = false;
            this.itemBar2.Click += new System.EventHandler(this.itemBar_Click);
            // 
            // itemBar3
            // 
            this.itemBar3.BackColor = System.Drawing.Color.Transparent;
            this.itemBar3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemBar3.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.itemBar3.Item = null;
            this.itemBar3.Location = new System.Drawing.Point(152, 127);
            this.itemBar3.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.itemBar3.Name = "itemBar3";
            this.itemBar3.Selected = false;
            this.itemBar3.Size = new System.Drawing.Size(162, 26);
            this.itemBar3.TabIndex = 49;
            this.itemBar3.VisibleAlarmIcon = false;
            this.itemBar3.VisibleTime = false;
            this.itemBar3.Click += new System.EventHandler(this.itemBar_Click);
            // 
            // itemBar4
            // 
            this.itemBar4.BackColor = System.Drawing.Color.Transparent;
            this.itemBar4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemBar4.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.itemBar4.Item = null;
            this.itemBar4.Location = new System.Drawing.Point(152, 158);
            this.itemBar4.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.itemBar4.Name = "itemBar4";
            this.itemBar4.Selected = false;
            this.itemBar4.Size = new System.Drawing.Size(162, 26);
            this.itemBar4.TabIndex = 49;
            this.itemBar4.VisibleAlarmIcon = false;
            this.itemBar4.VisibleTime = false;
            this.itemBar4.Click += new System.EventHandler(this.itemBar_Click);
            // 
            // itemBar5
            // 
            this.itemBar5.BackColor = System.Drawing.Color.Transparent;
            this.itemBar5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemBar5.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.itemBar5.Item = null;
            this.itemBar5.Location = new System.Drawing.Point(152, 189);
            this.itemBar5.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.itemBar5.Name = "itemBar5";
            this.itemBar5.Selected = false;
            this.itemBar5.Size = new System.Drawing.Size(162, 26);
            this.itemBar5.TabIndex = 49;
            this.itemBar5.VisibleAlarmIcon = false;
            this.itemBar5.VisibleTime = false;
            this.itemBar5.Click += new System.EventHandler(this.itemBar_Click);
            // 
            // itemBar6
            // 
            this.itemBar6.BackColor = System.Drawing.Color.Transparent;
            this.itemBar6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemBar6.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.itemBar6.Item = null;
            this.itemBar6.Location = new System.Drawing.Point(152, 220);
            this.itemBar6.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.itemBar6.Name = "itemBar6";
            this.itemBar6.Selected = false;
            this.itemBar6.Size = new System.Drawing.Size(162, 26);
            this.itemBar6.TabIndex = 49;
            this.itemBar6.VisibleAlarmIcon = false;
            this.itemBar6.VisibleTime = false;
            this.itemBar6.Click += new System.EventHandler(this.itemBar_Click);
            // 
            // itemBar7
            // 
            this.itemBar7.BackColor = System.Drawing.Color.Transparent;
            this.itemBar7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemBar7.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.itemBar7.Item = null;
            this.itemBar7.Location = new System.Drawing.Point(152, 251);
            this.itemBar7.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.itemBar7.Name = "itemBar7";
            this.itemBar7.Selected = false;
            this.itemBar7.Size = new System.Drawing.Size(162, 26);
            this.itemBar7.TabIndex = 49;
            this.itemBar7.VisibleAlarmIcon = false;
            this.itemBar7.VisibleTime = false;
            this.itemBar7.Click += new System.EventHandler(this.itemBar_Click);
            // 
            // itemBar8
            // 
            this.itemBar8.BackColor = System.Drawing.Color.Transparent;
            this.itemBar8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemBar8.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.itemBar8.Item = null;
            this.itemBar8.Location = new System.Drawing.Point(152, 282);
            this.itemBar8.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.itemBar8.Name = "itemBar8";
            this.itemBar8.Selected = false;
            this.itemBar8.Size = new System.Drawing.Size(162, 26);
            this.itemBar8.TabIndex = 49;
            this.itemBar8.VisibleAlarmIcon = false;
            this.itemBar8.VisibleTime = false;
            this.itemBar8.Click += new System.EventHandler(this.itemBar_Click);
            // 
            // itemBar9
            // 
            this.itemBar9.BackColor = System.Drawing.Color.Transparent;
            this.itemBar9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemBar9.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.itemBar9.Item = null;
            this.itemBar9.Location = new System.Drawing.Point(152, 313);
            this.itemBar9.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.itemBar9.Name = "itemBar9";
            this.itemBar9.Selected = false;
            this.itemBar9.Size = new System.Drawing.Size(162, 26);
            this.itemBar9.TabIndex = 49;
            this.itemBar9.VisibleAlarmIcon = false;
            this.itemBar9.VisibleTime = false;
            this.itemBar9.Click += new System.EventHandler(this.itemBar_Click);
            // 
            // itemBar10
            // 
            this.itemBar10.BackColor = System.Drawing.Color.Transparent;
            this.itemBar10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemBar10.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.itemBar10.Item = null;
            this.itemBar10.Location = new System.Drawing.Point(152, 344);
            this.itemBar10.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.itemBar10.Name = "itemBar10";
            this.itemBar10.Selected = false;
            this.itemBar10.Size = new System.Drawing.Size(162, 27);
            this.itemBar10.TabIndex = 49;
            this.itemBar10.VisibleAlarmIcon = false;
            this.itemBar10.VisibleTime = false;
            this.itemBar10.Click += new System.EventHandler(this.itemBar_Click);
            // 
            // GoogleColorSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(540, 547);
            this.Controls.Add(this.buttonAutoMapping);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.buttonCategorySetting);
            this.Controls.Add(this.tableLayoutPanelCategory);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GoogleColorSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Googleカレンダーの色のマッピング設定";
            this.Load += new System.EventHandler(this.CategorySettingForm_Load);
            this.tableLayoutPanelCategory.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCategory;
        private Common.Controls.ColorLabel colorLabel0;
        private Common.Controls.ColorLabel colorLabel1;
        private Common.Controls.ColorLabel colorLabel2;
        private Common.Controls.ColorLabel colorLabel3;
        private Common.Controls.ColorLabel colorLabel4;
        private Common.Controls.ColorLabel colorLabel5;
        private Common.Controls.ColorLabel colorLabel6;
        private Common.Controls.ColorLabel colorLabel7;
        private Common.Controls.ColorLabel colorLabel8;
        private Common.Controls.ColorLabel colorLabel9;
        private Common.Controls.ColorLabel colorLabel10;
        private System.Windows.Forms.Label lDisp0;
        private System.Windows.Forms.Label lDisp1;
        private System.Windows.Forms.Label lDisp2;
        private System.Windows.Forms.Label lDisp3;
        private System.Windows.Forms.Label lDisp4;
        private System.Windows.Forms.Label lDisp5;
        private System.Windows.Forms.Label lDisp6;
        private System.Windows.Forms.Label lDisp7;
        private System.Windows.Forms.Label lDisp8;
        private System.Windows.Forms.Label lDisp9;
        private System.Windows.Forms.Label lDisp10;
        private Fentabex.Controls.ItemBar itemBar0;
        private Fentabex.Controls.ItemBar itemBar1;
        private Fentabex.Controls.ItemBar itemBar2;
        private Fentabex.Controls.ItemBar itemBar3;
        private Fentabex.Controls.ItemBar itemBar4;
        private Fentabex.Controls.ItemBar itemBar5;
        private Fentabex.Controls.ItemBar itemBar6;
        private Fentabex.Controls.ItemBar itemBar7;
        private Fentabex.Controls.ItemBar itemBar8;
        private Fentabex.Controls.ItemBar itemBar9;
        private Fentabex.Controls.ItemBar itemBar10;
        private System.Windows.Forms.Button buttonCategorySetting;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button buttonAutoMapping;
    }
}
