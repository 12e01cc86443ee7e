/*
 * Extends the WinForms ListView in Details view so that clicking a cell opens an editor placed
 * over it. The editor is chosen per column: a text box, a combo box (which can hide values already
 * used in other rows) or a numeric up-down. Mouse-up finds the clicked row and column and pads any
 * missing subitems, then a Show method places the shared editor over the cell. The editor's Leave
 * handler writes the value back into the subitem and raises EditItemEdited. Header clicks toggle
 * the sort direction and install ListViewItemComparer, which compares numerically when both cells
 * start with a digit and as text otherwise. Per-column modes, combo values and numeric ranges live
 * in dictionaries keyed by column index, and _selectedItem and _selectedSubItemIndex carry the
 * clicked cell from the click to the commit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PickMasterPP.Common
{

    /// <summary>
    /// Orders ListViewItems by the text of one column, numerically when possible, in the given
    /// direction; the parameterless constructor uses column 0 ascending.
    /// </summary>
    class ListViewItemComparer : System.Collections.IComparer
    {
        private int col;
        private System.Windows.Forms.SortOrder order;
        public ListViewItemComparer()
        {
            col = 0;
            order = System.Windows.Forms.SortOrder.Ascending;
        }
        public ListViewItemComparer(int column, System.Windows.Forms.SortOrder order)
        {
            col = column;
            this.order = order;
        }
        /// <summary>
        /// Returns -1 (negated when descending) if either argument is not a ListViewItem or x lacks
        /// the column. When both cell texts start with a digit, they are parsed as decimals in the
        /// current UI culture, so "10" sorts after "9". Otherwise, or when parsing fails,
        /// String.Compare orders the texts, which puts "10" before "9".
        /// </summary>
        public int Compare(object x, object y)
        {
            int returnVal = -1;
            ListViewItem xLvi = x as ListViewItem;
            ListViewItem yLvi = y as ListViewItem;
            if ((xLvi != null && yLvi != null) && (xLvi.SubItems.Count > col && xLvi.SubItems.Count > col))
            {

                try
                {
                    // An empty cell makes Char.IsDigit throw for index 0, and the catch below
                    // turns that into a plain text comparison.
                    if (!(Char.IsDigit(xLvi.SubItems[col].Text, 0) && Char.IsDigit(yLvi.SubItems[col].Text, 0)))
                    {
                        if (xLvi.SubItems.Count > col && yLvi.SubItems.Count > col)
                        {
                            returnVal = System.String.Compare(xLvi.SubItems[col].Text, yLvi.SubItems[col].Text);
                        }
                        else
                        {
                            returnVal = 1;
                        }
                    }
                    else
                    {
                        decimal decimalx = decimal.Parse(xLvi.SubItems[col].Text, System.Globalization.CultureInfo.CurrentUICulture);
                        decimal decimaly = decimal.Parse(yLvi.SubItems[col].Text, System.Globalization.CultureInfo.CurrentUICulture);
                        returnVal = System.Decimal.Compare(decimalx, decimaly);
                    }

                }
                catch (Exception)
                {

                    // Reached for an empty cell or for text such as "1a" that starts with a digit
                    // but does not parse as a decimal.
                    if (xLvi.SubItems.Count > col && yLvi.SubItems.Count > col)
                    {
                        returnVal = System.String.Compare(xLvi.SubItems[col].Text, yLvi.SubItems[col].Text);
                    }
                    else
                    {
                        returnVal = 1;
                    }
                }
            }

            // Descending negates the ascending result, e.g. decimals 9 and 10 give -1 ascending
            // and 1 descending.
            if (order == System.Windows.Forms.SortOrder.Descending)
                // Invert the comparison result.
                returnVal *= -1;

            return returnVal;
        }
    }

    /// <summary>
    /// Editing is opt-in per column: a column with no SetColumnMode entry never opens an editor.
    /// </summary>
    public class ListViewEx : System.Windows.Forms.ListView
    {
        #region constant value
        public enum ColumnMode
        {
            None,
            TextBox,
            ComboBox,
            ComboBoxWithLimitedSelection,
            NumberUpDown
        }

        /// <summary>
        /// Index of the column last sorted by a header click; -1 means none yet, so the first click
        /// on any column sorts ascending.
        /// </summary>
        private int sortColumn = -1;
        #endregion

        #region valiable

        /// <summary>
        /// The row and column captured on mouse-up. Every editor's KeyPress and Leave handler reads
        /// and writes the subitem they address, so they must stay set while an editor is open.
        /// </summary>
        private ListViewItem _selectedItem;
        private int _selectedSubItemIndex;
        /// <summary>
        /// Cell rectangle in list view client coordinates, used to place the editor when it is
        /// first shown.
        /// </summary>
        private Rectangle _selectedSubItemBound;

        /// <summary>
        /// The three editors are created once and reused for every cell; each Show method makes one
        /// visible and hides the other two.
        /// </summary>
        private ComboBox _cbEdit = new ComboBox();
        private TextBox _tbEdit = new TextBox();
        private NumericUpDown _numEdit = new NumericUpDown();
        private bool _enableSort = true;
        /// <summary>
        /// The editor currently shown, or null. The Show methods set it, each Leave handler clears
        /// it, and UpdateEditControlBounds moves it only while it is set.
        /// </summary>
        private Control _activeEditControl = null;

        /// <summary>
        /// Maps column index to editor kind; a column with no entry does not react to clicks.
        /// </summary>
        private Dictionary<int, ColumnMode> _columnMode = new Dictionary<int, ColumnMode>();
        /// <summary>
        /// Lists whose items are copied into the combo box each time a ComboBox-mode cell is
        /// opened; the lists themselves are not modified.
        /// </summary>
        private Dictionary<int, System.Collections.IList> _columnComboBoxValues = new Dictionary<int, System.Collections.IList>();
        /// <summary>
        /// Per-column Minimum and Maximum for the numeric editor; a column without an entry gets
        /// ±10,000,000,000,000 in ShowNumericUpDown.
        /// </summary>
        private Dictionary<int, MinMaxValuePair> _columnNumericUpDownValueRange = new Dictionary<int, MinMaxValuePair>();

        #endregion


        #region event

        public event EventHandler EditControlShowing;
        public event EventHandler EditTextChanged;
        public event EventHandler EditNumericValueChanged;
        public event EventHandler EditComboBoxSelectionChanged;
        public event EventHandler EditComboBoxTextChanged;
        /// <summary>
        /// Raised after an editor loses focus, with the edited ListViewItem as sender rather than
        /// the list view.
        /// </summary>
        public event ItemEditedEventHandler EditItemEdited;

        #endregion

        #region property

        /// <summary>
        /// Exposes the combo editor's DropDownStyle. The constructor sets DropDownList, and only
        /// DropDown lets ShowComboBox show a cell value that is not in the list.
        /// </summary>
        public System.Windows.Forms.ComboBoxStyle EditComboBoxStyle
        {
            get
            {
                if (_cbEdit != null)
                    return _cbEdit.DropDownStyle;
                else
                    return ComboBoxStyle.DropDown;
            }
            set
            {
                if (_cbEdit != null)
                    _cbEdit.DropDownStyle = value;
            }
        }

        /// <summary>
        /// The getter returns the first selected item or null. The setter selects only the item
        /// equal to the value and clears every other selection, so null deselects all.
        /// </summary>
        public ListViewItem SelectedItem
        {
            get
            {
                ListView.SelectedIndexCollection indexes = this.SelectedIndices;
                int index = 0;
                if (indexes.Count > 0)
                {
                    index = indexes[0];
                    return this.Items[index];
                }
                else
                    return null;
            }
            set
            {
                foreach (var item in this.Items)
                {
                    if (item == value)
                        ((ListViewItem)item).Selected = true;
                    else
                        ((ListViewItem)item).Selected = false;
                }
            }
        }

        /// <summary>
        /// Only the field changes; no editor is opened or moved.
        /// </summary>
        public int SelectedSubItemIndex
        {
            get { return _selectedSubItemIndex; }
            set { _selectedSubItemIndex = value; }
        }

        public ComboBox CbEdit
        {
            get { return _cbEdit; }
            set { _cbEdit = value; }
        }

        public TextBox TbEdit
        {
            get { return _tbEdit; }
            set { _tbEdit = value; }
        }

        public NumericUpDown NumEdit
        {
            get { return _numEdit; }
            set { _numEdit = value; }
        }

        /// <summary>
        /// When false, header clicks leave the order and sortColumn unchanged.
        /// </summary>
        public bool EnableSort
        {
            get { return _enableSort; }
            set { _enableSort = value; }
        }
        #endregion


        #region construct function
        public ListViewEx()
            : base()
        {
            // A 1×1 size at the origin is a placeholder; each Show method resizes the editor to
            // the clicked cell before showing it.
            this._cbEdit.Size = new Size(1, 1);
            this._cbEdit.Location = new Point(0, 0);
            this._cbEdit.SelectedIndexChanged += new EventHandler(_cbEdit_SelectedIndexChanged);
            this._cbEdit.TextChanged += new EventHandler(_cbEdit_TextChanged);
            this._cbEdit.Leave += new EventHandler(_cbEdit_Leave);
            this._cbEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(_cbEdit_KeyPress);
            this._cbEdit.DropDownStyle = ComboBoxStyle.DropDownList;
            this._cbEdit.Hide();
            // As child controls, the editors take their Location in the same client coordinates as
            // item.Bounds, which the bound calculations rely on.
            this.Controls.Add(this._cbEdit);

            this._tbEdit.Size = new Size(1, 1);
            this._tbEdit.Location = new Point(0, 0);
            this._tbEdit.TextChanged += new EventHandler(_tbEdit_TextChanged);
            this._tbEdit.Leave += new EventHandler(_tbEdit_Leave);
            this._tbEdit.KeyPress += new KeyPressEventHandler(_tbEdit_KeyPress);
            this._tbEdit.Hide();
            this.Controls.Add(this._tbEdit);

            this._numEdit.Size = new Size(1, 1);
            this._numEdit.Location = new Point(0, 0);
            this._numEdit.ValueChanged += new EventHandler(_numEdit_ValueChanged);
            this._numEdit.Leave += new EventHandler(_numEdit_Leave);
            this._numEdit.KeyPress += new KeyPressEventHandler(_numEdit_KeyPress);
            this._numEdit.Hide();
            this.Controls.Add(this._numEdit);


            // Enable the OnMouseUp event so we can detect clicks
            View = System.Windows.Forms.View.Details;
            // FullRowSelect makes the whole row, not just the first column, the item's clickable
            // area.
            FullRowSelect = true;
            MouseUp += new MouseEventHandler(ListViewEx_MouseUp);
            // Resizing the list view, or changing the width of the column being edited, realigns
            // the open editor through UpdateEditControlBounds.
            ClientSizeChanged += new EventHandler(ListViewEx_ClientSizeChanged);
            ColumnWidthChanging += new ColumnWidthChangingEventHandler(ListViewEx_ColumnWidthChanging);
            ColumnClick += new ColumnClickEventHandler(ListViewEx_ColumnClick);

        }

        /// <summary>
        /// Clicking a new column starts it ascending; clicking the same column again flips between
        /// ascending and descending. The comparer is then built from the clicked column and the
        /// resulting Sorting value.
        /// </summary>
        private void ListViewEx_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (!_enableSort)
            {
                return;
            }

            if (e.Column != sortColumn)
            {
                sortColumn = e.Column;
                Sorting = SortOrder.Ascending;
            }
            else
            {
                if (Sorting == SortOrder.Ascending)
                    Sorting = SortOrder.Descending;
                else
                    Sorting = SortOrder.Ascending;
            }
            Sort();
            ListViewItemSorter = new ListViewItemComparer(e.Column, Sorting);

        }

        private void ListViewEx_ClientSizeChanged(object sender, EventArgs e)
        {
            UpdateEditControlBounds();
        }

        private void ListViewEx_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Width changes in other columns do not realign the editor from this handler.
            if (e.ColumnIndex == _selectedSubItemIndex)
            {
                UpdateEditControlBounds();
            }
        }

        /// <summary>
        /// Adds or replaces the mode; it takes effect on the next click, not on an editor already
        /// shown.
        /// </summary>
        public void SetColumnMode(int columnIndex, ColumnMode cm)
        {
            if (_columnMode.ContainsKey(columnIndex))
            {
                _columnMode[columnIndex] = cm;
            }
            else
            {
                _columnMode.Add(columnIndex, cm);
            }
        }

        /// <summary>
        /// Stores the list by reference, so later changes to it appear the next time the combo
        /// opens for that column, since ShowComboBox copies from it then.
        /// </summary>
        public void SetColumnComboBoxValues(int columnIndex, System.Collections.IList objList)
        {
            if (_columnComboBoxValues.ContainsKey(columnIndex))
            {
                _columnComboBoxValues[columnIndex] = objList;
            }
            else
            {
                _columnComboBoxValues.Add(columnIndex, objList);
            }
        }

        /// <summary>
        /// Returns the registered list for the column, or null when none was set.
        /// </summary>
        private System.Collections.IList GetColumnComboBoxValues(int columnIndex)
        {
            System.Collections.IList objList = null;
            if (_columnComboBoxValues.TryGetValue(columnIndex, out objList))
            {
                return objList;
            }
            else
            {
                return null;
            }
            
        }

        /// <summary>
        /// An existing pair is updated in place, so the same MinMaxValuePair object stays in the
        /// dictionary.
        /// </summary>
        public void SetColumnNumericUpDownValueRange(int columnIndex, decimal min, decimal max)
        {
            if (_columnNumericUpDownValueRange.ContainsKey(columnIndex))
            {
                _columnNumericUpDownValueRange[columnIndex].MinValue = min;
                _columnNumericUpDownValueRange[columnIndex].MaxValue = max;
            }
            else
            {
                _columnNumericUpDownValueRange.Add(columnIndex, new MinMaxValuePair(min, max));
            }
        }

        /// <summary>
        /// For a column with no range, or a null entry, gives min 0 and max -1.
        /// </summary>
        public void GetColumnNumericUpDownValueRange(int columnIndex, out decimal min, out decimal max)
        {
            MinMaxValuePair mm;
            if (!_columnNumericUpDownValueRange.TryGetValue(columnIndex, out mm) || mm == null)
                mm = new MinMaxValuePair(decimal.Zero, decimal.MinusOne);
            min = mm.MinValue;
            max = mm.MaxValue;
        }
        #endregion

        #region event handler
        /// <summary>
        /// Forwarded with the list view as sender. ShowComboBox detaches these handlers while
        /// loading the current value, so they report only later changes.
        /// </summary>
        private void _cbEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EditComboBoxSelectionChanged != null)
                EditComboBoxSelectionChanged(this, e);
        }

        private void _cbEdit_TextChanged(object sender, EventArgs e)
        {
            if (EditComboBoxTextChanged != null)
                EditComboBoxTextChanged(this, e);
        }

        /// <summary>
        /// Enter only hides the combo; committing happens in the Leave handler. The first Esc
        /// reverts the text to the subitem's stored value, and a second Esc, when the text already
        /// matches, hides the combo.
        /// </summary>
        void _cbEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            switch (c)
            {
                case '\r':
                    _cbEdit.Visible = false;
                    break;
                case (char)27:
                    // _selectedItem is the row from the last mouse-up, which ListViewEx_MouseUp
                    // sets before any editor is shown.
                    if (_cbEdit.Text != _selectedItem.SubItems[_selectedSubItemIndex].Text)
                        _cbEdit.Text = _selectedItem.SubItems[_selectedSubItemIndex].Text;
                    else
                        _cbEdit.Visible = false;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// A chosen list entry wins; otherwise the typed text is stored only when none of it is
        /// selected. In every case the editor closes and EditItemEdited is raised.
        /// </summary>
        void _cbEdit_Leave(object sender, EventArgs e)
        {
            if (_cbEdit.SelectedItem != null)
                _selectedItem.SubItems[_selectedSubItemIndex].Text = _cbEdit.SelectedItem.ToString();
            else
            {
                if (string.IsNullOrEmpty(_cbEdit.SelectedText))
                {
                    _selectedItem.SubItems[_selectedSubItemIndex].Text = _cbEdit.Text;
                }
            }
            _cbEdit.Visible = false;
            _activeEditControl = null;
            FireItemEdited();

        }

        /// <summary>
        /// Unlike the combo events, the sender here is the TextBox itself, not the list view.
        /// </summary>
        private void _tbEdit_TextChanged(object sender, EventArgs e)
        {
            if (EditTextChanged != null)
                EditTextChanged(sender, e);
        }

        /// <summary>
        /// Same keys as the combo editor: Enter hides, the first Esc restores the stored text, a
        /// second Esc hides.
        /// </summary>
        void _tbEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            switch (c)
            {
                case '\r':
                    _tbEdit.Visible = false;
                    break;
                case (char)27:
                    if (_tbEdit.Text != _selectedItem.SubItems[_selectedSubItemIndex].Text)
                        _tbEdit.Text = _selectedItem.SubItems[_selectedSubItemIndex].Text;
                    else
                        _tbEdit.Visible = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Whatever the box holds when focus leaves is stored, so text restored by Esc is written
        /// back as the original value.
        /// </summary>
        void _tbEdit_Leave(object sender, EventArgs e)
        {
            _selectedItem.SubItems[_selectedSubItemIndex].Text = _tbEdit.Text;
            _tbEdit.Visible = false;
            _activeEditControl = null;
            FireItemEdited();
        }

        private void _numEdit_ValueChanged(object sender, EventArgs e)
        {
            if (EditNumericValueChanged != null)
                EditNumericValueChanged(sender, e);
        }

        /// <summary>
        /// Esc compares the spinner with the cell text parsed in the current UI culture; if the
        /// cell does not parse, the exception is logged and the editor just hides.
        /// </summary>
        void _numEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            switch (c)
            {
                case '\r':
                    _numEdit.Visible = false;
                    break;
                case (char)27:
                    try
                    {
                        if (_numEdit.Value != decimal.Parse(_selectedItem.SubItems[_selectedSubItemIndex].Text, System.Globalization.CultureInfo.CurrentUICulture))
                        {
                            _numEdit.Value = decimal.Parse(_selectedItem.SubItems[_selectedSubItemIndex].Text, System.Globalization.CultureInfo.CurrentUICulture);
                        }
                        else
                        {
                            _numEdit.Visible = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        Helper.OutputLogDebug(ex);
                        _numEdit.Visible = false;
                    }
                    break;
                default:
                    break;
            }
        }

        void _numEdit_Leave(object sender, EventArgs e)
        {
            // The decimal is written with its default ToString, which formats it in the current
            // culture.
            _selectedItem.SubItems[_selectedSubItemIndex].Text = _numEdit.Value.ToString();
            _numEdit.Visible = false;
            _activeEditControl = null;
            FireItemEdited();
        }

        /// <summary>
        /// Does nothing when no handler is attached; the args repeat the item and column that the
        /// Leave handler just wrote.
        /// </summary>
        private void FireItemEdited()
        {
            if (EditItemEdited != null)
                EditItemEdited(_selectedItem, new EditedItemEventArgs(_selectedItem, _selectedSubItemIndex));
        }

        /// <summary>
        /// Handles every mouse-up, of any button, and opens an editor only when the click hits a
        /// cell of a column registered with SetColumnMode.
        /// </summary>
        private void ListViewEx_MouseUp(object sender, MouseEventArgs e)
        {
            if (SelectedSubItem(e.X, e.Y, out _selectedItem, out _selectedSubItemIndex, out _selectedSubItemBound))
            {
                // Pads the row with empty subitems so the clicked column exists, e.g. a row with 2
                // subitems clicked in column 3 gains subitems at indexes 2 and 3.
                for (int i = _selectedItem.SubItems.Count; i <= _selectedSubItemIndex; i++)
                {
                    _selectedItem.SubItems.Add(new ListViewItem.ListViewSubItem());
                }

                ColumnMode cm = ColumnMode.None;
                if (_columnMode.TryGetValue(_selectedSubItemIndex, out cm))
                {
                    // Raised for any registered mode, including None, before the editor opens, so
                    // a None column gets the event but no editor.
                    if (EditControlShowing != null)
                        EditControlShowing(sender, e);

                    switch (cm)
                    {
                        case ColumnMode.TextBox:
                            ShowTextBox(_selectedSubItemIndex, _selectedSubItemBound);
                            break;
                        case ColumnMode.ComboBox:
                        case ColumnMode.ComboBoxWithLimitedSelection:
                            ShowComboBox(_selectedSubItemIndex, _selectedSubItemBound);
                            break;
                        case ColumnMode.NumberUpDown:
                            ShowNumericUpDown(_selectedSubItemIndex, _selectedSubItemBound);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Sizes the text box to the cell and loads the current text with TextChanged detached, so
        /// EditTextChanged does not fire for the initial load. SelectAll lets the first keystroke
        /// replace the old value.
        /// </summary>
        private void ShowTextBox(int selectedSubItem, Rectangle selectedSubItemBound)
        {
            _cbEdit.Visible = false;
            _numEdit.Visible = false;
            _tbEdit.Visible = true;
            _activeEditControl = _tbEdit;

            string currentVal = _selectedItem.SubItems[selectedSubItem].Text;

            _tbEdit.Size = new Size(selectedSubItemBound.Width, selectedSubItemBound.Height);
            _tbEdit.Location = new Point(selectedSubItemBound.X, selectedSubItemBound.Y);
            _tbEdit.Show();

            _tbEdit.TextChanged -= new EventHandler(_tbEdit_TextChanged);
            _tbEdit.Text = currentVal;
            _tbEdit.TextChanged += new EventHandler(_tbEdit_TextChanged);

            _tbEdit.SelectAll();
            _tbEdit.Focus();
        }

        /// <summary>
        /// Refills the items from the column's registered list on every open, so removals made for
        /// an earlier cell do not carry over.
        /// </summary>
        private void ShowComboBox(int selectedSubItem, Rectangle selectedSubItemBound)
        {
            _cbEdit.Visible = true;
            _numEdit.Visible = false;
            _tbEdit.Visible = false;
            _activeEditControl = _cbEdit;

            string currentVal = _selectedItem.SubItems[selectedSubItem].Text;

            _cbEdit.Size = new Size(selectedSubItemBound.Width, selectedSubItemBound.Height);
            _cbEdit.Location = new Point(selectedSubItemBound.X, selectedSubItemBound.Y);

            _cbEdit.Items.Clear();

            System.Collections.IList objs = null;
            if (_columnComboBoxValues.TryGetValue(selectedSubItem, out objs))
            {
                for (int i = 0; i < objs.Count; i++)
                {
                    _cbEdit.Items.Add(objs[i]);
                }
            }

            ColumnMode cm;
            if (_columnMode.TryGetValue(selectedSubItem, out cm))
            {
                // Drops each value already shown in this column by another row, so picks stay
                // unique across rows; e.g. values A, B, C with another row holding B leave A and
                // C.
                if (cm == ColumnMode.ComboBoxWithLimitedSelection)
                {
                    foreach (ListViewItem lvi in Items)
                    {
                        if (lvi != _selectedItem && lvi.SubItems.Count > selectedSubItem)
                        {
                            foreach (object v in _cbEdit.Items)
                            {
                                if (v.ToString() == lvi.SubItems[selectedSubItem].Text)
                                {
                                    _cbEdit.Items.Remove(v);
                                    // Leaving the inner loop right after Remove stops enumeration
                                    // of a collection that just changed, and removes at most one
                                    // entry per row.
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            if (_cbEdit.Items.Count > 0)
            {
                // Events are detached while the entry equal to the cell text is selected, so
                // opening the editor raises no selection or text events; if several entries match,
                // the last one stays selected.
                foreach (object v in _cbEdit.Items)
                {
                    if (v.ToString() == currentVal)
                    {
                        _cbEdit.SelectedIndexChanged -= new EventHandler(_cbEdit_SelectedIndexChanged);
                        _cbEdit.TextChanged -= new EventHandler(_cbEdit_TextChanged);
                        _cbEdit.SelectedItem = v;
                        _cbEdit.TextChanged += new EventHandler(_cbEdit_TextChanged);
                        _cbEdit.SelectedIndexChanged += new EventHandler(_cbEdit_SelectedIndexChanged);
                    }
                }
            }

            // A DropDownList combo cannot show a value missing from its list, so the cell text is
            // put back only for the DropDown style.
            if (_cbEdit.SelectedItem == null && _cbEdit.DropDownStyle == ComboBoxStyle.DropDown)
                _cbEdit.Text = currentVal;

            _cbEdit.Show();
            _cbEdit.SelectAll();
            _cbEdit.Focus();
        }

        /// <summary>
        /// Opens only for cells whose text parses as a decimal in the current UI culture; otherwise
        /// it returns before touching any editor, and the click has no effect.
        /// </summary>
        private void ShowNumericUpDown(int selectedSubItem, Rectangle selectedSubItemBound)
        {
            string currentVal = _selectedItem.SubItems[selectedSubItem].Text;

            decimal currentNum = new decimal();
            try
            {
                currentNum = decimal.Parse(currentVal, System.Globalization.CultureInfo.CurrentUICulture);
            }
            catch
            {
                currentNum = 0;
                return;
            }

            _cbEdit.Visible = false;
            _numEdit.Visible = true;
            _tbEdit.Visible = false;
            _activeEditControl = _numEdit;

            _numEdit.Size = new Size(selectedSubItemBound.Width, selectedSubItemBound.Height);
            _numEdit.Location = new Point(selectedSubItemBound.X, selectedSubItemBound.Y);

            // Counts the digits after the invariant-culture point to set DecimalPlaces, e.g. 12.50
            // gives IndexOf 2, start 3 and "50", so 2 places; 7 gives IndexOf -1, start 0, and the
            // check below forces 0.
            int decimalPlacesCount = currentNum.ToString(System.Globalization.CultureInfo.InvariantCulture).IndexOf(".") + 1;
            int m_decimalPlace = currentNum.ToString(System.Globalization.CultureInfo.InvariantCulture).Substring(decimalPlacesCount).Length;
            if (decimalPlacesCount == 0)
                m_decimalPlace = 0;

            _numEdit.DecimalPlaces = m_decimalPlace;

            MinMaxValuePair minmax = null;

            // Uses the column's registered range if there is one, otherwise about ±1e13.
            if (_columnNumericUpDownValueRange.TryGetValue(selectedSubItem, out minmax))
            {
                _numEdit.Minimum = minmax.MinValue;
                _numEdit.Maximum = minmax.MaxValue;
            }
            else
            {
                _numEdit.Minimum = -10000000000000;
                _numEdit.Maximum = 10000000000000;
            }

            _numEdit.Show();

            // A value outside the range is clamped to the nearest bound before assignment, e.g.
            // 150 with Maximum 100 becomes 100.
            bool rangeChanged = false;
            if (currentNum < _numEdit.Minimum)
            {
                currentNum = _numEdit.Minimum;
                rangeChanged = true;
            }
            if (currentNum > _numEdit.Maximum)
            {
                currentNum = _numEdit.Maximum;
                rangeChanged = true;
            }

            // The handler stays attached only when clamping changed the value, so
            // EditNumericValueChanged reports the adjustment while a plain load raises nothing.
            if (!rangeChanged)
                _numEdit.ValueChanged -= new EventHandler(_numEdit_ValueChanged);
            _numEdit.Value = currentNum;
            if (!rangeChanged)
                _numEdit.ValueChanged += new EventHandler(_numEdit_ValueChanged);

            _numEdit.Focus();
        }

        /// <summary>
        /// Walks the columns from the row's left edge, summing widths until mouseX falls strictly
        /// inside one. For example, widths 100 and 80 with row left 0 and mouseX 130 give column 1
        /// and a bound at X 100 with width 80. A click exactly on a boundary matches no column and
        /// returns false.
        /// </summary>
        private bool SelectedSubItem(int mouseX, int mouseY, out ListViewItem item, out int subItemIndex, out Rectangle subItemBound)
        {
            subItemIndex = -1;
            subItemBound = new Rectangle();
            item = GetItemAt(mouseX, mouseY);
            if (item == null || Columns.Count == 0)
                return false;

            // ListViewEx_MouseUp passes _selectedSubItemIndex as this out argument, so resetting
            // subItemIndex and assigning _selectedSubItemIndex below write the same variable.
            subItemIndex = -1;
            int left_X_Bound = mouseX;
            int left = item.Bounds.Left;
            int right = left;
            for (int i = 0; i < Columns.Count; i++)
            {
                right = left + Columns[i].Width;

                if (left_X_Bound > left && left_X_Bound < right)
                {
                    _selectedSubItemIndex = i;
                    break;
                }
                //switch to the next pair
                left = right;
                right += Columns[i].Width;
            }

            // The height comes from the row, so the editor covers exactly one cell.
            subItemBound = new Rectangle(left, item.Bounds.Top, right - left, item.Bounds.Height);

            if (_selectedSubItemIndex == -1)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Get the Rectangle bounds of the currently selected item's selected subitem.
        /// </summary>
        private Rectangle LatestSelectedSubItemBound()
        {

            // Returns an empty rectangle when no cell is selected or the stored column index no
            // longer exists among the columns.
            if (_selectedItem == null || Columns.Count <= 0 || _selectedSubItemIndex < 0 || _selectedSubItemIndex >= Columns.Count)
                return new Rectangle();



            int subItemLeft, subItemRight;

            subItemLeft = _selectedItem.Bounds.Left;
            subItemRight = subItemLeft + Columns[0].Width;

            // E.g. widths 100, 80, 60 with row left 0 and column 2: left becomes 100 then 180 and
            // right 240, giving width 60.
            for (int i = 1; i <= _selectedSubItemIndex; i++)
            {
                subItemLeft = subItemRight;
                subItemRight += Columns[i].Width;
            }

            // Despite its name, subItemTop holds the left X; the top is taken from
            // _selectedItem.Bounds.
            int subItemTop = subItemLeft;
            int subItemWidth = subItemRight - subItemLeft;

            return new Rectangle(subItemTop, _selectedItem.Bounds.Top, subItemWidth, _selectedItem.Bounds.Height);
        }

        /// <summary>
        /// Moves the open editor and resets its width to the selected cell, leaving its height as
        /// it was; does nothing when no editor is open.
        /// </summary>
        private void UpdateEditControlBounds()
        {
            if (_activeEditControl != null)
            {
                _activeEditControl.Location = LatestSelectedSubItemBound().Location;
                _activeEditControl.Width = LatestSelectedSubItemBound().Width;
            }
        }
        #endregion

    }


}
