/*
 * Shows a drop-down list of completion candidates under a TextBox and writes the chosen one over
 * the word at the caret. Each key press in the attached box restarts a short timer. When the timer
 * fires, the run of pattern-matching characters around the caret is taken as the word and matched
 * against a sorted, de-duplicated candidate list. The results fill an owner-drawn list hosted
 * inside the drop-down. While the menu is open, navigation and commit keys from either the text
 * box or the list go through ProcessKey. Nothing appears until SetTextBox has wired the text box
 * and its form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Fentabex.Controls
{
    public class AutocompleteMenu : ToolStripDropDown
    {
        /// <summary>
        /// Character range [Start, End) in a TextBox marking the word being completed; reading Text
        /// slices that range, and assigning Text replaces it through the TextBox selection.
        /// </summary>
        private class SelectedText
        {
            public TextBox TextBox { get; private set; }
            public int Start { get; set; }
            public int End { get; set; }

            public string Text
            {
                get
                {
                    var text = TextBox.Text;
                    if (string.IsNullOrEmpty(text))
                        return "";
                    // Bounds past the current text give an empty string rather than an exception,
                    // e.g. Start 3 on the text "abc".
                    if (text.Length <= Start || text.Length < End)
                        return "";
                    return text.Substring(Start, (End - Start));
                }
                set
                {
                    // Selecting the range and then assigning SelectedText swaps exactly those
                    // characters, e.g. Start 4, End 7 on "int foo" replaces "foo".
                    TextBox.SelectionStart = Start;
                    TextBox.SelectionLength = (End - Start);
                    TextBox.SelectedText = value;
                }
            }

            public SelectedText(TextBox textBox)
            {
                TextBox = textBox;
            }
        }
        /// <summary>
        /// Outcome of matching one candidate: Visible items are listed, and VisibleAndSelected
        /// items are listed with the first of them taking the initial highlight.
        /// </summary>
        private enum CompareResult
        {
            Hidden,
            Visible,
            VisibleAndSelected,
        }

        //これらの文字が使われている間は補完を行う
        private const string DefaultSearchPattern = @"[\w\.]";


        /// <summary>
        /// Owner-drawn, scrollable list of strings that paints only the rows in view, tracks a
        /// highlighted index and raises ItemSelected on click; its height follows the item count up
        /// to MaximumSize.
        /// </summary>
        internal class MenuListView : UserControl
        {
            public Color SelectedColorStart { get; set; }
            public Color SelectedColorEnd { get; set; }
            public Pen SelectedBorderPen { get; set; }

            private int itemHeight;
            public int ItemHeight
            {
                get
                {
                    return itemHeight;
                }
                set
                {
                    itemHeight = value;
                    VerticalScroll.SmallChange = value;
                    // Resetting the cached count forces SetHeight to recompute even when the item
                    // count is unchanged, because every row's height just changed.
                    oldItemCount = -1;
                    SetHeight();
                }
            }
            public override Font Font
            {
                get
                {
                    return base.Font;
                }
                set
                {
                    base.Font = value;
                    // Row height follows the font, two pixels taller than its line height, which
                    // in turn resizes the control through the ItemHeight setter.
                    ItemHeight = Font.Height + 2;
                }
            }
            public IList<string> VisibleItems
            {
                get
                {
                    return visibleItems;
                }
                set
                {
                    visibleItems = value;
                    // Passing -1 goes through the clamping setter, so the highlight ends on row 0.
                    SelectedIndex = -1;
                    SetHeight();
                    Invalidate();
                }
            }
            private IList<string> visibleItems = new List<string>();
            public int SelectedIndex
            {
                get
                {
                    return selectedIndex;
                }
                set
                {
                    // Negative values become 0 and values past the end become Count-1, e.g. 9 with
                    // 5 items gives 4; with an empty list the first branch leaves 0. Scrolling
                    // happens only when the result is a real row.
                    selectedIndex = value;
                    if (selectedIndex < 0)
                        selectedIndex = 0;
                    else if (VisibleItems.Count <= selectedIndex)
                        selectedIndex = VisibleItems.Count - 1;
                    if (0 <= SelectedIndex && SelectedIndex < VisibleItems.Count)
                        ScrollToSelected();
                    Invalidate();
                }
            }
            private int selectedIndex = -1;

            public event EventHandler ItemSelected;
            /// <summary>
            /// Item count that the current Height was computed for; SetHeight skips its work while
            /// the count still matches.
            /// </summary>
            private int oldItemCount = 0;

            internal MenuListView()
            {
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
                Font = new Font("メイリオ", 9, FontStyle.Regular);
                BackColor = Color.AliceBlue;
                SelectedColorStart = Color.Wheat;
                SelectedColorEnd = Color.Orange;
                SelectedBorderPen = Pens.Orange;
                VerticalScroll.SmallChange = ItemHeight;
            }

            protected override void Dispose(bool disposing)
            {
                base.Dispose(disposing);
            }

            void SetHeight()
            {
                if (VisibleItems == null)
                    return;
                if (oldItemCount == VisibleItems.Count)
                    return;
                // Example: ItemHeight 17 and 10 items give 171. Height is capped by
                // MaximumSize.Height, while AutoScrollMinSize keeps the full 171 so the overflow
                // scrolls.
                var height = ItemHeight * VisibleItems.Count + 1;
                Height = Math.Min(height, MaximumSize.Height);
                AutoScrollMinSize = new Size(0, height);
                oldItemCount = VisibleItems.Count;
            }

            void ScrollToSelected()
            {
                // y is the top of the highlighted row relative to the viewport. A row above the
                // viewport is scrolled to the top edge. A row below it is scrolled so its bottom
                // meets the bottom edge, e.g. ItemHeight 17, client height 300, index 20, scroll 0
                // gives y 340 > 283, so the scroll becomes min(Maximum, 57).
                var y = SelectedIndex * ItemHeight - VerticalScroll.Value;
                if (y < 0)
                    VerticalScroll.Value = SelectedIndex * ItemHeight;
                else if (y > ClientSize.Height - ItemHeight)
                {
                    var val = Math.Min(VerticalScroll.Maximum, SelectedIndex * ItemHeight - ClientSize.Height + ItemHeight);
                    VerticalScroll.Value = val;
                }
                AutoScrollMinSize -= new Size(1, 0);
                AutoScrollMinSize += new Size(1, 0);
            }

            int PointToIndex(Point p)
            {
                // Converts a client y to a row by adding the scroll offset, e.g. y 40, scroll 34,
                // ItemHeight 17 gives 74/17 = 4; points below the last row give indexes past the
                // end.
                return (p.Y + VerticalScroll.Value) / ItemHeight;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                //draw visible strings only
                var start = Math.Max(VerticalScroll.Value / ItemHeight - 1, 0);
                // One extra row is painted on each side of the viewport and clamped to the list,
                // e.g. scroll 34, client height 300, ItemHeight 17 gives rows 1 up to min(20,
                // Count).
                var finish = Math.Min((VerticalScroll.Value + ClientSize.Height) / ItemHeight + 1, VisibleItems.Count);
                for (int i = start; i < finish; i++)
                {
                    var y = i * ItemHeight - VerticalScroll.Value;
                    // Each row's box is three pixels shorter than the row, leaving a gap between
                    // highlighted rows.
                    var rect = new Rectangle(0, y, ClientSize.Width - 1, ItemHeight - 3);
                    if (i == selectedIndex)
                    {
                        // The 90-degree gradient runs vertically, from SelectedColorStart at the
                        // top to SelectedColorEnd at the bottom.
                        Brush gradient_brush = new LinearGradientBrush(rect, SelectedColorStart, SelectedColorEnd, 90);
                        e.Graphics.FillRectangle(gradient_brush, rect);
                        e.Graphics.DrawRectangle(SelectedBorderPen, rect);
                        gradient_brush.Dispose();
                    }
                    e.Graphics.DrawString(VisibleItems[i], Font, Brushes.Black, rect);
                }
            }

            protected override void OnMouseEnter(EventArgs e)
            {
                // Taking focus on hover lets key presses reach this control's ProcessCmdKey.
                Focus();
            }

            protected override void OnScroll(ScrollEventArgs se)
            {
                base.OnScroll(se);
                // The painted range depends on the scroll value, so the whole control is repainted
                // after every scroll.
                Invalidate(true);
            }

            protected override void OnMouseClick(MouseEventArgs e)
            {
                base.OnMouseClick(e);
                // The row under the cursor goes through the clamping setter, then ItemSelected
                // lets the owning menu commit it.
                SelectedIndex = PointToIndex(e.Location);
                Invalidate();
                OnItemSelected();
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                // Hover writes the field directly, so no clamping or auto-scroll happens while the
                // mouse moves.
                selectedIndex = PointToIndex(e.Location);
                Invalidate();
            }

            private void OnItemSelected()
            {
                if (ItemSelected != null) ItemSelected(this, EventArgs.Empty);
            }

            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                // Keys pressed while the list has focus go to the same ProcessKey as keys in the
                // text box; a handled key is consumed here.
                var menu = Parent as AutocompleteMenu;
                if (menu != null && menu.ProcessKey((char)keyData, Keys.None))
                    return true;
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }


        /// <summary>
        /// Sorted candidates; null after SetItems(null), which SourceItems then reports as null and
        /// SelectItems treats as empty.
        /// </summary>
        private List<string> itemSource = new List<string>();
        /// <summary>
        /// Works as a one-shot delay: SetTimer restarts it on each key, and timer_Tick stops it
        /// before showing the menu.
        /// </summary>
        private Timer timer = new Timer();
        private MenuListView menuListView;
        /// <summary>
        /// Word range from the latest successful match; ShowAutocomplete positions the menu with it
        /// and OnSelecting writes into it.
        /// </summary>
        private SelectedText selectedText;
        private ToolStripControlHost host;
        private Size maxMenuSize;
        /// <summary>
        /// Each character is tested on its own against this pattern to decide whether it belongs to
        /// the word; the SearchPattern setter rebuilds it.
        /// </summary>
        private Regex regex = new Regex(DefaultSearchPattern);
        private string searchPattern;

        /// <summary>
        /// 【プロパティ】 文字列の先頭号と一致させるか否か
        /// </summary>
        /// 
        public Boolean CompareStartWith { get; set; }

        /// <summary>
        /// 【プロパティ】 大文字,小文字を区別するか否か
        /// </summary>
        /// 
        public Boolean IgnoreCase { get; set; }

        /// <summary>
        /// 【プロパティ】 候補文字列リスト
        /// </summary>
        /// 
        [Browsable(false)]
        public IList<string> VisibleItems
        {
            get
            {
                return menuListView.VisibleItems;
            }
            private set
            {
                menuListView.VisibleItems = value;
            }
        }

        /// <summary>
        /// 【プロパティ】 表示した項目のうち、何番目が選択されているか
        /// </summary>
        [Browsable(false)]
        public int SelectedIndex
        {
            get { return menuListView.SelectedIndex; }
            internal set { menuListView.SelectedIndex = value; }
        }

        /// <summary>
        /// 【プロパティ】 コントロール
        /// </summary>
        /// 
        [Browsable(false)]
        public TextBox TextBox { get; set; }

        /// <summary>
        /// 【プロパティ】 メニューの大きさ
        /// </summary>
        public Size MaxMenuSize
        {
            get
            {
                return maxMenuSize;
            }
            set
            {
                // The list's maximum and current size are both set, then SetSize resizes the host
                // and the drop-down around it.
                maxMenuSize = value;
                menuListView.MaximumSize = maxMenuSize;
                menuListView.Size = maxMenuSize;
                SetSize();
            }
        }

        /// <summary>
        /// 【プロパティ】 検索ワードとして認識する文字列パターン（正規表現）
        /// </summary>
        public string SearchPattern
        {
            get
            {
                return searchPattern;
            }
            set
            {
                // The regex is rebuilt only when the pattern text changes; a null pattern makes
                // the Regex constructor throw.
                if (searchPattern != value)
                {
                    searchPattern = value;
                    regex = new Regex(searchPattern);
                }
            }
        }

        /// <summary>
        /// 【プロパティ】 補完を開始する文字の数
        /// </summary>
        public int MinTextLength { get; set; }

        /// <summary>
        /// 【プロパティ】 補完を表示する間隔，ミリ秒
        /// </summary>
        public int AppearInterval { get; set; }
        
        /// <summary>
        /// 【プロパティ】 項目のリスト
        /// </summary>
        public string[] SourceItems
        {
            get
            {
                if (itemSource == null)
                    return null;
                // ToArray returns a new array, so callers cannot change the stored list through
                // it.
                return itemSource.ToArray();
            }
            set
            {
                SetItems(value);
            }
        }

        /// <summary>
        /// 【コンストラクタ】
        /// </summary>
        public AutocompleteMenu()
        {
            // With AutoClose off, the drop-down closes only through this class's own Close calls.
            AutoClose = false;
            AutoSize = false;
            Margin = Padding.Empty;
            Padding = Padding.Empty;
            Enabled = true;

            SearchPattern = DefaultSearchPattern;
            MinTextLength = 2;
            menuListView = new MenuListView();
            // MaxMenuSize is still an empty size here; the real size is applied after the host
            // exists, because the MaxMenuSize setter calls SetSize, which reads host.
            menuListView.MaximumSize = MaxMenuSize;
            menuListView.Size = MaxMenuSize;
            menuListView.ItemSelected += ListView_ItemSelected;
            host = new ToolStripControlHost(menuListView);
            host.Margin = new Padding(2, 2, 2, 2);
            host.Padding = Padding.Empty;
            host.AutoSize = false;
            host.AutoToolTip = false;

            SetSize();
            MaxMenuSize = new Size(250, 300);

            Items.Clear();
            Items.Add(host);
            // This parent link is what MenuListView.ProcessCmdKey follows to find this menu.
            menuListView.Parent = this;
            AppearInterval = 10;

            timer.Tick += timer_Tick;
        }


        /// <summary>
        /// Null is ignored. Each call adds the event handlers again.
        /// </summary>
        public void SetTextBox(TextBox textBox)
        {
            if (textBox == null)
                return;
            textBox.LostFocus += textBox_LostFocus;
            textBox.KeyDown += textBox_KeyDown;
            textBox.MouseDown += textBox_MouseDown;
            // TextBox is assigned only when the box already sits on a form. Otherwise its handlers
            // are attached but TextBox keeps its old value, so ShowAutocomplete still returns
            // early while it is null.
            var form = textBox.FindForm();
            if (form == null)
                return;

            form.LocationChanged += form_LocationChanged;
            form.ResizeBegin += form_LocationChanged;
            form.FormClosing += form_FormClosing;
            form.LostFocus += form_LocationChanged;

            TextBox = textBox;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
                host.Dispose();
            }
            base.Dispose(disposing);
        }
        private void SetTimer(int interval)
        {
            // Stopping before starting restarts the countdown, so the menu appears only after a
            // pause of the given milliseconds following the last key.
            timer.Stop();
            timer.Interval = interval;
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the tick one-shot; the non-forced call honours the settings
            // switch and MinTextLength.
            timer.Stop();
            if (TextBox != null)
                ShowAutocomplete(false);
        }


        private void SetSize()
        {
            host.Size = menuListView.Size;
            // The extra 4 pixels cover the host's 2-pixel margin on each side, e.g. a 250x300 list
            // gives a 254x304 drop-down.
            Size = new Size(menuListView.Size.Width + 4, menuListView.Size.Height + 4);
        }

        /// <summary>
        /// オートコンプリートを表示
        /// </summary>
        /// <param name="forced">強制的に表示するか否か</param>
        public void ShowAutocomplete(bool forced)
        {
            if (TextBox == null)
                return;
            // Only a non-forced call checks the settings switch; a forced call (Ctrl+Space)
            // bypasses it.
            if(!forced) {
                if(!Properties.Settings.Default.EnableAutoComplete) {
                    return;
                }
            }
            if (Enabled == false)
                return;
            SelectItems(forced);
            if (VisibleItems.Count == 0)
            {
                Close();
                return;
            }
            // A forced call with exactly one candidate inserts it at once without showing the
            // list.
            if (forced && VisibleItems.Count == 1 && menuListView.SelectedIndex == 0)
            {
                OnSelecting();
                Close();
            }
            else
            {
                if (!Visible)
                {
                    // selectedText is fresh here: a non-empty VisibleItems arises only on the path
                    // through SelectItems that assigns it. The menu opens three pixels below the
                    // line, starting at the word's first character.
                    Point p = TextBox.GetPositionFromCharIndex(selectedText.Start);
                    p.Offset(0, TextBox.Font.Height + 3);
                    Show(TextBox, p);
                }
                else
                    menuListView.Invalidate();
            }
        }

        /// <summary>
        /// 候補セット
        /// </summary>
        public void SetItems(IEnumerable<string> items)
        {
            // Copies the sequence into a List and hands it to the List overload; null clears the
            // source so nothing is suggested.
            if (items == null)
            {
                this.itemSource = null;
                return;
            }
            List<string> itemList = new List<string>();
            foreach (string str in items)
            {
                itemList.Add(str);
            }

            this.SetItems(itemList);
            return;
        }

        /// <summary>
        /// 候補ソート
        /// </summary>
        public void SetItems(List<string> items)
        {
            if (items == null)
            {
                itemSource = null;
                return;
            }
            // Null and empty entries and repeats are dropped, keeping the first occurrence, and
            // then the result is sorted, e.g. {"b", "", "a", "b"} becomes {"a", "b"}. Repeats are
            // found with case-sensitive keys, so "A" and "a" both stay. A new list is stored and
            // the caller's list is not changed.
            Dictionary<string, bool> table = new Dictionary<string, bool>();
            List<string> res = new List<string>();
            foreach (var item in items)
            {
                if (!string.IsNullOrEmpty(item) && !table.ContainsKey(item))
                {
                    res.Add(item);
                    table.Add(item, true);
                }
            }
            itemSource = res;
            itemSource.Sort();
        }

        /// <summary>
        /// 候補追加
        /// </summary>
        public void AddItem(string item)
        {
            if (itemSource == null)
                itemSource = new List<string>();
            // A new item is added only once, and the list is re-sorted after each addition to keep
            // the order SelectItems relies on.
            if (itemSource.Contains(item)==false)
            {
                itemSource.Add(item);
                itemSource.Sort();
            }
            return;
        }

        private CompareResult Compare(string item, string text)
        {
            // Prefix mode returns VisibleAndSelected and contains mode returns Visible. In every
            // mode a candidate equal to the typed text under case-sensitive != is hidden. Example:
            // prefix with IgnoreCase and text "Ab": "abc" and "ab" are VisibleAndSelected, "Ab" is
            // Hidden.
            if (CompareStartWith == true)
            {
                if (IgnoreCase == true)
                {
                    if (item.StartsWith(text, StringComparison.InvariantCultureIgnoreCase) == true
                        && item != text)
                        return CompareResult.VisibleAndSelected;
                }
                else
                {
                    if (item.StartsWith(text) == true && item != text)
                        return CompareResult.VisibleAndSelected;
                }
            }
            else
            {
                if (IgnoreCase == true)
                {
                    if (item.ToLower().Contains(text.ToLower()) == true && item != text)
                        return CompareResult.Visible;
                }
                else
                {
                    if (item.Contains(text) == true && item != text)
                        return CompareResult.Visible;
                }
            }
            return CompareResult.Hidden;
        }

        private void SelectItems(bool forced)
        {
            IList<string> visibleItems = new List<string>();
            // No source, or a non-forced call with a word shorter than MinTextLength (e.g. "a"
            // with the default 2), gives an empty list and leaves selectedText unchanged.
            if (itemSource == null || itemSource.Count == 0)
            {
                VisibleItems = visibleItems;
                return;
            }
            var newSelectedText = SearchTargetText();
            if (!forced && newSelectedText.Text.Length < MinTextLength)
            {
                VisibleItems = visibleItems;
                return;
            }

            selectedText = newSelectedText;
            int firstSelected = -1;
            foreach (var item in itemSource)
            {
                var compareResult = Compare(item, newSelectedText.Text);
                if (compareResult == CompareResult.Visible)
                {
                    visibleItems.Add(item);
                    continue;
                }
                if (compareResult == CompareResult.VisibleAndSelected)
                {
                    visibleItems.Add(item);
                    if (firstSelected == -1)
                        firstSelected = visibleItems.Count - 1;
                    continue;
                }
            }

            VisibleItems = visibleItems;
            // This must follow the VisibleItems assignment, whose setter resets the highlight. The
            // first prefix match is chosen, or row 0 otherwise.
            SelectedIndex = firstSelected != -1 ? firstSelected : 0;
            // SetHeight may have changed the list's height, so the host and the drop-down are
            // resized to match.
            SetSize();
        }

        private SelectedText SearchTargetText()
        {
            // A non-empty selection yields the empty range at position 0, because Start and End
            // keep their default 0.
            if (TextBox.SelectionLength > 0)
                return new SelectedText(TextBox);
            var text = TextBox.Text;
            var selectedText = new SelectedText(TextBox);
            var start = TextBox.SelectionStart;
            int i;
            // The caret word is found by scanning outward while characters match the pattern, e.g.
            // "abc def" with the caret at 5: the forward scan stops at 7 and the backward scan
            // stops at 4, giving "def". With the default pattern, dots join the word, so "obj.Pro"
            // is taken whole.
            for (i = start; 0 <= i && i < text.Length; i++)
            {
                if (!regex.IsMatch(text[i].ToString()))
                    break;
            }
            selectedText.End = i;
            for (i = start; 0 < i && (i - 1) < text.Length; i--)
            {
                if (!regex.IsMatch(text[i - 1].ToString()))
                    break;
            }
            selectedText.Start = i;
            return selectedText;
        }

        /// <summary>
        /// 選択中の項目を確定し、テキストに反映する
        /// </summary>
        public virtual void OnSelecting()
        {
            // An out-of-range index, e.g. from an empty list, does nothing. Otherwise the item
            // replaces the word range, focus returns to the text box, and the menu closes.
            if (SelectedIndex < 0 || VisibleItems.Count <= SelectedIndex)
                return;
            var value = VisibleItems[SelectedIndex];
            selectedText.Text = value;
            selectedText.TextBox.Focus();
            
            Close();
        }

        /// <summary>
        /// 選択項目を指定分異動する
        /// </summary>
        public void SelectNext(int diff)
        {
            // Keeps the result in [0, Count-1], e.g. index 8 with diff +5 in 10 items gives 9; on
            // an empty list Min gives -1 and Max lifts it to 0.
            SelectedIndex = Math.Max(0, Math.Min((SelectedIndex + diff), VisibleItems.Count - 1));
            menuListView.Invalidate();
        }

        /// <summary>
        /// KeyPressの取得
        /// </summary>
        public bool ProcessKey(Char c,Keys keyModifiers)
        {
            // The page step is the drop-down height over its font height plus 4, e.g. 304 / (12 +
            // 4) = 19 rows. Only keys without modifiers are handled, and true tells callers to
            // suppress the key.
            int countLines = this.Height / (this.Font.Height + 4);
            if (keyModifiers == Keys.None)
            {
                switch ((Keys)c)
                {
                    case Keys.Down:
                        SelectNext(+1); 
                        return true;
                    case Keys.PageDown:
                        SelectNext(+countLines);
                        return true;
                    case Keys.Up:
                        SelectNext(-1);                        
                        return true;
                    case Keys.PageUp:
                        SelectNext(-countLines);
                        return true;
                    case Keys.Tab:
                        OnSelecting(); return true;
                    case Keys.Enter:
                        OnSelecting(); return true;
                    case Keys.Escape:
                        Close(); return true;
                    case Keys.Left:
                        Close(); return true;
                    case Keys.Right:
                        Close(); return true;
                }
            }
            return false;
        }

        private void ListView_ItemSelected(object sender, EventArgs e)
        {
            OnSelecting();
        }

        private void form_FormClosing(object sender, FormClosingEventArgs e)
        {
 	        Close();
        }

        private void form_LocationChanged(object sender, EventArgs e)
        {
            Close();
        }

        private void textBox_MouseDown(object sender, MouseEventArgs e)
        {
            Close();
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            // While open, handled keys are swallowed; any other key, including typed characters,
            // restarts the timer so the list re-filters after a pause.
            if (Visible == true)
            {
                //要素を選択中のキー操作
                if (ProcessKey((char)e.KeyCode, ModifierKeys))
                {
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                }
                else
                {
                    SetTimer(AppearInterval);
                }
            }
            else
            {
                // Only Ctrl alone triggers these shortcuts. Ctrl with another modifier falls to
                // the timer branch, and other Ctrl keys do nothing.
                if (ModifierKeys == Keys.Control)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.Space:
                            ShowAutocomplete(true);
                            e.SuppressKeyPress = true;
                            e.Handled = true;
                            break;
                        case Keys.A:
                            TextBox.SelectAll();
                            e.SuppressKeyPress = true;
                            e.Handled = true;
                            break;
                    }
                }
                else
                {
                    SetTimer(AppearInterval);
                }
            }
        }

        private void textBox_LostFocus(object sender, EventArgs e)
        {
            // The menu stays open when focus has moved to the drop-down itself.
            if (Focused == false)
                Close();
        }
    }
}
