/*
 * Lets the user edit the scheduler's display settings while watching the result. Every control
 * writes straight into the ScheduleUISetting held by ScheduleView.Instance.Renderer and then
 * repaints the view, so edits take effect before anything is saved. Color labels are tied to
 * setting properties by reflection: a label's Name minus "ccl" is the property name. InitColor
 * reads values this way and SetField writes them. OK and Apply save the object in memory, Cancel
 * reloads the stored settings and rebuilds the renderer, and picking a theme loads a file, swaps
 * the object and re-runs Initialize.
 */
using Common;
using Common.Controls;
using Fentabex.Controls;
using Fentabex.Properties;
using Fentabex.Schedule;
using Fentabex.Schedule.Render;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Common.Util;
using Libs.ColorEditor;

namespace Fentabex.Forms
{
  /// <summary>
  /// スケジューラーの表示設定の設定フォームです。
  /// </summary>
  public partial class ScheduleDisplaySettingForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// スケジューラーの表示設定
    /// </summary>
    private ScheduleUISetting ScheduleUISetting
    {
      // There is no stored copy, so every read returns the setting of whatever renderer
      // ScheduleView.Instance holds now, including one just made by RenderUtil.CreateRenderer.
      get
      {
        return ScheduleView.Instance.Renderer.ScheduleUISetting;
      }
      set
      {
        ScheduleView.Instance.Renderer.ScheduleUISetting = value;
      }
    }

    /// <summary>
    /// The path is relative. Directory.GetFiles resolves it against the working directory.
    /// buttonSaveTheme_Click drops the leading "." and appends the rest to
    /// Program.ApplicationFolder, e.g. ".\theme\schedule" becomes "\theme\schedule".
    /// </summary>
    private readonly string ThemeDir = @".\theme\schedule";

    /// <summary>
    /// コンストラクタです。
    /// </summary>
    public ScheduleDisplaySettingForm()
    {
      if (this.DesignMode == false)
      {
        // ウィンドウを開くスレッド以外からこのメソッドを実行すると例外が発生する。
        ThreadUtil.CheckIfRunAsGuiThread();
      }

      // 基本はデザイナーで定義する
      this.InitializeComponent();

      // フォームの初期化
      this.Initialize();
      this.InitThemeComboBoxItem();

      CalendarForm.Instance.ShowSchedule();
    }

    /// <summary>
    /// フォームを初期化します。
    /// </summary>
    private void Initialize()
    {
      this.InitColor(this);
      // Assigning a control value that differs from the current one fires its change handler. That
      // handler writes the same value back into the setting and rebuilds the renderer.
      this.InitialiseSize();
      this.InitialiseEtc();
    }

    /// <summary>
    /// Walks the control tree depth first. At each level it tries every public property of
    /// ScheduleUISetting as a child key "ccl"+name. The Controls[string] indexer gives null when no
    /// child has that name, so those are skipped. For example, property DayBorder finds
    /// "cclDayBorder" inside myGroupBoxDayHeader. Any matched property must be a Color for the cast
    /// to succeed.
    /// </summary>
    private void InitColor(Control control)
    {
      foreach (Control child in control.Controls)
      {
        InitColor(child);
      }

      foreach (PropertyInfo pi in typeof(ScheduleUISetting).GetProperties())
      {
        var c = "ccl" + pi.Name;
        CheckedColorLabel l = control.Controls[c] as CheckedColorLabel;
        if (l != null)
        {
          l.Color = (Color)pi.GetValue(ScheduleUISetting, null);
        }
      }
    }

    /// <summary>
    /// アイテムをセットします。
    /// </summary>
    private void InitThemeComboBoxItem()
    {
      cbTheme.Items.Clear();

      // This entry always comes first and points at the file the current setting came from, so
      // selecting it reloads that file through cbTheme_SelectedIndexChanged.
      var current = new ComboBoxItem<string>("現在の設定", ScheduleUISetting.FilePath);
      this.cbTheme.Items.Add(current);

      try
      {
        // If the directory is missing or unreadable, the catch only logs a warning and the list
        // keeps just the current entry. The ".xml" test is case-sensitive. Replace removes every
        // ".xml", so "a.xml.xml" shows as "a".
        var files = Directory.GetFiles(ThemeDir);
        foreach (var file in files)
        {
          var fi = new FileInfo(file);
          if (fi.Extension == ".xml")
          {
            var item = new ComboBoxItem<string>(fi.Name.Replace(".xml", ""), file);
            this.cbTheme.Items.Add(item);
          }
        }
      }
      catch (Exception ex)
      {
        Common.Log.Warn("テーマファイルが開けません。" + ex.Message);
      }
    }

