/*
 * Edits the calendar's look live: every control reads from and writes to the settings object held
 * by the calendar's month view, and each change is redrawn at once through Repaint. Initialize
 * copies settings into the controls, partly by pairing each settings property with a control named
 * by a prefix (ccl, cl, sl, fl) plus the property name, and the SetProperty overloads reverse that
 * pairing by stripping the prefix. Cancel reloads the stored settings, Apply and OK save them, and
 * the theme combo box swaps in a whole settings object loaded from an XML file. The color editors
 * push their color to the checked color labels, and a single checked label's color is pulled back
 * into its editor under the IsUpdatingFromVisualDesigner guard.
 */
using Fentabex.Util;
using Common;
using Common.Util;
using Libs.ColorEditor;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Common.Controls;
using System.Diagnostics;
using System.IO;
using Fentabex.Calendar;
using Fentabex.Properties;
namespace Fentabex.Forms
{
	/// <summary>
	/// カレンダー色設定画面の処理を担う。
	/// </summary>
	public partial class CalendarColorSettingForm : Form
	{
		/// <summary>
		/// Set only while a checked label's color is being written into a color editor; both
		/// NeedUpdateUI handlers return early while it is set, so that load is not pushed back out
		/// to the labels and repainted.
		/// </summary>
		bool IsUpdatingFromVisualDesigner = false;

		#region コントロール
		#endregion

		#region プロパティ
		/// <summary>
		/// Pass-through to the month view's object: the setter replaces what the calendar draws,
		/// and the getter reads it anew on each access, so after Load or a reset every method here
		/// works on the new instance.
		/// </summary>
		UISetting UISetting
		{
			get { return CalendarForm.Instance.MonthView.UISetting; }
			set { CalendarForm.Instance.MonthView.UISetting = value; }
		}
		Fentabex.Calendar.MonthView MonthView
		{
			get { return CalendarForm.Instance.MonthView; }
		}
		#endregion

		#region 定数文字列
		/// <summary>
		/// Relative path, so Directory.GetFiles resolves it against the working directory; the save
		/// dialog drops the leading "." to append "\theme\calendar" to the application folder.
		/// </summary>
		readonly string ThemeDir = @".\theme\calendar";
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CalendarColorSettingForm()
		{
			// The GUI-thread check is skipped in the designer.
			if (!this.DesignMode)
			{
                ThreadUtil.CheckIfRunAsGuiThread();
			}

			InitializeComponent();

			// Each title-bar radio button carries in its Tag the show type it stands for.
			rbTitleBarOnTime.Tag = TitleBarShowType.OnTime;
			rbTitleBarHidden.Tag = TitleBarShowType.Hiden;
			rbTitleBarAlways.Tag = TitleBarShowType.Always;

			// Must follow InitializeComponent, since it writes into the designer-created controls.
			Initialize();
			InitThemeComboBoxItem();
			CalendarForm.Instance.Show();
		}

		#region 再描画に関する処理
		/// <summary>
		/// 再描画する。
		/// </summary>
		void Repaint()
		{
			CalendarForm cf = CalendarForm.Instance;
			// 再描画の命令を下す。
			cf.SetRegion();
			cf.ReCalc();
			// Moving back one month and forward one leaves the displayed month where it was while
			// sending it through a month change with the current settings.
			cf.MonthView.MoveMonth(-1);
			cf.MonthView.MoveMonth(1);
			cf.SetMouseHook();

			cf.TitleBar.SetRegion();
			cf.TitleBar.Invalidate();

			FormUtil.Relocate(cf);
		}
		#endregion

		/// <summary>
		/// human engineeringのために分割。
		/// </summary>
		void Initialize()
		{
			InitializeDisplay();
			InitColor(this);
			InitializeImage();
			InitializeTransparent();
			InitializeEtc();
		}

