namespace Fentabex.Alarm.Control
{
    partial class AlarmItemControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.labelRemainMinute = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.buttonReload = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.itemBar = new Fentabex.Controls.ItemBar();
			this.SuspendLayout();
			// 
			// labelRemainMinute
			// 
			this.labelRemainMinute.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelRemainMinute.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelRemainMinute.Location = new System.Drawing.Point(0, 0);
			this.labelRemainMinute.Name = "labelRemainMinute";
			this.labelRemainMinute.Size = new System.Drawing.Size(100, 24);
			this.labelRemainMinute.TabIndex = 0;
			this.labelRemainMinute.Text = "あと30分";
			this.labelRemainMinute.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// buttonReload
			// 
			this.buttonReload.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonReload.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.buttonReload.Image = global::Fentabex.Properties.Resources.Reload;
			this.buttonReload.Location = new System.Drawing.Point(382, 0);
			this.buttonReload.Name = "buttonReload";
			this.buttonReload.Size = new System.Drawing.Size(24, 24);
			this.buttonReload.TabIndex = 2;
			this.toolTip1.SetToolTip(this.buttonReload, "指定時間後に再通知します");
			this.buttonReload.UseVisualStyleBackColor = true;
			this.buttonReload.Click += new System.EventHandler(this.buttonReload_Click);
			// 
			// buttonDelete
			// 
			this.buttonDelete.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonDelete.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.buttonDelete.Image = global::Fentabex.Properties.Resources.Delete;
			this.buttonDelete.Location = new System.Drawing.Point(406, 0);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(24, 24);
			this.buttonDelete.TabIndex = 2;
			this.toolTip1.SetToolTip(this.buttonDelete, "アラームを削除します");
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// itemBar
			// 
			this.itemBar.BackColor = System.Drawing.Color.White;
			this.itemBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.itemBar.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.itemBar.Item = null;
			this.itemBar.Location = new System.Drawing.Point(100, 0);
			this.itemBar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.itemBar.Name = "itemBar";
			this.itemBar.Selected = false;
			this.itemBar.Size = new System.Drawing.Size(282, 24);
			this.itemBar.TabIndex = 1;
			this.itemBar.VisibleAlarmIcon = false;
			this.itemBar.VisibleTime = false;
			// 
			// AlarmItemControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.itemBar);
			this.Controls.Add(this.buttonReload);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.labelRemainMinute);
			this.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.Name = "AlarmItemControl";
			this.Size = new System.Drawing.Size(430, 24);
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelRemainMinute;
        private Fentabex.Controls.ItemBar itemBar;
        private System.Windows.Forms.Button buttonReload;
        private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.ToolTip toolTip1;

    }
}
