namespace Fentabex.Forms {
    partial class CalendarForm {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
                if (null != this.mouseHook) {
                    this.mouseHook.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalendarForm));
            this.monthView = new Fentabex.Calendar.MonthView();
            this.SuspendLayout();
            // 
            // monthView
            // 
            this.monthView.AllowDrop = true;
            this.monthView.BackColor = System.Drawing.Color.White;
            this.monthView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monthView.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.monthView.Location = new System.Drawing.Point(0, 0);
            this.monthView.Margin = new System.Windows.Forms.Padding(0);
            this.monthView.MaxSelectionCount = 35;
            this.monthView.Name = "monthView";
            this.monthView.Size = new System.Drawing.Size(191, 182);
            this.monthView.TabIndex = 0;
            this.monthView.Text = "Fentabex";
            this.monthView.Today = new System.DateTime(2012, 2, 5, 22, 6, 40, 773);
            this.monthView.SelectionChanged += new System.EventHandler(this.monthView_SelectionChanged);
            this.monthView.DragDrop += new System.Windows.Forms.DragEventHandler(this.monthView_DragDrop);
            this.monthView.DragEnter += new System.Windows.Forms.DragEventHandler(this.monthView_DragEnter);
            this.monthView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.monthView_KeyDown);
            this.monthView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.monthView_MouseClick);
            this.monthView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.monthView_MouseDoubleClick);
            this.monthView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.monthView_MouseDown);
            this.monthView.MouseLeave += new System.EventHandler(this.monthView_MouseLeave);
            this.monthView.MouseMove += new System.Windows.Forms.MouseEventHandler( this.monthView_MouseMove);
            this.monthView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.monthView_MouseUp);
            // 
            // CalendarForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(191, 182);
            this.Controls.Add(this.monthView);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Opacity", global::Fentabex.Properties.Settings.Default, "Opacity", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("TopMost", global::Fentabex.Properties.Settings.Default, "CalendarTopMost", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(-10000, -10000);
            this.Name = "CalendarForm";
            this.Opacity = global::Fentabex.Properties.Settings.Default.Opacity;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Fentabex";
            this.TopMost = global::Fentabex.Properties.Settings.Default.CalendarTopMost;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CalendarForm_FormClosing);
            this.Shown += new System.EventHandler(this.CalendarForm_Shown);
            this.ResizeEnd += new System.EventHandler(this.CalendarForm_ResizeEnd);
            this.Move += new System.EventHandler(this.CalendarForm_Move);
            this.Resize += new System.EventHandler(this.CalendarForm_Resize);
            this.ResumeLayout(false);
        }

        #endregion

        private Fentabex.Calendar.MonthView monthView;
    }
}