		/// <summary>
		/// Descends into child controls first, then, for each public settings property, looks for a
		/// direct child named prefix plus property name, e.g. ColorTitleBar1 tries
		/// cclColorTitleBar1, then clColorTitleBar1, slColorTitleBar1, flColorTitleBar1. The string
		/// indexer yields null when no child has that name, so the first prefix found wins. The
		/// property's type must match the cast (Color, decimal or Font), or the cast throws.
		/// </summary>
		void InitColor(Control control)
		{
			foreach(Control c in control.Controls){
				InitColor(c);
			}
			foreach(var pi in typeof(UISetting).GetProperties()){
				string controlName = "ccl" + pi.Name;
				CheckedColorLabel ccl = control.Controls[controlName] as CheckedColorLabel;
				if (ccl != null) {
					ccl.Color = (Color)pi.GetValue(UISetting, null);
					continue;
				}
				controlName = "cl" + pi.Name;
				ColorLabel cl = control.Controls[controlName] as ColorLabel;
				if (cl != null) {
					cl.Color = (Color)pi.GetValue(UISetting, null);
					continue;
				}
				controlName = "sl" + pi.Name;
				SliderLabel sl = control.Controls[controlName] as SliderLabel;
				if (sl != null) {
					sl.Value = (decimal)pi.GetValue(UISetting, null);
					continue;
				}
				controlName = "fl" + pi.Name;
				FontLabel fl = control.Controls[controlName] as FontLabel;
				if (fl != null) {
					fl.SelectedFont = (Font)pi.GetValue(UISetting, null);
				}
			}
		}
		/// <summary>
		/// 表示タブを初期化する。
		/// </summary>
		void InitializeDisplay()
		{
			monthTitleFormatTextBox.Text = UISetting.MonthTitleFormat;
			slCalendarMargin.Value = UISetting.CalendarMargin;
			slRadiusCornerTopLeft.Value = UISetting.RadiusCornerTopLeft;
			slRadiusCornerTopRight.Value = UISetting.RadiusCornerTopRight;
			slRadiusCornerBottomLeft.Value = UISetting.RadiusCornerBottomLeft;
			slRadiusCornerBottomRight.Value = UISetting.RadiusCornerBottomRight;

			SetDayNameRadioButton();
			InitWeekSetting();
			InitItemPadding();
			SetTitleBarShowType();
			colorLabelTitleBar1.Color = UISetting.ColorTitleBar1;
			colorLabelTitleBar2.Color = UISetting.ColorTitleBar2;
			InitTitleBarGradient();
		}
		/// <summary>
		/// 画像タブを初期化する。
		/// </summary>
		void InitializeImage()
		{
			backImageFileNameTextBox.Text = UISetting.BackImageFileName;
			backImagePictureBox.Image = ImageManager.BackImage;
			slBackImageTransparency.Value = UISetting.BackImageTransparency;
			slBackImageRate.Value = UISetting.BackImageRate;
			InitImageSetList();
			InitBackImageLayout();
			BackgroundPatternInit();

			InitItemCountImage();
			InitMonthArrowList();
		}
		/// <summary>
		/// 透明タブを初期化する。
		/// </summary>
		void InitializeTransparent(){
			cbTransparent.Checked = UISetting.EnableTransparent;
			cbSeeThroughFentabex.Checked = UISetting.SeeThroughFentabex;
			cbFocusOnHover.Checked = UISetting.EnableFocusOnHover;
			SetTransparentCheckButtonState();
		}
		/// <summary>
		/// その他タブを初期化する。
		/// </summary>
		void InitializeEtc(){
			// The "all corners" slider is set only when the four radii agree: 5,5,5,5 gives 5,
			// while 5,5,5,0 leaves it as it was.
			if(slRadiusCornerTopLeft.Value == slRadiusCornerTopRight.Value
			   && slRadiusCornerBottomLeft.Value == slRadiusCornerBottomRight.Value
			   && slRadiusCornerTopLeft.Value == slRadiusCornerBottomLeft.Value){
				slRadiusCornerAll.Value = slRadiusCornerTopLeft.Value;
			}
		}

		/// <summary>
		/// グループボックスのタイトル部分がクリックされた時にタグを畳む。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void GroupBoxClicked(object sender, MouseEventArgs e)
		{
			MyGroupBox box = sender as MyGroupBox;
			// Only clicks within the top 22 pixels, the title strip, toggle the box.
			if(22 < e.Y){			// 高さが22pixelを超えるならだめ
				return;
			}

			// AutoSize doubles as the open state. Collapsing fixes the height at 30 and unchecks
			// the color labels inside, so hidden labels stop taking colors from the color editor.
			if (box.AutoSize) {
				// 開いているのをたたむ。
				box.AutoSize = false;
				box.Size = new Size(box.Width, 30);
				foreach (var con in box.Controls)
				{
					CheckedColorLabel ccl = con as CheckedColorLabel;
					if (ccl != null)
					{
						ccl.Checked = false;
					}
				}

			} else {
				// 閉じているのを開く。
				box.AutoSize = true;
			}
		}

