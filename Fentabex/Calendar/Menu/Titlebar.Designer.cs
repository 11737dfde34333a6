namespace Fentabex.Calendar.Menu
{
	partial class Titlebar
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Titlebar));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "基本SEP予定新規登録");
			this.imageList1.Images.SetKeyName(1, "基本SEPカレンダー表示");
			this.imageList1.Images.SetKeyName(2, "基本SEPスケジューラー表示");
			this.imageList1.Images.SetKeyName(3, "基本SEP検索");
			this.imageList1.Images.SetKeyName(4, "基本SEP設定");
			this.imageList1.Images.SetKeyName(5, "基本SEP最小化と元に戻す");
			this.imageList1.Images.SetKeyName(6, "基本SEP自動最小化一時停止");
			this.imageList1.Images.SetKeyName(7, "基本SEP終了");
			this.imageList1.Images.SetKeyName(8, "カレンダーSEP表示月変更");
			this.imageList1.Images.SetKeyName(9, "カレンダーSEP前年に移動");
			this.imageList1.Images.SetKeyName(10, "カレンダーSEP前月に移動");
			this.imageList1.Images.SetKeyName(11, "カレンダーSEP今月に移動");
			this.imageList1.Images.SetKeyName(12, "カレンダーSEP次月に移動");
			this.imageList1.Images.SetKeyName(13, "カレンダーSEP次年に移動");
			this.imageList1.Images.SetKeyName(14, "カレンダーSEPカレンダー表示方法設定");
			this.imageList1.Images.SetKeyName(15, "カレンダーSEP表示月数切替");
			this.imageList1.Images.SetKeyName(16, "カレンダーSEP表示月数切替の基準位置");
			this.imageList1.Images.SetKeyName(17, "カレンダーSEP表示月数をマウスで指定");
			this.imageList1.Images.SetKeyName(18, "カレンダーSEP表示日を一覧から選択");
			this.imageList1.Images.SetKeyName(19, "カレンダーSEP画面中央に移動");
			this.imageList1.Images.SetKeyName(20, "スケジューラーSEPスケジューラー表示方法");
			this.imageList1.Images.SetKeyName(21, "スケジューラーSEP1日だけ表示");
			this.imageList1.Images.SetKeyName(22, "スケジューラーSEP選択範囲を表示");
			this.imageList1.Images.SetKeyName(23, "スケジューラーSEP月から金曜日表示");
			this.imageList1.Images.SetKeyName(24, "スケジューラーSEP1週間分表示");
			this.imageList1.Images.SetKeyName(25, "スケジューラーSEP1か月分表示");
			this.imageList1.Images.SetKeyName(26, "同期SEPGoogleカレンダー同期");
			this.imageList1.Images.SetKeyName(27, "同期SEPGoogleカレンダー表示");
			this.imageList1.Images.SetKeyName(28, "同期SEPOutlook同期");
			this.imageList1.Images.SetKeyName(29, "同期SEPすべて同期");
			this.imageList1.Images.SetKeyName(30, "スペーサー");
			this.imageList1.Images.SetKeyName(31, "情報SEP天気予報");
			this.imageList1.Images.SetKeyName(32, "情報SEPこの日何の日");
			this.imageList1.Images.SetKeyName(33, "情報SEPテレビ番組表");
			this.imageList1.Images.SetKeyName(34, "情報SEP情報メニュー");
			this.imageList1.Images.SetKeyName(35, "コンテキストメニューのみSEP選択中の日を休日に設定");
			// 
			// toolTip
			// 
			this.toolTip.ShowAlways = true;
			this.toolTip.Popup += new System.Windows.Forms.PopupEventHandler(this.ToolTip_Popup);
			// 
			// Titlebar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ClientSize = new System.Drawing.Size(314, 20);
			this.DataBindings.Add(new System.Windows.Forms.Binding("TopMost", global::Fentabex.Properties.Settings.Default, "CalendarTopMost", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Titlebar";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.TopMost = global::Fentabex.Properties.Settings.Default.CalendarTopMost;
			this.VisibleChanged += new System.EventHandler(this.Titlebar_VisibleChanged);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TitleBar_MouseClick);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitleBar_MouseDown);
			this.MouseLeave += new System.EventHandler(this.TitleBar_MouseLeave);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TitleBar_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TitleBar_MouseUp);
			this.Move += new System.EventHandler(this.TitleBar_Move);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolTip toolTip;
	}
}