    /// <summary>
    /// This is the inverse of InitColor. Replace strips every "ccl" in the name, not only the
    /// prefix. Every CheckedColorLabel wired to ColorChanged must therefore be named after an
    /// existing ScheduleUISetting property, or GetProperty returns null before SetValue.
    /// </summary>
    private void SetField(CheckedColorLabel ccl)
    {
      string c = ccl.Name;
      c = c.Replace("ccl", "");

      PropertyInfo pi = typeof(ScheduleUISetting).GetProperty(c);
      pi.SetValue(ScheduleUISetting, ccl.Color, null);
    }

    /// <summary>
    /// CheckedColorLabelの色が変更されたら呼ばれる
    /// </summary>
    private void ColorChanged(object sender, EventArgs e)
    {
      // Handles a single label edited directly. Only that label's color is written, then the view
      // is invalidated.
      var ccl = sender as CheckedColorLabel;
      if (ccl != null)
      {
        SetField(ccl);
        ScheduleView.Instance.Invalidate();
      }
    }

    /// <summary>
    /// Bulk recolor: every checked CheckedColorLabel anywhere under the control takes the editor's
    /// SelectedColor and is written to the setting. Each recursion level invalidates the view on
    /// its own when it changed something, so one call may invalidate once per container that holds
    /// checked labels.
    /// </summary>
    private void ColorChanged(ColorEditorUserControl colorEditor, Control control)
    {
      foreach (Control child in control.Controls)
      {
        ColorChanged(colorEditor, child);
      }

      bool isLazyFramedColorChanged = false;

      foreach (var c in control.Controls)
      {
        CheckedColorLabel ccl = c as CheckedColorLabel;
        if (ccl != null)
        {
          if (ccl.Checked)
          {
            ccl.Color = colorEditor.SelectedColor;
            SetField(ccl);
            isLazyFramedColorChanged = true;
          }
        }
      }

      if (isLazyFramedColorChanged)
      {
        ScheduleView.Instance.Invalidate();
      }
    }

    private void colorEditorBasic_NeedUpdateUI(object sender, EventArgs e)
    {
      // Each color editor affects only the labels on its own tab page.
      this.ColorChanged(sender as ColorEditorUserControl, this.tabPageBasic);
    }

    private void colorEditorExpand_NeedUpdateUI(object sender, EventArgs e)
    {
      this.ColorChanged(sender as ColorEditorUserControl, tabPageExpand);
    }

    private void colorEditorShort_NeedUpdateUI(object sender, EventArgs e)
    {
      this.ColorChanged(sender as ColorEditorUserControl, this.tabPageShort);
    }

    /// <summary>
    /// グループボックスがクリックされたら呼ばれる
    /// </summary>
    private void GroupBoxClicked(object sender, MouseEventArgs e)
    {
      // The sender cast is not null-checked; the designer attaches this handler only to MyGroupBox
      // instances.
      MyGroupBox g = sender as MyGroupBox;
      // タイトル部分をクリックしたときのみ発動
      if (22 < e.Y)
      {
        // Only clicks in the top 22 pixels (the title strip) toggle the box. A click at Y=10
        // toggles it, while one at Y=30 is ignored.
        return;
      }

      // 現在ボックスが開いているなら
      if (g.AutoSize)
      {
        // 閉じる
        g.AutoSize = false;
        // Collapsing shrinks the box to a height of 30 and clears its checks, so hidden labels are
        // not recolored by a bulk color change.
        g.Size = new Size(g.Width, 30);

        // 各ラベルのチェックを外す
        foreach (var c in g.Controls)
        {
          CheckedColorLabel label = c as CheckedColorLabel;
          if (label != null)
          {
            label.Checked = false;
          }
        }
      }
      else
      {
        // 開く
        g.AutoSize = true;
      }
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
      // Live edits have already changed the in-memory setting, so cancelling reloads it with
      // Load() and rebuilds the renderer from it. PerformLayout runs before the repaint.
      ScheduleUISetting = ScheduleUISetting.Load();
      ScheduleView.Instance.Renderer = RenderUtil.CreateRenderer(this.ScheduleUISetting);
      ScheduleView.Instance.Renderer.PerformLayout();

      ScheduleView.Instance.Refresh();
      ScheduleView.Instance.Invalidate();
      this.Close();
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      // OK saves and closes. Apply saves the same object but keeps the form open.
      ScheduleUISetting.Save();
      this.Close();
    }

