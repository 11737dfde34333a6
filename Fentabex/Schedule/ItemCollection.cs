/*
 * Holds the schedule's items in a list and, after each change made through Add, AddRange, Clear,
 * Remove or RemoveAt, has the shared ScheduleView instance redo its item layout and repaint.
 * Selection queries scan the list in order; Remove matches items by ID, while IndexOf uses the
 * list's own equality.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Fentabex.Schedule {
  public class ItemCollection {
    public Item SelectedFirstItem {
      get {
        foreach (var item in list)
          if (item.Selected) return item;
        return null;
      }
    }

    public int SelectedItemCount {
      get {
        var count = 0;
        foreach (var item in list)
          if (item.Selected) count++;
        return count;
      }
    }

    public IEnumerable<Item> SelectedItems {
      get {
        foreach(var item in list)
          if (item.Selected)
            yield return item;
      }
    }

    public void Add(Item item) {
      // Items wholly outside the view's dates are dropped without a repaint; the end bound is one
      // day past ViewEnd's date, so an item starting any time on the last day is kept. AddRange
      // applies no such filter.
      if (item.EndDate < ScheduleView.Instance.ViewStart.Date || 
          item.StartDate > ScheduleView.Instance.ViewEnd.Date.AddDays(1)) return;
      list.Add(item);
      CollectionChanged();
    }

    public void AddRange(IEnumerable<Item> items) {
      list.AddRange(items);
      CollectionChanged();
    }

    public void Clear() {
      list.Clear();
      CollectionChanged();
    }

    public bool Remove(Item item) {
      for(var i = 0; i < list.Count; i++) {
        // Only the first item with a matching ID is removed.
        if (list[i].ID == item.ID) {
          list.RemoveAt(i);
          CollectionChanged();
          return true;
        }
      }
      return false;
    }

    public void RemoveAt(int index) {
      list.RemoveAt(index);
      CollectionChanged();
    }

    public int IndexOf(Item item) {
      return list.IndexOf(item);
    }

    public int Count => list.Count;

    public IEnumerator<Item> GetEnumerator() {
      return list.GetEnumerator();
    }

    List<Item> list = new List<Item>();

    void CollectionChanged() {
      // The layout is redone before the repaint is requested.
      ScheduleView.Instance.Renderer.PerformItemsLayout();
      ScheduleView.Instance.Invalidate();
    }
  }
}
