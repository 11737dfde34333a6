namespace Fentabex.Forms {
  partial class TitleBarSettingForm {

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.Label label1;
      System.Windows.Forms.Label label2;
      System.Windows.Forms.Label label3;
      System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "あああああ"}, "baloon.png");
      System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "いいいいい"}, "bomb.png");
      System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "ううううう"}, "event.png");
      System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
            "えええええ"}, "attach.png");
      this.listViewList = new System.Windows.Forms.ListView();
      this.columnHeaderList = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
      this.listViewRightSelected = new System.Windows.Forms.ListView();
      this.columnHeaderSelected = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
      this.buttonRightAdd = new System.Windows.Forms.Button();
      this.buttonRightDel = new System.Windows.Forms.Button();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonRightUp = new System.Windows.Forms.Button();
      this.buttonRightDown = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonApply = new System.Windows.Forms.Button();
      this.listViewLeftSelected = new System.Windows.Forms.ListView();
      this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
      this.buttonLeftAdd = new System.Windows.Forms.Button();
      this.buttonLeftDel = new System.Windows.Forms.Button();
      this.buttonLeftUp = new System.Windows.Forms.Button();
      this.buttonLeftDown = new System.Windows.Forms.Button();
      this.buttonLeftToRight = new System.Windows.Forms.Button();
      this.buttonRightToLeft = new System.Windows.Forms.Button();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.labelDescription = new System.Windows.Forms.Label();
      label1 = new System.Windows.Forms.Label();
      label2 = new System.Windows.Forms.Label();
      label3 = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // label1
      // 
      label1.AutoSize = true;
      label1.Location = new System.Drawing.Point(7, 6);
      label1.Name = "label1";
      label1.Size = new System.Drawing.Size(92, 18);
      label1.TabIndex = 8;
      label1.Text = "指定可能な機能";
      // 
      // label2
      // 
      label2.AutoSize = true;
      label2.Location = new System.Drawing.Point(343, 6);
      label2.Name = "label2";
      label2.Size = new System.Drawing.Size(44, 18);
      label2.TabIndex = 8;
      label2.Text = "左詰め";
      // 
      // label3
      // 
      label3.AutoSize = true;
      label3.Location = new System.Drawing.Point(343, 161);
      label3.Name = "label3";
      label3.Size = new System.Drawing.Size(44, 18);
      label3.TabIndex = 8;
      label3.Text = "右詰め";
      // 
      // listViewList
      // 
      this.listViewList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderList});
      this.listViewList.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.listViewList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      listViewItem1.Tag = ((object)("機能１"));
      listViewItem2.Tag = ((object)("機能２"));
      listViewItem3.Tag = ((object)("機能３"));
      listViewItem4.Tag = ((object)("機能４"));
      this.listViewList.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4});
      this.listViewList.Location = new System.Drawing.Point(10, 28);
      this.listViewList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.listViewList.Name = "listViewList";
      this.listViewList.Size = new System.Drawing.Size(298, 269);
      this.listViewList.TabIndex = 0;
      this.listViewList.UseCompatibleStateImageBehavior = false;
      this.listViewList.View = System.Windows.Forms.View.Details;
      this.listViewList.Click += new System.EventHandler(this.ListViewList_Click);
      this.listViewList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListView_MouseDown);
      // 
      // columnHeaderList
      // 
      this.columnHeaderList.Text = " ";
      this.columnHeaderList.Width = 275;
      // 
      // listViewRightSelected
      // 
      this.listViewRightSelected.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSelected});
      this.listViewRightSelected.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.listViewRightSelected.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.listViewRightSelected.Location = new System.Drawing.Point(346, 183);
      this.listViewRightSelected.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.listViewRightSelected.Name = "listViewRightSelected";
      this.listViewRightSelected.Size = new System.Drawing.Size(298, 115);
      this.listViewRightSelected.TabIndex = 1;
      this.listViewRightSelected.UseCompatibleStateImageBehavior = false;
      this.listViewRightSelected.View = System.Windows.Forms.View.Details;
      this.listViewRightSelected.Click += new System.EventHandler(this.ListViewRightSelected_Click);
      this.listViewRightSelected.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListView_MouseDown);
      // 
      // columnHeaderSelected
      // 
      this.columnHeaderSelected.Text = " ";
      this.columnHeaderSelected.Width = 275;
      // 
      // buttonRightAdd
      // 
      this.buttonRightAdd.Location = new System.Drawing.Point(314, 202);
      this.buttonRightAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.buttonRightAdd.Name = "buttonRightAdd";
      this.buttonRightAdd.Size = new System.Drawing.Size(26, 28);
      this.buttonRightAdd.TabIndex = 2;
      this.buttonRightAdd.Text = ">";
      this.buttonRightAdd.UseVisualStyleBackColor = true;
      this.buttonRightAdd.Click += new System.EventHandler(this.ButtonRightAdd_Click);
      // 
      // buttonRightDel
      // 
      this.buttonRightDel.Location = new System.Drawing.Point(314, 238);
      this.buttonRightDel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.buttonRightDel.Name = "buttonRightDel";
      this.buttonRightDel.Size = new System.Drawing.Size(26, 28);
      this.buttonRightDel.TabIndex = 2;
      this.buttonRightDel.Text = "<";
      this.buttonRightDel.UseVisualStyleBackColor = true;
      this.buttonRightDel.Click += new System.EventHandler(this.ButtonRightDel_Click);
      // 
      // buttonOK
      // 
      this.buttonOK.Location = new System.Drawing.Point(166, 324);
      this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(96, 28);
      this.buttonOK.TabIndex = 3;
      this.buttonOK.Text = "&OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
      // 
      // buttonRightUp
      // 
      this.buttonRightUp.Location = new System.Drawing.Point(650, 202);
      this.buttonRightUp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.buttonRightUp.Name = "buttonRightUp";
      this.buttonRightUp.Size = new System.Drawing.Size(26, 28);
      this.buttonRightUp.TabIndex = 5;
      this.buttonRightUp.Text = "↑";
      this.buttonRightUp.UseVisualStyleBackColor = true;
      this.buttonRightUp.Click += new System.EventHandler(this.ButtonRightUp_Click);
      // 
      // buttonRightDown
      // 
      this.buttonRightDown.Location = new System.Drawing.Point(650, 238);
      this.buttonRightDown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.buttonRightDown.Name = "buttonRightDown";
      this.buttonRightDown.Size = new System.Drawing.Size(26, 28);
      this.buttonRightDown.TabIndex = 5;
      this.buttonRightDown.Text = "↓";
      this.buttonRightDown.UseVisualStyleBackColor = true;
      this.buttonRightDown.Click += new System.EventHandler(this.ButtonRightDown_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Location = new System.Drawing.Point(372, 324);
      this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(96, 28);
      this.buttonCancel.TabIndex = 6;
      this.buttonCancel.Text = "(&C)キャンセル";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
      // 
      // buttonApply
      // 
      this.buttonApply.Location = new System.Drawing.Point(270, 324);
      this.buttonApply.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.buttonApply.Name = "buttonApply";
      this.buttonApply.Size = new System.Drawing.Size(96, 28);
      this.buttonApply.TabIndex = 7;
      this.buttonApply.Text = "(&A)適用";
      this.buttonApply.UseVisualStyleBackColor = true;
      this.buttonApply.Click += new System.EventHandler(this.ButtonApply_Click);
      // 
      // listViewLeftSelected
      // 
      this.listViewLeftSelected.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
      this.listViewLeftSelected.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.listViewLeftSelected.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.listViewLeftSelected.Location = new System.Drawing.Point(346, 28);
      this.listViewLeftSelected.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.listViewLeftSelected.Name = "listViewLeftSelected";
      this.listViewLeftSelected.Size = new System.Drawing.Size(298, 115);
      this.listViewLeftSelected.TabIndex = 1;
      this.listViewLeftSelected.UseCompatibleStateImageBehavior = false;
      this.listViewLeftSelected.View = System.Windows.Forms.View.Details;
      this.listViewLeftSelected.Click += new System.EventHandler(this.ListViewLeftSelected_Click);
      this.listViewLeftSelected.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListView_MouseDown);
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = " ";
      this.columnHeader1.Width = 275;
      // 
      // buttonLeftAdd
      // 
      this.buttonLeftAdd.Location = new System.Drawing.Point(314, 51);
      this.buttonLeftAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.buttonLeftAdd.Name = "buttonLeftAdd";
      this.buttonLeftAdd.Size = new System.Drawing.Size(26, 28);
      this.buttonLeftAdd.TabIndex = 2;
      this.buttonLeftAdd.Text = ">";
      this.buttonLeftAdd.UseVisualStyleBackColor = true;
      this.buttonLeftAdd.Click += new System.EventHandler(this.ButtonLeftAdd_Click);
      // 
      // buttonLeftDel
      // 
      this.buttonLeftDel.Location = new System.Drawing.Point(314, 87);
      this.buttonLeftDel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.buttonLeftDel.Name = "buttonLeftDel";
      this.buttonLeftDel.Size = new System.Drawing.Size(26, 28);
      this.buttonLeftDel.TabIndex = 2;
      this.buttonLeftDel.Text = "<";
      this.buttonLeftDel.UseVisualStyleBackColor = true;
      this.buttonLeftDel.Click += new System.EventHandler(this.ButtonLeftDel_Click);
      // 
      // buttonLeftUp
      // 
      this.buttonLeftUp.Location = new System.Drawing.Point(650, 51);
      this.buttonLeftUp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.buttonLeftUp.Name = "buttonLeftUp";
      this.buttonLeftUp.Size = new System.Drawing.Size(26, 28);
      this.buttonLeftUp.TabIndex = 5;
      this.buttonLeftUp.Text = "↑";
      this.buttonLeftUp.UseVisualStyleBackColor = true;
      this.buttonLeftUp.Click += new System.EventHandler(this.ButtonLeftUp_Click);
      // 
      // buttonLeftDown
      // 
      this.buttonLeftDown.Location = new System.Drawing.Point(650, 87);
      this.buttonLeftDown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.buttonLeftDown.Name = "buttonLeftDown";
      this.buttonLeftDown.Size = new System.Drawing.Size(26, 28);
      this.buttonLeftDown.TabIndex = 5;
      this.buttonLeftDown.Text = "↓";
      this.buttonLeftDown.UseVisualStyleBackColor = true;
      this.buttonLeftDown.Click += new System.EventHandler(this.ButtonLeftDown_Click);
      // 
      // buttonLeftToRight
      // 
      this.buttonLeftToRight.Location = new System.Drawing.Point(406, 150);
      this.buttonLeftToRight.Name = "buttonLeftToRight";
      this.buttonLeftToRight.Size = new System.Drawing.Size(39, 23);
      this.buttonLeftToRight.TabIndex = 9;
      this.buttonLeftToRight.Text = "↓";
      this.buttonLeftToRight.UseVisualStyleBackColor = true;
      this.buttonLeftToRight.Click += new System.EventHandler(this.ButtonLeftToRight_Click);
      // 
      // buttonRightToLeft
      // 
      this.buttonRightToLeft.Location = new System.Drawing.Point(451, 150);
      this.buttonRightToLeft.Name = "buttonRightToLeft";
      this.buttonRightToLeft.Size = new System.Drawing.Size(39, 23);
      this.buttonRightToLeft.TabIndex = 9;
      this.buttonRightToLeft.Text = "↑";
      this.buttonRightToLeft.UseVisualStyleBackColor = true;
      this.buttonRightToLeft.Click += new System.EventHandler(this.ButtonRightToLeft_Click);
      // 
      // labelDescription
      // 
      this.labelDescription.AutoSize = true;
      this.labelDescription.Location = new System.Drawing.Point(11, 301);
      this.labelDescription.Name = "labelDescription";
      this.labelDescription.Size = new System.Drawing.Size(572, 18);
      this.labelDescription.TabIndex = 10;
      this.labelDescription.Text = "　　　　　　　　　　　　　　　　　　　　　　　　　　　　　　　　　　　　　　　　　　　　";
      // 
      // TitleBarSettingForm
      // 
      this.AcceptButton = this.buttonOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(686, 359);
      this.Controls.Add(this.labelDescription);
      this.Controls.Add(this.buttonRightToLeft);
      this.Controls.Add(this.buttonLeftToRight);
      this.Controls.Add(label3);
      this.Controls.Add(label2);
      this.Controls.Add(label1);
      this.Controls.Add(this.buttonApply);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonLeftDown);
      this.Controls.Add(this.buttonRightDown);
      this.Controls.Add(this.buttonLeftUp);
      this.Controls.Add(this.buttonRightUp);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.buttonLeftDel);
      this.Controls.Add(this.buttonRightDel);
      this.Controls.Add(this.buttonLeftAdd);
      this.Controls.Add(this.buttonRightAdd);
      this.Controls.Add(this.listViewLeftSelected);
      this.Controls.Add(this.listViewRightSelected);
      this.Controls.Add(this.listViewList);
      this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.Name = "TitleBarSettingForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "タイトルバーのアイテム設定";
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    private System.Windows.Forms.ListView listViewList;
    private System.Windows.Forms.ListView listViewRightSelected;
    private System.Windows.Forms.Button buttonRightAdd;
    private System.Windows.Forms.Button buttonRightDel;
    private System.Windows.Forms.ColumnHeader columnHeaderSelected;
    private System.Windows.Forms.ColumnHeader columnHeaderList;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonRightUp;
    private System.Windows.Forms.Button buttonRightDown;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonApply;
    private System.Windows.Forms.ListView listViewLeftSelected;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.Button buttonLeftAdd;
    private System.Windows.Forms.Button buttonLeftDel;
    private System.Windows.Forms.Button buttonLeftUp;
    private System.Windows.Forms.Button buttonLeftDown;
    private System.Windows.Forms.Button buttonLeftToRight;
    private System.Windows.Forms.Button buttonRightToLeft;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.Label labelDescription;
  }
}