		#region 操作パネルのイベントハンドラ
		void buttonCancel_Click(object sender, EventArgs e)
		{
			// 戻る
			UISetting = UISetting.Load();
			ImageManager.LoadBackImage(UISetting.BackImageFileName);
			ImageManager.LoadBackImages(UISetting.BackImageSet);
			ImageManager.LoadMonthArrow(UISetting.MonthArrow);
			Repaint();

			Close();
		}
		void buttonOK_Click(object sender, EventArgs e)
		{
			// Apply ignores its arguments, so nulls are passed.
			buttonApply_Click(null, null);
			Close();
		}
		void buttonApply_Click(object sender, EventArgs e)
		{
			// 保存のみ
			UISetting.Save();
		}
		void buttonReset_Click(object sender, EventArgs e)
		{
			FormUtil.InvokeAsGuiThread(this, () =>
			{
				// ResetSetting runs only from the Yes choice and marshals itself back to the GUI
				// thread.
				AdvancedDialogParam adParam = new AdvancedDialogParam(AdvancedDialogType.Sentence, "カレンダー設定のリセット");
				adParam.MainText = "カレンダー設定をリセットしますか？";
				adParam.Choices = new Choice[]
				{
					new ChoiceAsync(Resources.Check16, "&Yes。リセットします", ResetSetting),
					new Choice(Resources.Forbidden16, "&No。リセットしません", null),
				};
				AdvancedDialog.ShowModal(adParam);

			});
		}
		void ResetSetting(object o)
		{
			FormUtil.InvokeAsGuiThread(this, () =>
			{
				// Defaults take effect at once but are stored only by Apply or OK; Cancel would
				// still bring back the saved file.
				UISetting = new UISetting();
				ImageManager.LoadBackImage(UISetting.BackImageFileName);
				ImageManager.LoadBackImages(UISetting.BackImageSet);
				ImageManager.LoadMonthArrow(UISetting.MonthArrow);
				Initialize();
				Repaint();
			});
		}

		void buttonClearCheck_Click(object sender, EventArgs e)
		{
			ClearCheck(myGroupBoxMonthWeek);
			ClearCheck(myGroupDay);
		}
		/// <summary>
		/// Looks only at direct children of the group, not nested ones.
		/// </summary>
		void ClearCheck(MyGroupBox g)
		{
			foreach (var con in g.Controls)
			{
				if (con as CheckedColorLabel != null)
				{
					((CheckedColorLabel)con).Checked = false;
				}
			}
		}

		void buttonRevertCheckLine_Click(object sender, EventArgs e)
		{
			// Toggles as a group: if any line label is checked, all are unchecked; if none is, all
			// are checked.
			bool exist = false;
			foreach (var cc in myGroupShortLine.Controls)
			{
				CheckedColorLabel ccl = cc as CheckedColorLabel;
				if (ccl != null)
				{
					exist |= ccl.Checked;
				}
			}
			foreach (var cc in myGroupShortLine.Controls)
			{
				CheckedColorLabel ccl = cc as CheckedColorLabel;
				if (ccl != null)
				{
					ccl.Checked = !exist;
				}
			}
		}

		#endregion

