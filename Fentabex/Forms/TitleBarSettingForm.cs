/*
 * Lets the user choose which calendar menu commands appear in the title bar and whether each sits
 * on the left or the right. SetItems loads the stored setting into three list views: commands
 * before the alignment separator go to the left list, commands after it go to the right list, and
 * the rest go to the available list. Every add, delete, move or reorder edits the list views and
 * then calls Apply. Apply rebuilds the command sequence and hands it to the shared CalendarMenu at
 * once. The Apply and OK buttons also save it, while Cancel reloads the stored setting.
 */
using Common.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Fentabex.Calendar.Menu;

namespace Fentabex.Forms {
  public partial class TitleBarSettingForm : Form {
    CalendarMenu calendarMenu;

    public TitleBarSettingForm(Titlebar titlebar) {
      if (!DesignMode) ThreadUtil.CheckIfRunAsGuiThread();

      InitializeComponent();

      calendarMenu = titlebar.CalendarMenu;

      // All three views share the title bar's image list, so setting ImageKey to a command's name
      // picks that command's icon.
      listViewList.SmallImageList = titlebar.ImageList;
      listViewLeftSelected.SmallImageList = titlebar.ImageList;
      listViewRightSelected.SmallImageList = titlebar.ImageList;

      SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

      SetItems();
    }

    private void SetItems() {
      calendarMenu.LoadSetting();

      listViewList.Items.Clear();
      listViewLeftSelected.Items.Clear();
      listViewRightSelected.Items.Clear();

      // Commands that GetItem cannot resolve are skipped, as are plain MenuSeparator items.
      // Everything after the AlignSeparator goes to the right-aligned list.
      var isLeft = true;
      foreach (var command in this.calendarMenu.SelectedCommands) {
        var item = this.calendarMenu.GetItem(command);
        if (item == null) continue;
        if (item is AlignSeparator) {
          isLeft = false;
        } else {
          if (item is MenuSeparator) continue;
          var li = new ListViewItem() { Tag = item.Command, Text = item.Command.ToString().Replace("SEP", "・"), ImageKey = item.Command.ToString() };
          if (isLeft) {
            listViewLeftSelected.Items.Add(li);
          } else {
            listViewRightSelected.Items.Add(li);
          }
        }
      }

      foreach (var item in this.calendarMenu.Items) {
        if (item is MenuSeparator) continue;
        if (item is AlignSeparator) continue;
        // A Spacer stays in the available list even when it is already selected, so it can be
        // added several times. Any other selected command is listed only on its side.
        if (!(item is Spacer) && this.calendarMenu.SelectedCommands.Contains(item.Command)) continue;

        var li = new ListViewItem() { Tag = item.Command, Text = item.Command.ToString().Replace("SEP", "・"), ImageKey = item.Command.ToString() };
        listViewList.Items.Add(li);
      }
    }

    /// <summary>
    /// Walks the selection from last to first, so each RemoveAt leaves lower indices valid. For
    /// example, with indices 1 and 3 selected, 3 is removed first and index 1 still names the same
    /// item. As a result, items are appended to the target in reverse selection order. A spacer is
    /// recognised by its text and copied rather than moved, so the available list keeps it.
    /// </summary>
    private void AddItemsHandlingSpacer(ListView from, ListView to) {
      if (from.SelectedItems.Count == 0) return;
      to.SelectedIndices.Clear();
      for (var i = from.SelectedIndices.Count - 1; 0 <= i; i--) {
        var idx = from.SelectedIndices[i];
        var lvi = from.Items[idx];
        if (lvi.Text != Command.スペーサー.ToString()) {
          from.Items.RemoveAt(idx);
          to.Items.Add(lvi);
        } else {
          var li = new ListViewItem() { Tag = Command.スペーサー, Text = Command.スペーサー.ToString(), ImageKey = Command.スペーサー.ToString() };
          to.Items.Add(li);
        }
        lvi.Selected = true;
      }
      to.Select();
      Apply();
    }

    /// <summary>
    /// A spacer is dropped instead of returned, since the available list already holds its own
    /// spacer.
    /// </summary>
    private void DeleteItemsHandlingSpacer(ListView from, ListView to) {
      if (from.SelectedItems.Count == 0) return;
      to.SelectedIndices.Clear();
      for (var i = from.SelectedIndices.Count - 1; 0 <= i; i--) {
        var idx = from.SelectedIndices[i];
        var lvi = from.Items[idx];
        from.Items.RemoveAt(idx);
        if (lvi.Text != Command.スペーサー.ToString()) to.Items.Add(lvi);
        lvi.Selected = true;
      }
      to.Select();
      Apply();
    }

    /// <summary>
    /// Moves items between the left and right lists. Spacers have no special case here, so they
    /// move like any other item.
    /// </summary>
    private void MoveItems(ListView from, ListView to) {
      if (from.SelectedItems.Count == 0) return;
      to.SelectedIndices.Clear();
      for (var i = from.SelectedIndices.Count - 1; 0 <= i; i--) {
        var idx = from.SelectedIndices[i];
        var lvi = from.Items[idx];
        from.Items.RemoveAt(idx);
        to.Items.Add(lvi);
        lvi.Selected = true;
      }
      to.Select();
      Apply();
    }

