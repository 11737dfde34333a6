/*
 * Event handlers and initialisers for the calendar's appearance settings dialog. Most handlers
 * copy a control's value into UISetting or Settings.Default and then redraw through Repaint, the
 * main form's TitleBar.Invalidate or the item-count previews. The Init methods work in the other
 * direction and select controls from the stored settings. Several combo boxes are matched to
 * settings by their display strings or by item index, so the strings and index orders in each Init
 * method and its handler must stay identical to the items in the combo. Radio buttons and sample
 * pictures carry their enum value in Tag, which the click handlers cast back.
 */
using Fentabex.Calendar;
using Fentabex.Controls;
using Fentabex.Properties;
using Fentabex.Util;
using Common;
using Common.Controls;
using Common.Util;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Fentabex.Forms
{
	public partial class CalendarColorSettingForm : Form
	{
		private void itemPaddingAllNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			// The All box may only show -1 while the four sides differ, so editing it directly
			// restores a floor of 0. Example: entering 4 sets Left, Right, Top and Bottom to 4 and
			// ItemPadding.All to 4.
			this.itemPaddingAllNumericUpDown.Minimum = decimal.Zero;
			// The writes to the four side boxes sit between ResetItemPaddingEventHandler and
			// SetItemPaddingEventHandler, and any new write to a padding box belongs inside that
			// pair too.
			this.ResetItemPaddingEventHandler();
			decimal value = this.itemPaddingAllNumericUpDown.Value;
			this.itemPaddingLeftNumericUpDown.Value = value;
			this.itemPaddingRightNumericUpDown.Value = value;
			this.itemPaddingTopNumericUpDown.Value = value;
			this.itemPaddingBottomNumericUpDown.Value = value;
			// Padding is a struct, so it is copied out, changed and assigned back; changing the
			// property's value in place would not compile.
			Padding itemPadding = this.UISetting.ItemPadding;
			itemPadding.All = (int)value;
			this.UISetting.ItemPadding = itemPadding;
            this.SetItemPaddingEventHandler();
			this.Repaint();
		}

		private void itemPaddingTopNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
            this.ResetItemPaddingEventHandler();
            // Padding.All reports -1 when the sides differ, so the All box is opened down to -1
            // and set to it to show a mixed state. Example: Top becomes 6 while the others stay 4,
            // and the All box shows -1.
            this.itemPaddingAllNumericUpDown.Minimum = decimal.MinusOne;
			this.itemPaddingAllNumericUpDown.Value = decimal.MinusOne;
			Padding itemPadding = this.UISetting.ItemPadding;
			itemPadding.Top = (int)this.itemPaddingTopNumericUpDown.Value;
			this.UISetting.ItemPadding = itemPadding;
            this.SetItemPaddingEventHandler();
			this.Repaint();
		}

		private void itemPaddingLeftNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
            this.ResetItemPaddingEventHandler();
            this.itemPaddingAllNumericUpDown.Minimum = decimal.MinusOne;
			this.itemPaddingAllNumericUpDown.Value = decimal.MinusOne;
			Padding itemPadding = this.UISetting.ItemPadding;
			itemPadding.Left = (int)this.itemPaddingLeftNumericUpDown.Value;
			this.UISetting.ItemPadding = itemPadding;
            this.SetItemPaddingEventHandler();
            this.Repaint();
		}

		private void itemPaddingBottomNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
            this.ResetItemPaddingEventHandler();
			this.itemPaddingAllNumericUpDown.Minimum = decimal.MinusOne;
			this.itemPaddingAllNumericUpDown.Value = decimal.MinusOne;
			Padding itemPadding = this.UISetting.ItemPadding;
			itemPadding.Bottom = (int)this.itemPaddingBottomNumericUpDown.Value;
			this.UISetting.ItemPadding = itemPadding;
            this.SetItemPaddingEventHandler();
            this.Repaint();
		}

		private void itemPaddingRightNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
            this.ResetItemPaddingEventHandler();
			this.itemPaddingAllNumericUpDown.Minimum = decimal.MinusOne;
			this.itemPaddingAllNumericUpDown.Value = decimal.MinusOne;
			Padding itemPadding = this.UISetting.ItemPadding;
			itemPadding.Right = (int)this.itemPaddingRightNumericUpDown.Value;
			this.UISetting.ItemPadding = itemPadding;
            this.SetItemPaddingEventHandler();
            this.Repaint();
		}

		/// <summary>
		/// Selects the title bar radio button that matches the stored show type. A value outside
		/// the three cases leaves every button as it was.
		/// </summary>
		private void SetTitleBarShowType()
		{

			switch (Settings.Default.TitleBarShowType)
			{
			case TitleBarShowType.Always:
				this.rbTitleBarAlways.Checked = true;
				break;
			case TitleBarShowType.Hiden:
				this.rbTitleBarHidden.Checked = true;
				break;
			case TitleBarShowType.OnTime:
				this.rbTitleBarOnTime.Checked = true;
				break;
			}
		}
		private void rbTitleBar_Click(object sender, EventArgs e)
		{
			// Each title bar radio button must carry a boxed TitleBarShowType in Tag, otherwise
			// this cast throws. The choice is saved to Settings.Default and applied to the
			// calendar form immediately.
			TitleBarShowType titleBarShowType = (TitleBarShowType)(sender as RadioButton).Tag;
			Settings.Default.TitleBarShowType = titleBarShowType;
			CalendarForm.Instance.ShowTitleBar(titleBarShowType);
		}

		/// <summary>
		/// This handler can fire before the gradient list has a selection, so it returns early
		/// then. The second colour handler has the same check.
		/// </summary>
		private void colorLabelTitleBar1_ColorSelected(object sender, EventArgs e)
		{
			if (this.cbTitleBarGradient.SelectedItem == null)
			{
				return;
			}
			this.UISetting.ColorTitleBar1 = this.colorLabelTitleBar1.Color;
			// While the no-gradient entry is selected, both colours are kept equal, so picking
			// either colour copies it into the other label and setting. InitTitleBarGradient
			// relies on that equality to show this entry again.
			if (this.cbTitleBarGradient.SelectedItem.ToString() == "グラデーションなし")
			{
				this.colorLabelTitleBar2.Color = this.colorLabelTitleBar1.Color;
				this.UISetting.ColorTitleBar2 = this.colorLabelTitleBar1.Color;
			}
			// Only the title bar is invalidated here, not the whole calendar.
			CalendarForm.Instance.TitleBar.Invalidate();
		}

		private void colorLabelTitleBar2_ColorSelected(object sender, EventArgs e)
		{
			if (this.cbTitleBarGradient.SelectedItem == null)
			{
				return;
			}
			this.UISetting.ColorTitleBar2 = this.colorLabelTitleBar2.Color;
			if (this.cbTitleBarGradient.SelectedItem.ToString() == "グラデーションなし")
			{
				this.colorLabelTitleBar1.Color = this.colorLabelTitleBar2.Color;
				this.UISetting.ColorTitleBar1 = this.colorLabelTitleBar2.Color;
			}
            CalendarForm.Instance.TitleBar.Invalidate();
		}

		private void cbTitleBarGradient_SelectedValueChanged(object sender, EventArgs e)
		{
			switch (this.cbTitleBarGradient.SelectedItem.ToString())
			{
			// The no-gradient entry is stored as a vertical gradient with two equal colours; the
			// mode alone cannot tell it apart from top-to-bottom.
			case "グラデーションなし":
				this.UISetting.TitleBarGradient = LinearGradientMode.Vertical;
				this.colorLabelTitleBar2.Color = this.colorLabelTitleBar1.Color;
				this.UISetting.ColorTitleBar2 = this.colorLabelTitleBar1.Color;
				break;
			case "左から右へ":
				this.UISetting.TitleBarGradient = LinearGradientMode.Horizontal;
				break;
			case "上から下へ":
				this.UISetting.TitleBarGradient = LinearGradientMode.Vertical;
				break;
			case "左上から右下へ":
				this.UISetting.TitleBarGradient = LinearGradientMode.ForwardDiagonal;
				break;
			case "右上から左下へ":
				this.UISetting.TitleBarGradient = LinearGradientMode.BackwardDiagonal;
				break;
			// Any text not listed falls back to vertical, the same mode the no-gradient entry
			// uses.
			default:
				this.UISetting.TitleBarGradient = LinearGradientMode.Vertical;
				break;
			}
			CalendarForm.Instance.TitleBar.Invalidate();
		}

		/// <summary>
		/// Reads the colour labels, so they must hold the stored title bar colours before this
		/// runs. The strings must match the combo items exactly; a mode outside the four cases
		/// selects nothing by itself.
		/// </summary>
		private void InitTitleBarGradient()
		{
			switch (this.UISetting.TitleBarGradient)
			{
			case LinearGradientMode.Horizontal:
				this.cbTitleBarGradient.SelectedItem = "左から右へ";
				break;
			case LinearGradientMode.Vertical:
				this.cbTitleBarGradient.SelectedItem = "上から下へ";
				break;
			case LinearGradientMode.ForwardDiagonal:
				this.cbTitleBarGradient.SelectedItem = "左上から右下へ";
				break;
			case LinearGradientMode.BackwardDiagonal:
				this.cbTitleBarGradient.SelectedItem = "右上から左下へ";
				break;
			}
			// Equal colours override the mode chosen above. Example: a stored Horizontal gradient
			// with red for both colours shows the no-gradient entry.
			if (this.colorLabelTitleBar1.Color == this.colorLabelTitleBar2.Color)
			{
				this.cbTitleBarGradient.SelectedItem = "グラデーションなし";
			}
		}

		/// <summary>
		/// Rebuilds the image set list from the subfolders of ImageManager.ImageSetDir, with a
		/// fixed first entry ahead of the folder names.
		/// </summary>
		private void InitImageSetList()
		{
			try
			{
				this.backImageSetComboBox.Items.Clear();
				this.backImageSetComboBox.Items.Add("なし");
				// If the folder cannot be listed, the outer catch leaves the list with only the
				// first entry, and the sample pictures are not loaded.
				string[] directories = System.IO.Directory.GetDirectories(ImageManager.ImageSetDir);
				for (int i = 0; i < directories.Length; i++)
				{
					// The folder name alone: under Mono GetDirectories returns the path with other
					// separators than ImageSetDir has, so removing that prefix left a "/" in front.
					string item = System.IO.Path.GetFileName(directories[i]);
					this.backImageSetComboBox.Items.Add(item);
					// The stored set is selected by text, and only if a folder with exactly that
					// name still exists.
					if (item == this.UISetting.BackImageSet)
					{
						this.backImageSetComboBox.Text = item;
					}
				}
                try
                {
                    // Sample paths are relative to the working directory. The first file that
                    // fails to load stops the remaining assignments, and the inner catch keeps the
                    // folder list already built.
                    this.pictureBoxBPNone.BackgroundImage = ImageUtil.FromFile(".\\icon\\backSample\\None.png");
                    this.pictureBoxBPCheck.BackgroundImage = ImageUtil.FromFile(".\\icon\\backSample\\Check.png");
                    this.pictureBoxBPStripColumn.BackgroundImage = ImageUtil.FromFile(".\\icon\\backSample\\StripColumn.png");
                    this.pictureBoxBPStripRow.BackgroundImage = ImageUtil.FromFile(".\\icon\\backSample\\StripRow.png");
                }
                catch
                {
                }
			}
			catch
			{
			}
		}

		private void backImageSetComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Whatever text is selected is stored and loaded, including the fixed first entry.
			UISetting.BackImageSet = this.backImageSetComboBox.Text;
			ImageManager.LoadBackImages(UISetting.BackImageSet);
			Repaint();
		}

		/// <summary>
		/// Runs on every text change, so each keystroke stores the name and tries to load the
		/// image. The preview is read from ImageManager.BackImage after the load.
		/// </summary>
		private void backImageFileNameTextBox_TextChanged(object sender, EventArgs e)
		{
			this.UISetting.BackImageFileName = this.backImageFileNameTextBox.Text;
            ImageManager.LoadBackImage(UISetting.BackImageFileName);
			Repaint();
            backImagePictureBox.Image = ImageManager.BackImage;
		}

		private void buttonBackImageSelect_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.InitialDirectory = ImageManager.ImageDir;
			openFileDialog.Filter = "画像ファイル(*.png;*.jpg;*.bmp)|*.png;*.jpg;*.bmp|すべてのファイル(*.*)|*.*";
			openFileDialog.Title = "背景画像を選択してください";
			openFileDialog.RestoreDirectory = true;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				// The application folder prefix is replaced with "." so the stored path is
				// relative. Example: with ApplicationFolder C:\App, choosing C:\App\img\a.png
				// gives .\img\a.png. Setting the text raises TextChanged, which does the load.
				this.backImageFileNameTextBox.Text = openFileDialog.FileName.Replace(Program.ApplicationFolder, ".");
			}
		}
		/// <summary>
		/// Index order None, Center, Tile, Stretch must match the combo items and the mapping in
		/// cbBackImageLayout_SelectedIndexChanged. Any other layout leaves the selection unchanged.
		/// </summary>
		private void InitBackImageLayout()
		{
			switch (this.UISetting.BackImageLayout)
			{
			case ImageLayout.None:
				this.cbBackImageLayout.SelectedIndex = 0;
				break;
			case ImageLayout.Center:
				this.cbBackImageLayout.SelectedIndex = 1;
				break;
			case ImageLayout.Tile:
				this.cbBackImageLayout.SelectedIndex = 2;
				break;
			case ImageLayout.Stretch:
				this.cbBackImageLayout.SelectedIndex = 3;
				break;
			}
		}

		private void cbBackImageLayout_SelectedIndexChanged(object sender, EventArgs e)
		{
			// An index outside 0 to 3, such as -1 with nothing selected, leaves the stored layout
			// unchanged but still repaints.
			switch (this.cbBackImageLayout.SelectedIndex)
			{
			case 0:
				this.UISetting.BackImageLayout = ImageLayout.None;
				break;
			case 1:
				this.UISetting.BackImageLayout = ImageLayout.Center;
				break;
			case 2:
				this.UISetting.BackImageLayout = ImageLayout.Tile;
				break;
			case 3:
				this.UISetting.BackImageLayout = ImageLayout.Stretch;
				break;
			}
			this.Repaint();
		}

		/// <summary>
		/// The Tag values link each radio button to its sample picture by pattern. They must be set
		/// before BackgroudPatternSettingToUi and before any click, because both compare tags.
		/// </summary>
		private void BackgroundPatternInit()
		{
			this.radioButtonBPNone.Tag = BackgroundPatternSet.None;
			this.radioButtonBPCheck.Tag = BackgroundPatternSet.Check;
			this.radioButtonBPStripColumn.Tag = BackgroundPatternSet.StripColumn;
			this.radioButtonBPStripRow.Tag = BackgroundPatternSet.StripRow;

			this.pictureBoxBPNone.Tag = BackgroundPatternSet.None;
			this.pictureBoxBPCheck.Tag = BackgroundPatternSet.Check;
			this.pictureBoxBPStripColumn.Tag = BackgroundPatternSet.StripColumn;
			this.pictureBoxBPStripRow.Tag = BackgroundPatternSet.StripRow;

			this.BackgroudPatternSettingToUi();
		}

		private void BackgroudPatternUiToSetting()
		{
            // Reads whichever radio button in the day pattern group is checked and casts its Tag
            // back to the pattern.
            RadioButton checkedRadioButton = this.myGroupBoxDayPattern.Controls.GetCheckedRadioButton();
			this.UISetting.BackgroundPattern = (BackgroundPatternSet)checkedRadioButton.Tag;
			this.Repaint();
		}
		private void BackgroudPatternSettingToUi()
		{
			foreach (Control control in this.myGroupBoxDayPattern.Controls)
			{
				// Only controls whose exact type is RadioButton are compared; other controls in
				// the group are skipped.
				if (!(control.GetType() != typeof(RadioButton)))
				{
					RadioButton radioButton = control as RadioButton;
					// Equals on the enum matches only a boxed tag of the same enum type and value.
					// The first match is checked and the loop stops; with no match, the checks
					// stay as they were.
					if (this.UISetting.BackgroundPattern.Equals(radioButton.Tag))
					{
						radioButton.Checked = true;
						return;
					}
				}
			}
		}

		private void radioButtonBP_Click(object sender, EventArgs e)
		{
			this.BackgroudPatternUiToSetting();
		}

		/// <summary>
		/// Clicking a sample picture checks the radio button that has the same pattern tag.
		/// </summary>
		private void pictureBoxBP_Click(object sender, EventArgs e)
		{
			PictureBox pictureBox = sender as PictureBox;

            foreach (Control control in this.myGroupBoxDayPattern.Controls)
			{
				if (!(control.GetType() != typeof(RadioButton)))
				{
					RadioButton radioButton = control as RadioButton;
					if (pictureBox.Tag.Equals(radioButton.Tag))
					{
						radioButton.Checked = true;
                        // Setting Checked from code does not raise Click, so the setting is stored
                        // here directly.
                        this.BackgroudPatternUiToSetting();
						return;
					}
				}
			}
		}

		/// <summary>
		/// Six radio buttons pick script and length. Lengths 1 use the "ddd" format and lengths 2
		/// and 3 use "dddd". Example: the second alpha button gives alpha names, length 2 and
		/// "dddd". The final else also covers the case where none of the first five is checked.
		/// </summary>
		private void DayNameRudioButtonClicked(object sender, EventArgs e)
		{
			if (this.rbDayNameAlpha1.Checked)
			{
				this.UISetting.IsDayNamesAsAlpha = true;
				this.UISetting.DayNamesLength = 1;
				this.UISetting.DayNamesFormat = "ddd";
			}
			else if (this.rbDayNameAlpha2.Checked)
			{
				this.UISetting.IsDayNamesAsAlpha = true;
				this.UISetting.DayNamesLength = 2;
				this.UISetting.DayNamesFormat = "dddd";
			}
			else if (this.rbDayNameAlpha3.Checked)
			{
				this.UISetting.IsDayNamesAsAlpha = true;
				this.UISetting.DayNamesLength = 3;
				this.UISetting.DayNamesFormat = "dddd";
			}
			else if (this.rbDayNameKanji1.Checked)
			{
				this.UISetting.IsDayNamesAsAlpha = false;
				this.UISetting.DayNamesLength = 1;
				this.UISetting.DayNamesFormat = "ddd";
			}
			else if (this.rbDayNameKanji2.Checked)
			{
				this.UISetting.IsDayNamesAsAlpha = false;
				this.UISetting.DayNamesLength = 2;
				this.UISetting.DayNamesFormat = "dddd";
			}
			else
			{
				this.UISetting.IsDayNamesAsAlpha = false;
				this.UISetting.DayNamesLength = 3;
				this.UISetting.DayNamesFormat = "dddd";
			}
			// Stored under the names that InitDayNameSetting and MonthView.GetDayName read.
			if (this.rbDayNameUpper.Checked)
			{
				this.UISetting.DayNameCapitalMode = CapitalMode.Upper;
			}
			else if (this.rbDayNameCapital.Checked)
			{
				this.UISetting.DayNameCapitalMode = CapitalMode.Capital;
			}
			else
			{
				this.UISetting.DayNameCapitalMode = CapitalMode.Lower;
			}
			this.Repaint();
		}

		/// <summary>
		/// Stores and repaints on every change, so partial format strings are drawn while the user
		/// types.
		/// </summary>
		private void monthTitleFormatTextBox_TextChanged(object sender, EventArgs e)
		{
			this.UISetting.MonthTitleFormat = this.monthTitleFormatTextBox.Text;
			this.Repaint();
		}

		/// <summary>
		/// Only repaints; nothing is stored from the era check box in this handler.
		/// </summary>
		private void checkBoxEra_Click(object sender, EventArgs e)
		{
			this.Repaint();
		}

		private void cbItemCountImage_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Two entries are matched by the switch and the rest by the if chain in default. Any
			// unlisted text is stored as Default.
			switch (this.cbItemCountImage.SelectedItem.ToString())
			{
			case "なし":
				Settings.Default.ItemCountDisplayType = ItemCountDisplayType.None;
				break;
			case "右上にドット表示":
				Settings.Default.ItemCountDisplayType = ItemCountDisplayType.Dot;
				break;
			default:
				if (this.cbItemCountImage.SelectedItem.ToString() == "右下に三角形表示")
				{
					Settings.Default.ItemCountDisplayType = ItemCountDisplayType.Triangle;
				}
				else if (this.cbItemCountImage.SelectedItem.ToString() == "日付を円で囲む")
				{
					Settings.Default.ItemCountDisplayType = ItemCountDisplayType.Circle;
				}
				else if (this.cbItemCountImage.SelectedItem.ToString() == "予定の数を表示")
				{
					Settings.Default.ItemCountDisplayType = ItemCountDisplayType.Number;
				}
				else
				{
					Settings.Default.ItemCountDisplayType = ItemCountDisplayType.Default;
				}
				break;
			}
			this.InvalidateItemCountColor();
		}

		/// <summary>
		/// The reverse of cbItemCountImage_SelectedIndexChanged. Default and any other value select
		/// the last entry, which that handler's final else maps back to Default.
		/// </summary>
		private void InitItemCountImage()
		{
			switch (Settings.Default.ItemCountDisplayType)
			{
			case ItemCountDisplayType.None:
				cbItemCountImage.SelectedItem = "なし";
				return;
			case ItemCountDisplayType.Dot:
				cbItemCountImage.SelectedItem = "右上にドット表示";
				return;
			case ItemCountDisplayType.Triangle:
				cbItemCountImage.SelectedItem = "右下に三角形表示";
				return;
			case ItemCountDisplayType.Circle:
				cbItemCountImage.SelectedItem = "日付を円で囲む";
				return;
            case ItemCountDisplayType.Number:
                cbItemCountImage.SelectedItem = "予定の数を表示";
                return;
			default:
				cbItemCountImage.SelectedItem = "バーを表示";
                return;
			}
		}

		/// <summary>
		/// Transparent mode turns antialiasing off; otherwise antialiased, high-quality drawing is
		/// used. num is the item count drawn in the sample.
		/// </summary>
		private void pcCount_Paint(Graphics g, Rectangle rect, int num)
		{
			if (this.UISetting.EnableTransparent)
			{
				g.SmoothingMode = SmoothingMode.None;
                g.InterpolationMode = InterpolationMode.Low;
			}
			else
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.CompositingQuality = CompositingQuality.HighQuality;
				g.PixelOffsetMode = PixelOffsetMode.Half;
			}
            MonthView.DrawImageBridge(g, num, rect, true);
		}

		private void pbCount0_Paint(object sender, PaintEventArgs e)
		{
			// The clip rectangle of the paint event is used as the drawing area.
			this.pcCount_Paint(e.Graphics, e.ClipRectangle, 0);
		}

		private void pbCountNum_Paint(object sender, PaintEventArgs e)
		{
			PictureBox pictureBox = sender as PictureBox;
			// Tag must be a string holding a number, for example "3" draws the sample for three
			// items. A non-string Tag fails the cast and a non-numeric one fails the parse.
			this.pcCount_Paint(e.Graphics, e.ClipRectangle, int.Parse((string)pictureBox.Tag));
		}

		private void buttonItem1Color_Click(object sender, EventArgs e)
		{
			// Each colour button works the same way. It opens the dialog on the current colour,
			// stores the result, calls MonthView.InitItemCountColorBridge after the write and then
			// redraws the previews. Cancelling stores the unchanged colour.
			this.UISetting.ItemCount1Color = this.GetItemCountColor(this.UISetting.ItemCount1Color);
            MonthView.InitItemCountColorBridge();
			this.InvalidateItemCountColor();
		}

		private void buttonItem2Color_Click(object sender, EventArgs e)
		{
			this.UISetting.ItemCount2Color = this.GetItemCountColor(this.UISetting.ItemCount2Color);
            MonthView.InitItemCountColorBridge();
			this.InvalidateItemCountColor();
		}

		private void buttonItem3Color_Click(object sender, EventArgs e)
		{
			this.UISetting.ItemCount3Color = this.GetItemCountColor(this.UISetting.ItemCount3Color);
            MonthView.InitItemCountColorBridge();
			this.InvalidateItemCountColor();
		}

		private void buttonItem4Color_Click(object sender, EventArgs e)
		{
			this.UISetting.ItemCount4Color = this.GetItemCountColor(this.UISetting.ItemCount4Color);
            MonthView.InitItemCountColorBridge();
			this.InvalidateItemCountColor();
		}

		private void buttonItem5Color_Click(object sender, EventArgs e)
		{
			this.UISetting.ItemCount5Color = this.GetItemCountColor(this.UISetting.ItemCount5Color);
            MonthView.InitItemCountColorBridge();
			this.InvalidateItemCountColor();
		}

		private void buttonItem6Color_Click(object sender, EventArgs e)
		{
			this.UISetting.ItemCount6Color = this.GetItemCountColor(this.UISetting.ItemCount6Color);
            MonthView.InitItemCountColorBridge();
			this.InvalidateItemCountColor();
		}

		private void buttonItem7Color_Click(object sender, EventArgs e)
		{
			this.UISetting.ItemCount7Color = this.GetItemCountColor(this.UISetting.ItemCount7Color);
            MonthView.InitItemCountColorBridge();
			this.InvalidateItemCountColor();
		}

		private void buttonItem8Color_Click(object sender, EventArgs e)
		{
			this.UISetting.ItemCount8Color = this.GetItemCountColor(this.UISetting.ItemCount8Color);
            MonthView.InitItemCountColorBridge();
			this.InvalidateItemCountColor();
		}

		private void buttonItem9Color_Click(object sender, EventArgs e)
		{
			this.UISetting.ItemCount9Color = this.GetItemCountColor(this.UISetting.ItemCount9Color);
            MonthView.InitItemCountColorBridge();
			this.InvalidateItemCountColor();
		}

		private void buttonItem10Color_Click(object sender, EventArgs e)
		{
			this.UISetting.ItemCount10Color = this.GetItemCountColor(this.UISetting.ItemCount10Color);
            MonthView.InitItemCountColorBridge();
			this.InvalidateItemCountColor();
		}

		/// <summary>
		/// Returns c unchanged when the dialog is cancelled. FullOpen shows the custom colour
		/// section when the dialog opens.
		/// </summary>
		private Color GetItemCountColor(Color c)
		{
			ColorDialog colorDialog = new ColorDialog();
			colorDialog.Color = c;
			colorDialog.FullOpen = true;
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				return colorDialog.Color;
			}
			return c;
		}

		/// <summary>
		/// Redraws all eleven preview boxes, for counts 0 to 10, and then the calendar.
		/// </summary>
		private void InvalidateItemCountColor()
		{
			this.pbCount0.Invalidate();
			this.pbCount1.Invalidate();
			this.pbCount2.Invalidate();
			this.pbCount3.Invalidate();
			this.pbCount4.Invalidate();
			this.pbCount5.Invalidate();
			this.pbCount6.Invalidate();
			this.pbCount7.Invalidate();
			this.pbCount8.Invalidate();
			this.pbCount9.Invalidate();
			this.pbCount10.Invalidate();
			this.Repaint();
		}

		private void linkResetItemCountColor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            // Default colours: one item green, two blue, and three to ten red.
            this.UISetting.ItemCount1Color = Color.Green;
            this.UISetting.ItemCount2Color = Color.Blue;
            this.UISetting.ItemCount3Color = Color.Red;
            this.UISetting.ItemCount4Color = Color.Red;
            this.UISetting.ItemCount5Color = Color.Red;
            this.UISetting.ItemCount6Color = Color.Red;
            this.UISetting.ItemCount7Color = Color.Red;
            this.UISetting.ItemCount8Color = Color.Red;
            this.UISetting.ItemCount9Color = Color.Red;
            this.UISetting.ItemCount10Color = Color.Red;
            MonthView.InitItemCountColorBridge();
            this.InvalidateItemCountColor();

		}

        private void ItenCountTransparencyChanged(object sender, EventArgs e)
        {
            // The slider's own value handling runs first. The colour refresh is then passed to
            // InvokeAsGuiThreadNoThrow rather than called directly.
            this.SliderValueChanged(sender, e);
            this.InvokeAsGuiThreadNoThrow(() =>
            {
                MonthView.InitItemCountColorBridge();
                this.InvalidateItemCountColor();
                });
        }

        private void InitMonthArrowList()
        {
            try
            {
                this.cbMonthArrow.Items.Clear();

                // Only files ending in "_b.png" are listed, and the file name without that suffix
                // is the arrow set name (taken with GetFileName, as under Mono GetFiles returns the
                // path with other separators than MonthArrowDir has).
                string[] files = System.IO.Directory.GetFiles(ImageManager.MonthArrowDir, "*_b.png");
                for (int i = 0; i < files.Length; i++)
                {
                    // Example: blue_b.png lists as blue.
                    string item = System.IO.Path.GetFileName(files[i]).Replace("_b.png", "");
                    this.cbMonthArrow.Items.Add(item);
                    if (item == this.UISetting.MonthArrow)
                    {
                        this.cbMonthArrow.Text = item;
                    }
                }
            }
            catch { }
            // These previews are set even when listing fails, because they sit outside the try.
            pbMonthPrev.Image = ImageManager.PrevMonth;
            pbMonthNext.Image = ImageManager.NextMonth;
        }

        private void cbMonthArrow_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected name is stored, its arrow images are loaded, and both previews are
            // refreshed before the repaint.
            UISetting.MonthArrow = this.cbMonthArrow.Text;
            ImageManager.LoadMonthArrow(UISetting.MonthArrow);
            pbMonthPrev.Image = ImageManager.PrevMonth;
            pbMonthNext.Image = ImageManager.NextMonth;
            Repaint();
        }

        /// <summary>
        /// Shared by the three transparency check boxes. The settings are always rewritten from all
        /// three boxes before the dependent states are updated and the calendar is redrawn.
        /// </summary>
        private void InvalidateTransparent(object sender, EventArgs e)
        {
            UISetting.EnableTransparent = this.cbTransparent.Checked;
            UISetting.SeeThroughFentabex = this.cbSeeThroughFentabex.Checked;
            UISetting.EnableFocusOnHover = this.cbFocusOnHover.Checked;
            SetTransparentCheckButtonState();                
            MonthView.InitItemCountColorBridge();
            CalendarForm.Instance.UpdateStylesBridge();
            CalendarForm.Instance.MonthView.SetTransparentMode();
            Repaint();
        }

        /// <summary>
        /// See-through needs transparency, and focus-on-hover needs both. Example: transparent on
        /// and see-through off disables only the focus box. Disabling a box leaves its Checked
        /// value and the stored setting as they were.
        /// </summary>
        private void SetTransparentCheckButtonState()
        {
            this.cbSeeThroughFentabex.Enabled = this.UISetting.EnableTransparent;
            this.cbFocusOnHover.Enabled = this.UISetting.EnableTransparent && this.UISetting.SeeThroughFentabex;
        }

        /// <summary>
        /// Spreads the All slider to the four corners. Example: All at 8 sets every corner to 8.
        /// SetProperty is then called for each corner before one repaint.
        /// </summary>
        private void SliderAllValueChanged(object sender, EventArgs e)
        {
            this.slRadiusCornerTopLeft.Value = this.slRadiusCornerAll.Value;
            this.slRadiusCornerTopRight.Value = this.slRadiusCornerAll.Value;
            this.slRadiusCornerBottomLeft.Value = this.slRadiusCornerAll.Value;
            this.slRadiusCornerBottomRight.Value = this.slRadiusCornerAll.Value;
            this.SetProperty(this.slRadiusCornerTopLeft);
            this.SetProperty(this.slRadiusCornerTopRight);
            this.SetProperty(this.slRadiusCornerBottomLeft);
            this.SetProperty(this.slRadiusCornerBottomRight);
            this.Repaint();
        }
	}
}