		#region テーマ設定
		void InitThemeComboBoxItem()
		{
			cbTheme.Items.Clear();
			// The first entry points at the current settings file, so choosing it brings back the
			// stored settings.
			ComboBoxItem<string> settingFile = new ComboBoxItem<string>("現在の設定", UISetting.FilePath);
			cbTheme.Items.Add(settingFile);

			try
			{
				string[] files = Directory.GetFiles(ThemeDir);
				foreach (string file in files)
				{
					FileInfo fi = new FileInfo(file);
					// The extension test is case-sensitive, so a file ending in ".XML" is not
					// listed.
					if (fi.Extension == ".xml")
					{
						ComboBoxItem<string> item = new ComboBoxItem<string>(fi.Name.Replace(".xml", ""), file);
						cbTheme.Items.Add(item);
					}
				}
			}
			catch (Exception ex)
			{
				// If the folder cannot be read, the list keeps only the first entry.
				Log.Warn("テーマファイルが開けません。" + ex.Message);
			}
		}
		void cbTheme_SelectedIndexChanged(object sender, EventArgs ev)
		{
			ComboBoxItem<string> selectedItem = cbTheme.SelectedItem as ComboBoxItem<string>;

			if (selectedItem == null)
			{
				Log.Debug("コンボボックスアイテムが取得できません。");
				return;
			}
			string path = selectedItem.Value;

			try
			{
				// 選択された設定ファイルを読み込む
				UISetting = UISetting.Load(path);
				// 背景画像もよみこむ
				ImageManager.LoadBackImage(UISetting.BackImageFileName);
				ImageManager.LoadBackImages(UISetting.BackImageSet);
				ImageManager.LoadMonthArrow(UISetting.MonthArrow);

				Initialize();	// 初期化
				this.MonthView.InitItemCountColorBridge();
                this.InvalidateItemCountColor();
				CalendarForm.Instance.UpdateStylesBridge();
				CalendarForm.Instance.MonthView.SetTransparentMode();
				Repaint();
			}
			catch (Exception ex)
			{
				Log.Error("テーマファイル[" + path + "]を読み込めません。", ex);
			}
		}
		void buttonSaveTheme_Click(object sender, EventArgs ev)
		{
			SaveFileDialog sfd = new SaveFileDialog();
			// テーマの保存ディレクトリ
			sfd.FileName = "新しいテーマ.xml";
			// With a folder of C:\app this gives "C:\app\theme\calendar".
			sfd.InitialDirectory = Program.ApplicationFolder + ThemeDir.Substring(1);
			sfd.Filter = "XMLファイル(*.xml)|*.xml";
			sfd.Title = "テーマの名前を指定してください。";

			if (sfd.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// Writes the live settings, then rebuilds the list so the new file appears in
					// it.
					SerializeUtil.Serialize(sfd.FileName, UISetting);
					InitThemeComboBoxItem();
				}
				catch (Exception ex)
				{
					Log.Error("テーマを保存できませんでした。", ex);
					AdvancedDialog.ShowModal(AdvancedDialogType.Message, null, "テーマを保存できませんでした。", ex.Message);
				}
			}
		}
		#endregion

		#region コントロールの値→プロパティ
		void SetProperty(CheckedColorLabel cl)
		{
			// Replace removes every occurrence of the prefix, and the rest must equal a settings
			// property name, or GetProperty returns null and SetValue throws.
			string p = cl.Name.Replace("ccl", "");
			typeof(UISetting).GetProperty(p).SetValue(UISetting, cl.Color, null);
		}
		void SetProperty(ColorLabel cl)
		{
			string p = cl.Name.Replace("cl", "");
			typeof(UISetting).GetProperty(p).SetValue(UISetting, cl.Color, null);
		}
		void SetProperty(FontLabel fl)
		{
			string p = fl.Name.Replace("fl", "");
			typeof(UISetting).GetProperty(p).SetValue(UISetting, fl.SelectedFont, null);
		}
		void SetProperty(SliderLabel sl)
		{
			string p = sl.Name.Replace("sl", "");
			// The slider's decimal value is stored as is, so the matching property must be
			// decimal.
			typeof(UISetting).GetProperty(p).SetValue(UISetting, sl.Value, null);
		}
		#endregion

		#region フォントに関するイベントハンドラ
		void FontSelected(object sender, EventArgs e)
		{
			FontLabel fl = sender as FontLabel;
			SetProperty(fl);
			Repaint();
		}
		#endregion