    private void buttonApply_Click(object sender, EventArgs e)
    {
      ScheduleUISetting.Save();
    }

    private void buttonReset_Click(object sender, EventArgs e)
    {
      // UIスレッドから呼ぶ必要があるので
      FormUtil.InvokeAsGuiThread(this, delegate()
      {
        var confirmDialog = new AdvancedDialogParam(AdvancedDialogType.YesNo, "スケジューラー設定のリセット");
        confirmDialog.MainText = "スケジューラー設定をリセットしますか？";
        // ChoiceAsync runs ResetSetting off the dialog's flow, which is why ResetSetting marshals
        // back to the GUI thread itself.
        confirmDialog.Choices = new Choice[]{
          new ChoiceAsync(Resources.Check16, "&Yes。リセットします", this.ResetSetting),
          new Choice(Resources.Forbidden16, "&No。リセットしません", null)
        };

        AdvancedDialog.ShowModal(confirmDialog);
      });
    }

    private void ResetSetting(object o)
    {
      FormUtil.InvokeAsGuiThread(this, delegate()
      {
        // A fresh default ScheduleUISetting replaces the renderer's setting, and Initialize
        // refills every control from it.
        ScheduleUISetting = new ScheduleUISetting();
        this.Initialize();
        ScheduleView.Instance.Invalidate();
      });
    }

    private void buttonClearCheckBasic_Click(object sender, EventArgs e)
    {
      // ClearCheck looks only at direct children, so each of the three groups on the basic tab is
      // cleared separately.
      this.ClearCheck(this.myGroupBoxItem);
      this.ClearCheck(this.myGroupBoxBackColor);
      this.ClearCheck(this.myGroupBoxDayHeader);
    }

    private void buttonClearCheckExpand_Click(object sender, EventArgs e)
    {
      this.ClearCheck(this.myGroupExpandMode);
    }

    private void buttonClearCheckShort_Click(object sender, EventArgs e)
    {
      this.ClearCheck(this.myGroupShortMode);
    }

    /// <summary>
    /// グループ内のチェックをゼロにします。
    /// </summary>
    /// <param name="g"></param>
    private void ClearCheck(MyGroupBox g)
    {
      foreach (var c in g.Controls)
      {
        CheckedColorLabel label = c as CheckedColorLabel;
        if (label != null)
        {
          label.Checked = false;
        }
      }
    }


    /// <summary>
    /// コンボボックスの値が変わったら呼ばれる。
    /// </summary>
    private void cbTheme_SelectedIndexChanged(object sender, EventArgs ev)
    {
      var item = cbTheme.SelectedItem as ComboBoxItem<string>;
      // This is null when nothing is selected or the item is not a ComboBoxItem<string>.
      if (item == null)
      {
        Log.Debug("コンボボックスアイテムが取得できません。");
        return;
      }

      var filepath = item.Value;

      try
      {
        // The setting is replaced only after Load returns. A failed load leaves the current
        // setting in place and is just logged, with no dialog.
        ScheduleUISetting = ScheduleUISetting.Load(filepath);
        this.Initialize();

        // The display-range label depends on the new setting, so it is rebuilt before the view
        // repaints.
        ScheduleForm.Instance.SetDisplayRangeLabel();

        ScheduleView.Instance.Invalidate();
      }
      catch (Exception e)
      {
        Log.Error("テーマファイル[" + filepath + "]を読み込めません。", e);
      }
    }

