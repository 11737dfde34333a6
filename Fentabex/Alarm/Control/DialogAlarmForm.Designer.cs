namespace Fentabex.Alarm.Control
{
    partial class DialogAlarmForm
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナ で生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.buttonDeleteAll = new System.Windows.Forms.Button();
            this.buttonReloadAll = new System.Windows.Forms.Button();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi10 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi15 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi30 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi60 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi120 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi180 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi360 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi720 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi1440 = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel.AutoScroll = true;
            this.flowLayoutPanel.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanel.Location = new System.Drawing.Point(9, 28);
            this.flowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(447, 107);
            this.flowLayoutPanel.TabIndex = 0;
            // 
            // buttonDeleteAll
            // 
            this.buttonDeleteAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonDeleteAll.Image = global::Fentabex.Properties.Resources.Delete;
            this.buttonDeleteAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDeleteAll.Location = new System.Drawing.Point(239, 142);
            this.buttonDeleteAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonDeleteAll.Name = "buttonDeleteAll";
            this.buttonDeleteAll.Size = new System.Drawing.Size(105, 36);
            this.buttonDeleteAll.TabIndex = 1;
            this.buttonDeleteAll.Text = "　すべて削除";
            this.toolTip.SetToolTip(this.buttonDeleteAll, "表示されているすべてのアラームを削除します");
            this.buttonDeleteAll.UseVisualStyleBackColor = true;
            this.buttonDeleteAll.Click += new System.EventHandler(this.DeleteAllAlarm);
            // 
            // buttonReloadAll
            // 
            this.buttonReloadAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonReloadAll.Image = global::Fentabex.Properties.Resources.Reload;
            this.buttonReloadAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonReloadAll.Location = new System.Drawing.Point(112, 142);
            this.buttonReloadAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonReloadAll.Name = "buttonReloadAll";
            this.buttonReloadAll.Size = new System.Drawing.Size(105, 36);
            this.buttonReloadAll.TabIndex = 1;
            this.buttonReloadAll.Text = "　すべて再通知";
            this.toolTip.SetToolTip(this.buttonReloadAll, "表示されているすべて予定を指定時間後に再通知します");
            this.buttonReloadAll.UseVisualStyleBackColor = true;
            this.buttonReloadAll.Click += new System.EventHandler(this.DisplayReloadAlarmMenu);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi1,
            this.tsmi3,
            this.tsmi5,
            this.tsmi10,
            this.tsmi15,
            this.tsmi30,
            this.toolStripMenuItem1,
            this.tsmi60,
            this.tsmi120,
            this.tsmi180,
            this.tsmi360,
            this.tsmi720,
            this.tsmi1440});
            this.contextMenu.Name = "contextMenuStrip";
            this.contextMenu.Size = new System.Drawing.Size(127, 274);
            // 
            // tsmi1
            // 
            this.tsmi1.Name = "tsmi1";
            this.tsmi1.Size = new System.Drawing.Size(126, 22);
            this.tsmi1.Tag = "1";
            this.tsmi1.Text = "1分後";
            this.tsmi1.Click += new System.EventHandler(this.SelectedMenu);
            // 
            // tsmi3
            // 
            this.tsmi3.Name = "tsmi3";
            this.tsmi3.Size = new System.Drawing.Size(126, 22);
            this.tsmi3.Tag = "3";
            this.tsmi3.Text = "3分後";
            this.tsmi3.Click += new System.EventHandler(this.SelectedMenu);
            // 
            // tsmi5
            // 
            this.tsmi5.Name = "tsmi5";
            this.tsmi5.Size = new System.Drawing.Size(126, 22);
            this.tsmi5.Tag = "5";
            this.tsmi5.Text = "5分後";
            this.tsmi5.Click += new System.EventHandler(this.SelectedMenu);
            // 
            // tsmi10
            // 
            this.tsmi10.Name = "tsmi10";
            this.tsmi10.Size = new System.Drawing.Size(126, 22);
            this.tsmi10.Tag = "10";
            this.tsmi10.Text = "10分後";
            this.tsmi10.Click += new System.EventHandler(this.SelectedMenu);
            // 
            // tsmi15
            // 
            this.tsmi15.Name = "tsmi15";
            this.tsmi15.Size = new System.Drawing.Size(126, 22);
            this.tsmi15.Tag = "15";
            this.tsmi15.Text = "15分後";
            this.tsmi15.Click += new System.EventHandler(this.SelectedMenu);
            // 
            // tsmi30
            // 
            this.tsmi30.Name = "tsmi30";
            this.tsmi30.Size = new System.Drawing.Size(126, 22);
            this.tsmi30.Tag = "30";
            this.tsmi30.Text = "30分後";
            this.tsmi30.Click += new System.EventHandler(this.SelectedMenu);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(123, 6);
            // 
            // tsmi60
            // 
            this.tsmi60.Name = "tsmi60";
            this.tsmi60.Size = new System.Drawing.Size(126, 22);
            this.tsmi60.Tag = "60";
            this.tsmi60.Text = "1時間後";
            this.tsmi60.Click += new System.EventHandler(this.SelectedMenu);
            // 
            // tsmi120
            // 
            this.tsmi120.Name = "tsmi120";
            this.tsmi120.Size = new System.Drawing.Size(126, 22);
            this.tsmi120.Tag = "120";
            this.tsmi120.Text = "2時間後";
            this.tsmi120.Click += new System.EventHandler(this.SelectedMenu);
            // 
            // tsmi180
            // 
            this.tsmi180.Name = "tsmi180";
            this.tsmi180.Size = new System.Drawing.Size(126, 22);
            this.tsmi180.Tag = "180";
            this.tsmi180.Text = "3時間後";
            this.tsmi180.Click += new System.EventHandler(this.SelectedMenu);
            // 
            // tsmi360
            // 
            this.tsmi360.Name = "tsmi360";
            this.tsmi360.Size = new System.Drawing.Size(126, 22);
            this.tsmi360.Tag = "360";
            this.tsmi360.Text = "6時間後";
            this.tsmi360.Click += new System.EventHandler(this.SelectedMenu);
            // 
            // tsmi720
            // 
            this.tsmi720.Name = "tsmi720";
            this.tsmi720.Size = new System.Drawing.Size(126, 22);
            this.tsmi720.Tag = "720";
            this.tsmi720.Text = "12時間後";
            this.tsmi720.Click += new System.EventHandler(this.SelectedMenu);
            // 
            // tsmi1440
            // 
            this.tsmi1440.Name = "tsmi1440";
            this.tsmi1440.Size = new System.Drawing.Size(126, 22);
            this.tsmi1440.Tag = "1440";
            this.tsmi1440.Text = "24時間後";
            this.tsmi1440.Click += new System.EventHandler(this.SelectedMenu);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // DialogAlarmForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CanClose = false;
            this.CanMinimumize = false;
            this.CanTitlebarOnly = false;
            this.ClientSize = new System.Drawing.Size(463, 186);
            this.ControlBox = false;
            this.Controls.Add(this.buttonDeleteAll);
            this.Controls.Add(this.flowLayoutPanel);
            this.Controls.Add(this.buttonReloadAll);
            this.Image = global::Fentabex.Properties.Resources.Bell;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinHeight = 186;
            this.MinimizeBox = false;
            this.MinWidth = 400;
            this.Name = "DialogAlarmForm";
            this.ShowInTaskbar = false;
            this.Text = "Fentabex アラーム";
            this.TopMost = true;
            this.Resize += new System.EventHandler(this.ResizeItemWidth);
            // The handler that applies IsTopDialogAlarm was not attached.
            this.Load += new System.EventHandler(this.alarmNotifyControl_Load);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.Button buttonReloadAll;
        private System.Windows.Forms.Button buttonDeleteAll;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmi1;
        private System.Windows.Forms.ToolStripMenuItem tsmi3;
        private System.Windows.Forms.ToolStripMenuItem tsmi5;
        private System.Windows.Forms.ToolStripMenuItem tsmi10;
        private System.Windows.Forms.ToolStripMenuItem tsmi15;
        private System.Windows.Forms.ToolStripMenuItem tsmi30;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmi60;
        private System.Windows.Forms.ToolStripMenuItem tsmi120;
        private System.Windows.Forms.ToolStripMenuItem tsmi180;
        private System.Windows.Forms.ToolStripMenuItem tsmi360;
        private System.Windows.Forms.ToolStripMenuItem tsmi720;
        private System.Windows.Forms.ToolStripMenuItem tsmi1440;
        private System.Windows.Forms.Timer timer1;
    }
}