		#region 色に関するイベントハンドラ
		void CheckedColorChanged(object sender, EventArgs e)
		{
			CheckedColorLabel cl = sender as CheckedColorLabel;
			if (cl != null)
			{
				SetProperty(cl);
				Repaint();
			}
		}
		void ColorChanged(object sender, EventArgs e)
		{
			ColorLabel cl = sender as ColorLabel;
			if (cl != null)
			{
				SetProperty(cl);
				Repaint();
			}
		}
		/// <summary>
		/// Walks the whole subtree and gives the editor's color to each checked color label,
		/// repainting once for each container that changed anything; the calling handlers repaint
		/// again afterwards.
		/// </summary>
		void ColorChanged(ColorEditorUserControl colorEditor, Control control){
			foreach (var cc in control.Controls)
			{
				ColorChanged(colorEditor, cc as Control);
			}
			bool doUpdate = false;
			foreach (var cc in control.Controls)
			{
				CheckedColorLabel ccl = cc as CheckedColorLabel;
				if (ccl != null && ccl.Checked)
				{
					ccl.Color = colorEditor.SelectedColor;
					SetProperty(ccl);
					doUpdate = true;
				}
			}
			if(doUpdate)Repaint();
		}
		private void colorEditor_NeedUpdateUI(object sender, EventArgs e)
		{
			if (IsUpdatingFromVisualDesigner){
				return;
			}
			ColorChanged(sender as ColorEditorUserControl, tabPageColor);
			this.Repaint();
		}
		private void colorEditorLine_NeedUpdateUI(object sender, EventArgs e)
		{
			if (IsUpdatingFromVisualDesigner){
				return;
			}
			ColorChanged(sender as ColorEditorUserControl, tabPageFontLine);
			this.Repaint();
		}
		/// <summary>
		/// Written by CountCheckedNum; holds the color of the last checked label it met.
		/// </summary>
		Color checkedColorLabelColor = Color.Empty;
		/// <summary>
		/// Counts checked color labels in the whole subtree. When the count is 1,
		/// checkedColorLabelColor is that single label's color.
		/// </summary>
		int CountCheckedNum(Control c){
			int ret = 0;
			foreach (Control innerControl in c.Controls)
			{
				ret += CountCheckedNum(innerControl);
				CheckedColorLabel ccl = innerControl as CheckedColorLabel;
				if (ccl != null)
				{
					if (ccl.Checked)
					{
						ret++;
						checkedColorLabelColor = ccl.Color;
					}
				}
			}
			return ret;
		}
		private void ColorCheckedChanged(object sender, EventArgs e)
		{
			// 選択中のものが１個だけ。
			if (CountCheckedNum(this.tabPageColor) == 1)
			{
				// The guard keeps this write from being handled as a user color change.
				IsUpdatingFromVisualDesigner = true;
				colorEditor.SelectedColor = this.checkedColorLabelColor;
				IsUpdatingFromVisualDesigner = false;
			}
		}
		private void ColorLineCheckedChanged(object sender, EventArgs e)
		{
			// 選択中のものが１個だけ。
			if (CountCheckedNum(this.tabPageFontLine) == 1)
			{
				IsUpdatingFromVisualDesigner = true;
				colorEditorLine.SelectedColor = this.checkedColorLabelColor;
				IsUpdatingFromVisualDesigner = false;
			}
		}

		#endregion

		#region スライダに関するイベントハンドラ
		void SliderValueChanged(object sender, EventArgs e)
		{
			// The sender is the inner slider; its parent SliderLabel owns the name that maps to a
			// settings property.
			Slider sl = sender as Slider;
			SliderLabel slControl = sl.Parent as SliderLabel;
			SetProperty(slControl);
			Repaint();
		}
		#endregion

		#region 曜日名のラジオボタンに関するイベントハンドラ
		void SetDayNameRadioButton()
		{
			// Format "dddd" with length 2 selects the 2-letter button, any other length the
			// 3-letter one, and any other format the 1-letter one, in the alphabetic or kanji set.
			// A capital mode outside the three cases checks no button.
			if (UISetting.IsDayNamesAsAlpha)
			{
				if (UISetting.DayNamesFormat == "dddd")
				{
					if (UISetting.DayNamesLength == 2)
					{
						rbDayNameAlpha2.Checked = true;
					}
					else
					{
						rbDayNameAlpha3.Checked = true;
					}
				}
				else
				{
					rbDayNameAlpha1.Checked = true;
				}
			}
			else
			{
				if (UISetting.DayNamesFormat == "dddd")
				{
					if (UISetting.DayNamesLength == 2)
					{
						rbDayNameKanji2.Checked = true;
					}
					else
					{
						rbDayNameKanji3.Checked = true;
					}
				}
				else
				{
					rbDayNameKanji1.Checked = true;
				}
			}

			switch (UISetting.DayNameCapitalMode)
			{
				case CapitalMode.Upper:
					rbDayNameUpper.Checked = true;
					break;
				case CapitalMode.Capital:
					rbDayNameCapital.Checked = true;
					break;
				case CapitalMode.Lower:
					rbDayNameLower.Checked = true;
					break;
			}
		}
		#endregion