    /// <summary>
    /// 現在の設定を保存するボタンが押されたら呼ばれる。
    /// </summary>
    private void buttonSaveTheme_Click(object sender, EventArgs ev)
    {
      SaveFileDialog sfd = new SaveFileDialog();
      sfd.FileName = "新しいテーマ.xml"; //保存時のファイル名
      sfd.InitialDirectory = Program.ApplicationFolder + this.ThemeDir.Substring(1);
      sfd.Filter = "XMLファイル(*.xml)|*.xml";
      sfd.Title = "テーマの名前を指定してください。";

      if (sfd.ShowDialog() == DialogResult.OK)
      {
        try
        {
          // The whole current setting is serialized, and the list is rebuilt so the new file
          // appears in it.
          SerializeUtil.Serialize(sfd.FileName, ScheduleUISetting);
          this.InitThemeComboBoxItem();
        }
        catch (Exception e)
        {
          Log.Error("テーマを保存できませんでした。", e);
          AdvancedDialog.ShowModal(AdvancedDialogType.Error, null, "テーマを保存できませんでした。", e.Message);
        }
      }
    }

    /// <summary>
    /// Others
    /// </summary>
    private void InitialiseEtc()
    {
      // The stored renderer name selects the matching item in the drop-down list, which can fire
      // cbRenderer_SelectedIndexChanged.
      this.cbRenderer.Text = ScheduleUISetting.Renderer;
      this.cbSetBorderColorAqua.Checked = this.ScheduleUISetting.BorderColorIsAqua;

      this.cbDisplayDisplayRange.Checked = this.ScheduleUISetting.DisplayDisplayRange;
      this.flDisplayRangeFont.SelectedFont = this.ScheduleUISetting.DisplayRangeFont;
      this.clDisplayRangeForeColor.Color = this.ScheduleUISetting.DisplayRangeForeColor;
      this.clDisplayRangeBackColor.Color = this.ScheduleUISetting.DisplayRangeBackgroundColor;
    }