    void ButtonLeftAdd_Click(object sender, EventArgs e) { AddItemsHandlingSpacer(listViewList, listViewLeftSelected); }
    void ButtonLeftDel_Click(object sender, EventArgs e) { DeleteItemsHandlingSpacer(listViewLeftSelected, listViewList); }
    void ButtonRightAdd_Click(object sender, EventArgs e) { AddItemsHandlingSpacer(listViewList, listViewRightSelected); }
    void ButtonRightDel_Click(object sender, EventArgs e) { DeleteItemsHandlingSpacer(listViewRightSelected, listViewList); }
    void ButtonLeftToRight_Click(object sender, EventArgs e) { MoveItems(listViewLeftSelected, listViewRightSelected); }
    void ButtonRightToLeft_Click(object sender, EventArgs e) { MoveItems(listViewRightSelected, listViewLeftSelected); }

    /// <summary>
    /// The indices are copied before the selection is cleared, because SelectedIndices reflects the
    /// live selection. They are handled in ascending order so an adjacent block moves up together,
    /// for example indices 1 and 2 become 0 and 1. An item already at index 0 is left in place.
    /// </summary>
    void UpItem(ListView listViewSelected) {
      var selectedIndices = listViewSelected.SelectedIndices;
      var idices = new List<int>();
      foreach (var idx in selectedIndices) {
        idices.Add((int)idx);
      }
      listViewSelected.SelectedIndices.Clear();
      foreach (var idx in idices) {
        if (idx == 0) continue;
        var prev = listViewSelected.Items[idx - 1];
        var curr = listViewSelected.Items[idx];
        listViewSelected.Items.RemoveAt(idx);
        listViewSelected.Items.RemoveAt(idx - 1);
        listViewSelected.Items.Insert(idx - 1, curr);
        listViewSelected.Items.Insert(idx, prev);
        curr.Selected = true;
      }
      listViewSelected.Select();
      Apply();
    }

    void DownItem(ListView listViewSelected) {
      var selectedIndices = listViewSelected.SelectedIndices;
      var idices = new List<int>();
      foreach (var idx in selectedIndices) {
        idices.Add((int)idx);
      }
      // Handling indices from the bottom up lets an adjacent block move down together; the last
      // item stays put.
      idices.Reverse();
      listViewSelected.SelectedIndices.Clear();
      foreach (var idx in idices) {
        if (idx == listViewSelected.Items.Count - 1) continue;
        var next = listViewSelected.Items[idx + 1];
        var curr = listViewSelected.Items[idx];
        listViewSelected.Items.RemoveAt(idx + 1);
        listViewSelected.Items.RemoveAt(idx);
        listViewSelected.Items.Insert(idx, next);
        listViewSelected.Items.Insert(idx + 1, curr);
        curr.Selected = true;
      }
      listViewSelected.Select();
      Apply();
    }

    void ButtonLeftUp_Click(object sender, EventArgs e) { UpItem(listViewLeftSelected); }
    void ButtonLeftDown_Click(object sender, EventArgs e) { DownItem(listViewLeftSelected); }
    void ButtonRightUp_Click(object sender, EventArgs e) { UpItem(listViewRightSelected); }
    void ButtonRightDown_Click(object sender, EventArgs e) { DownItem(listViewRightSelected); }

    /// <summary>
    /// Clicking one list clears the selection in the other two, so only the clicked list keeps a
    /// selection.
    /// </summary>
    void ListViewList_Click(object sender, EventArgs e) {
      listViewRightSelected.SelectedIndices.Clear();
      listViewLeftSelected.SelectedIndices.Clear();
    }
    void ListViewRightSelected_Click(object sender, EventArgs e) {
      listViewList.SelectedIndices.Clear();
      listViewLeftSelected.SelectedIndices.Clear();
    }
    void ListViewLeftSelected_Click(object sender, EventArgs e) {
      listViewList.SelectedIndices.Clear();
      listViewRightSelected.SelectedIndices.Clear();
    }

    /// <summary>
    /// The left items come first, then the title button separator, then the right items. SetItems
    /// uses this separator to split the sides again. Each Tag is expected to hold a Command, which
    /// both SetItems and the spacer copies provide.
    /// </summary>
    void Apply() {
      var commands = new List<Command>();
      foreach (ListViewItem item in listViewLeftSelected.Items) {
        commands.Add((Command)item.Tag);
      }
      commands.Add(Command.特殊SEPタイトルボタン配置セパレーター);
      foreach (ListViewItem item in listViewRightSelected.Items) {
        commands.Add((Command)item.Tag);
      }
      this.calendarMenu.SetSelectedItems(commands);
    }

    /// <summary>
    /// Runs the Apply handler, which applies and saves, before the form closes.
    /// </summary>
    void ButtonOK_Click(object sender, EventArgs e) {
      ButtonApply_Click(sender, e);
      Close();
    }
    void ButtonApply_Click(object sender, EventArgs e) {
      Apply();
      calendarMenu.SaveSetting();
    }
    /// <summary>
    /// Reloading the setting discards the changes that Apply pushed into calendarMenu since the
    /// last save.
    /// </summary>
    void ButtonCancel_Click(object sender, EventArgs e) {
      calendarMenu.LoadSetting();
      Close();
    }

    /// <summary>
    /// Shows the description of the item under the pointer; pressing on an empty area leaves the
    /// label unchanged.
    /// </summary>
    void ListView_MouseDown(object sender, MouseEventArgs e) {
      var item = (sender as ListView).GetItemAt(e.X, e.Y);
      if (item != null) {
        var calendarMenuItem = calendarMenu.GetItem((Command)item.Tag);
        labelDescription.Text = calendarMenuItem.Text;
      }
    }

  }
}