		#region 曜日設定に関するイベントハンドラ
		void InitWeekSetting()
		{
			firstDayOfWeekComboBox.Text = DateUtil.GetDayOfWeekString(UISetting.FirstDayOfWeek);
		}
		void firstDayOfWeekComboBox_SelectedValueChanged(object sender, EventArgs e)
		{
			// The combo box text is turned back into a day of the week; the schedule form is also
			// redrawn.
			UISetting.FirstDayOfWeek = DateUtil.GetDayOfWeek(firstDayOfWeekComboBox.Text);
			Repaint();

			// スケジュールも再描画
			ScheduleForm.Instance.ForceRepaint();
		}
		#endregion

		#region アイテムパディングに関するイベントハンドラ
		void InitItemPadding()
		{
			// Handlers are detached while the boxes are filled, so these writes do not fire
			// ValueChanged; they are reattached at the end.
			ResetItemPaddingEventHandler();
			itemPaddingTopNumericUpDown.Value = UISetting.ItemPadding.Top;
			itemPaddingLeftNumericUpDown.Value = UISetting.ItemPadding.Left;
			itemPaddingRightNumericUpDown.Value = UISetting.ItemPadding.Right;
			itemPaddingBottomNumericUpDown.Value = UISetting.ItemPadding.Bottom;

			// Equal sides give the "all" box that value with minimum 0, e.g. 2,2,2,2 shows 2;
			// mixed sides such as 2,4,2,2 show -1.
			if (UISetting.ItemPadding.Top == UISetting.ItemPadding.Left
				&& UISetting.ItemPadding.Top == UISetting.ItemPadding.Right
				&& UISetting.ItemPadding.Top == UISetting.ItemPadding.Bottom)
			{
				itemPaddingAllNumericUpDown.Value = UISetting.ItemPadding.Bottom;
				itemPaddingAllNumericUpDown.Minimum = 0;
			}
			else
			{
				// Minimum is lowered before the value is set, as setting -1 below a minimum of 0
				// would throw.
				itemPaddingAllNumericUpDown.Minimum = -1;
				itemPaddingAllNumericUpDown.Value = -1;
			}
			SetItemPaddingEventHandler();
		}
		void ResetItemPaddingEventHandler()
		{
			// Removing a handler that is not attached does nothing, so this is safe before the
			// first SetItemPaddingEventHandler.
			itemPaddingAllNumericUpDown.ValueChanged -= new EventHandler(itemPaddingAllNumericUpDown_ValueChanged);
			itemPaddingLeftNumericUpDown.ValueChanged -= new EventHandler(itemPaddingLeftNumericUpDown_ValueChanged);
			itemPaddingRightNumericUpDown.ValueChanged -= new EventHandler(itemPaddingRightNumericUpDown_ValueChanged);
			itemPaddingTopNumericUpDown.ValueChanged -= new EventHandler(itemPaddingTopNumericUpDown_ValueChanged);
			itemPaddingBottomNumericUpDown.ValueChanged -= new EventHandler(itemPaddingBottomNumericUpDown_ValueChanged);
		}
		void SetItemPaddingEventHandler()
		{
			// Each call adds one more subscription, so it must be paired with
			// ResetItemPaddingEventHandler to avoid handlers firing twice.
			itemPaddingAllNumericUpDown.ValueChanged += new EventHandler(itemPaddingAllNumericUpDown_ValueChanged);
			itemPaddingLeftNumericUpDown.ValueChanged += new EventHandler(itemPaddingLeftNumericUpDown_ValueChanged);
			itemPaddingRightNumericUpDown.ValueChanged += new EventHandler(itemPaddingRightNumericUpDown_ValueChanged);
			itemPaddingTopNumericUpDown.ValueChanged += new EventHandler(itemPaddingTopNumericUpDown_ValueChanged);
			itemPaddingBottomNumericUpDown.ValueChanged += new EventHandler(itemPaddingBottomNumericUpDown_ValueChanged);
		}
		#endregion
	}
}