    private void cbRenderer_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The renderer is stored by its displayed text, for example "グラス". A new renderer is built
      // from the setting and laid out before the refresh.
      this.ScheduleUISetting.Renderer = this.cbRenderer.Text;
      ScheduleView.Instance.Renderer = RenderUtil.CreateRenderer(this.ScheduleUISetting);
      ScheduleView.Instance.Renderer.PerformLayout();
      ScheduleView.Instance.Refresh();
    }

    private void cbSetBorderColorAqua_CheckedChanged(object sender, EventArgs e)
    {
      // The checkbox is also data-bound to Settings.Default.BorderColorIsAqua. This handler copies
      // the value into ScheduleUISetting, and a refresh is enough without rebuilding the renderer.
      this.ScheduleUISetting.BorderColorIsAqua = this.cbSetBorderColorAqua.Checked;
      ScheduleView.Instance.Refresh();
    }

    private void cbDisplayDisplayRange_CheckedChanged(object sender, EventArgs e)
    {
      this.ScheduleUISetting.DisplayDisplayRange = this.cbDisplayDisplayRange.Checked;
      this.RefreshDisplayRange();
    }

    private void flDisplayRangeFont_FontSelected(object sender, EventArgs e)
    {
      this.ScheduleUISetting.DisplayRangeFont = this.flDisplayRangeFont.SelectedFont;
      this.RefreshDisplayRange();
    }

    private void clDisplayRangeForeColor_ColorSelected(object sender, EventArgs e)
    {
      this.ScheduleUISetting.DisplayRangeForeColor = this.clDisplayRangeForeColor.Color;
      this.RefreshDisplayRange();
    }

    private void clDisplayRangeBackColor_ColorSelected(object sender, EventArgs e)
    {
      this.ScheduleUISetting.DisplayRangeBackgroundColor = this.clDisplayRangeBackColor.Color;
      this.RefreshDisplayRange();
    }

    /// <summary>
    /// The label on ScheduleForm is updated first, then the view is refreshed.
    /// </summary>
    private void RefreshDisplayRange()
    {
      ScheduleForm.Instance.SetDisplayRangeLabel();
      ScheduleView.Instance.Refresh();
    }

    private void buttonSetOperationTime_Click(object sender, EventArgs e)
    {
      OperatingTimeSelectorForm f = new OperatingTimeSelectorForm();
      if (f.ShowDialog() == DialogResult.OK)
      {
        var settings = f.GetOperatingTime();
        // Operating hours are saved here at once, apart from the setting, so Cancel does not undo
        // them.
        HighlightRange.Save(settings);
        ScheduleView.Instance.HighlightRanges = settings;
        ScheduleForm.Instance.Refresh();
      }
    }

    private void InitialiseSize()
    {
      // NumericUpDown rejects values outside Minimum..Maximum, so stored heights at or below 22
      // are raised to 22. For example, 10 becomes 22 and 30 stays 30. The other spinners expect
      // stored values within the designer's 0..10 range.
      if (nudTimeScaleUnitHeight.Minimum < ScheduleUISetting.TimeScaleUnitHeight)
      {
        nudTimeScaleUnitHeight.Value = ScheduleUISetting.TimeScaleUnitHeight;
      }
      else
      {
        nudTimeScaleUnitHeight.Value = this.nudTimeScaleUnitHeight.Minimum;
      }

      this.nudItemTextMargin.Value = (decimal)this.ScheduleUISetting.ItemTextMargin;
      this.nudItemShadowPadding.Value = (decimal)this.ScheduleUISetting.ItemShadowPadding;
      this.nudItemRoundness.Value = (decimal)this.ScheduleUISetting.ItemRoundness;
      this.nudDayHeaderHeightMargin.Value = (decimal)this.ScheduleUISetting.DayHeaderHeightMargin;
      this.nudItemHeightMargin.Value = (decimal)this.ScheduleUISetting.ItemHeightMargin;

      this.flFont.SelectedFont = this.ScheduleUISetting.Font;
    }

    /// <summary>
    /// Size and font changes rebuild the renderer and redo its layout, while color changes only
    /// invalidate the view.
    /// </summary>
    private void ForceRepaint()
    {
      ScheduleView.Instance.Renderer = RenderUtil.CreateRenderer(this.ScheduleUISetting);
      ScheduleView.Instance.Renderer.PerformLayout();
      ScheduleView.Instance.Refresh();
    }

    private void nudTimeScaleUnitHeight_ValueChanged(object sender, EventArgs e)
    {
      // The decimal is cast to int. With the spinner's default of no decimal places, the value is
      // already whole.
      this.ScheduleUISetting.TimeScaleUnitHeight = (int)this.nudTimeScaleUnitHeight.Value;
      this.ForceRepaint();
    }

    private void nudItemTextMargin_ValueChanged(object sender, EventArgs e)
    {
      this.ScheduleUISetting.ItemTextMargin = (int)this.nudItemTextMargin.Value;
      this.ForceRepaint();
    }

    private void nudItemShadowPadding_ValueChanged(object sender, EventArgs e)
    {
      this.ScheduleUISetting.ItemShadowPadding = (int)this.nudItemShadowPadding.Value;
      this.ForceRepaint();
    }

    private void nudItemRoundness_ValueChanged(object sender, EventArgs e)
    {
      this.ScheduleUISetting.ItemRoundness = (int)this.nudItemRoundness.Value;
      this.ForceRepaint();
    }

    private void nudDayHeaderHeightMargin_ValueChanged(object sender, EventArgs e)
    {
      this.ScheduleUISetting.DayHeaderHeightMargin = (int)this.nudDayHeaderHeightMargin.Value;
      this.ForceRepaint();
    }

    private void nudItemHeightMargin_ValueChanged(object sender, EventArgs e)
    {
      this.ScheduleUISetting.ItemHeightMargin = (int)this.nudItemHeightMargin.Value;
      this.ForceRepaint();
    }

    private void flFont_FontSelected(object sender, EventArgs e)
    {
      this.ScheduleUISetting.Font = this.flFont.SelectedFont;
      this.ForceRepaint();
    }

    /// <summary>
    /// The rainbow value reaches Settings.Default through the designer's data binding. This handler
    /// only refreshes the schedule form.
    /// </summary>
    private void InvalidateScheduler(object sender, EventArgs e)
    {
      ScheduleForm.Instance.Refresh();
    }
  }
}
