/*
 * Lets worker threads read and change Windows Forms controls by running each operation on the UI
 * thread of one form. Every public method follows the same pattern. It asks a control whether
 * InvokeRequired is true: the form, the target control, its parent strip, or the hosted progress
 * bar. If so, it wraps itself in a matching private delegate and passes that, with its arguments,
 * to ActiveForm.Invoke; the re-entered call runs on the form's thread, finds InvokeRequired false
 * and does the real work. Invoke is synchronous, so the calling thread waits and receives any
 * return value. Most methods discard exceptions, the count getters return -1 on failure, and
 * FormClose clears the shared form reference the others rely on.
 */
namespace ThreadDelegate
{
    /// <summary>
    /// Holds no state but the form reference, so one instance can be shared by several worker
    /// threads. Marshalled calls are processed by that form's message loop, so Invoke only returns
    /// while the UI thread is pumping messages. A UI thread blocked waiting on the calling worker
    /// never runs the call.
    /// </summary>
    public class ThreadSetForms
    {
        /// <summary>
        /// Each private delegate below has the same signature as one public method and exists only
        /// so that method can hand itself to Control.Invoke. Changing a public method's parameters
        /// means changing its delegate too, or the delegate construction no longer compiles.
        /// </summary>
        private delegate void FormCloseCallback();

        /// <summary>
        /// Stores the form whose thread runs every marshalled call. There is no null check, so a
        /// null form makes any later call that reaches ActiveForm throw NullReferenceException,
        /// which most methods then swallow.
        /// </summary>
        public ThreadSetForms(System.Windows.Forms.Form e)
        {
            ActiveForm = e;
        }

        private delegate int GetListBoxCountCallback(System.Windows.Forms.ListBox e);

        private delegate int GetListViewCheckedCountCallback(System.Windows.Forms.ListView e);

        private delegate int GetListViewCollectionCountCallback(System.Windows.Forms.ListView.SelectedListViewItemCollection e, System.Windows.Forms.ListView pe);

        private delegate int GetListViewCountCallback(System.Windows.Forms.ListView pe);

        private delegate void ListViewAddRangeCallback(System.Windows.Forms.ListViewItem[] Value, System.Windows.Forms.ListView e);

        private delegate void ListViewAddValueCallback(System.Windows.Forms.ListViewItem Value, System.Windows.Forms.ListView e);

        private delegate void SetAppendTextCallback(string text, System.Windows.Forms.TextBox e);

        private delegate void SetControlEnableCallback(bool state, System.Windows.Forms.Control e);

        private delegate void SetControlLocationCallback(int x, int y, System.Windows.Forms.Control e);

        private delegate void SetControlTextCallback(string text, System.Windows.Forms.Control e);

        private delegate void SetControlVisibleCallback(bool state, System.Windows.Forms.Control e);

        private delegate void SetDataGirdViewCellsValueCallback(int _Row, string _Columns, object _Value, System.Windows.Forms.DataGridView e);

        private delegate void SetDataGirdViewSelectdRowCellsValueCallback(int _Row, string _Columns, object _Value, System.Windows.Forms.DataGridView e);

        private delegate void SetDataListBoxAddCallback(object _Value, System.Windows.Forms.ListBox e);

        private delegate void SetFormBringToFrontCallback();

        private delegate void SetFormTopMostCallback(bool TopMost);

        private delegate void SetListBoxClearCallback(System.Windows.Forms.ListBox e);

        private delegate void SetListViewHeaderStyleCallback(System.Windows.Forms.ColumnHeaderStyle eStyle, System.Windows.Forms.ListView e);

        private delegate int SetOrGetComboBoxSelectIndexCallback(bool Set, System.Windows.Forms.ComboBox e, int SelectInde);

        private delegate object SetOrGetListBoxItemValueCallback(bool Set, int Index, object Value, System.Windows.Forms.ListBox e);

        private delegate string SetOrGetListViewCheckedSubItemValueByIndexCallback(bool Set, int Index, int SubIndex, string Value, System.Windows.Forms.ListView e);

        private delegate string SetOrGetListViewCheckedSubItemValueByNameCallback(bool Set, int Index, string SubItmeName, string Value, System.Windows.Forms.ListView e);

        private delegate string SetOrGetListViewSubItemValueCallback(bool Set, int Index, int SubIndex, string Value, System.Windows.Forms.ListView e);

        private delegate string SetOrGetListViewSubItemValueCallback1(bool Set, int Index, int SubIndex, string Value, System.Windows.Forms.ListView e);

        private delegate string SetOrGetListViewValueCallback(bool Set, int Index, string Value, System.Windows.Forms.ListView e);

        private delegate string SetOrGetListViewValueCallback1(bool Set, int Index, string Value, System.Windows.Forms.ListView e);

        private delegate void SetPictureBoxImageCallback(System.Drawing.Image Img, System.Windows.Forms.PictureBox e);

        private delegate void SetProgressBarCurrentCallback(int _CurrentValue, System.Windows.Forms.ProgressBar e);

        private delegate void SetProgressBarMinMaxCallback(int _Min, int _Max, System.Windows.Forms.ProgressBar e);

        private delegate void SetToolStripProgressBarCurrentCallback(int _CurrentValue, System.Windows.Forms.ToolStripProgressBar e);

        private delegate void SetToolStripProgressBarMinMaxCallback(int _Min, int _Max, System.Windows.Forms.ToolStripProgressBar e);

        private delegate void SetTextBoxSelectAllCallback(System.Windows.Forms.TextBox e);

        private delegate void SetToolStripEnableCallback(bool state, System.Windows.Forms.ToolStripItem e, System.Windows.Forms.ToolStrip pe);

        private delegate void SetToolStripProgressBarVisibleCallback(bool _Visible, System.Windows.Forms.ToolStripProgressBar e);

        private delegate void SetToolStripStatusLabelForeColorCallback(System.Drawing.Color ForeColor, string ToolStripStatusLabelId, System.Windows.Forms.StatusStrip pe);

        private delegate void SetToolStripStatusLabelTextCallback(string text, string ToolStripStatusLabelId, System.Windows.Forms.StatusStrip pe);

        /// <summary>
        /// Shared marshalling target for all methods, and the form acted on by FormClose,
        /// SetFormTopMost and SetFormBringToFront. FormClose sets it to null, after which calls
        /// from worker threads can no longer be marshalled.
        /// </summary>
        private System.Windows.Forms.Form ActiveForm;

        /// <summary>
        /// With Set true, replaces the item at Index and returns Value even when the replacement
        /// failed. For a three-item list, Index 5 throws ArgumentOutOfRangeException inside the
        /// try; it is swallowed, and the caller still gets Value back. With Set false, returns the
        /// item at Index; that read is outside any try, so a bad index throws to the caller.
        /// </summary>
        public object SetOrGetListBoxItemValue(bool Set, int Index, object Value, System.Windows.Forms.ListBox e)
        {
            // Unlike the count methods, the thread check and the Invoke are not inside a try.
            // Failures here, including a null ActiveForm after FormClose, reach the caller.
            if (e.InvokeRequired)
            {
                SetOrGetListBoxItemValueCallback d = new SetOrGetListBoxItemValueCallback(SetOrGetListBoxItemValue);
                // Invoke blocks until the UI thread has run the re-entered call, then hands back
                // its object result, which is returned unchanged.
                return ActiveForm.Invoke(d, new object[] { Set, Index, Value, e });
            }
            else
            {
                if (Set)
                {
                    try
                    {
                        e.Items[Index] = Value;
                    }
                    catch { }
                    return Value;
                }
                return e.Items[Index];
            }
        }

        /// <summary>
        /// Returns the item count, or -1 if anything throws. On the direct path the default 0 is
        /// always overwritten before the return.
        /// </summary>
        public int GetListBoxCount(System.Windows.Forms.ListBox e)
        {
            int functionReturnValue = default;
            try
            {
                // Tests the form's thread, not the list box's. After FormClose, ActiveForm is
                // null, so this line throws and the method returns -1 from any thread.
                if (ActiveForm.InvokeRequired)
                {
                    GetListBoxCountCallback d = new GetListBoxCountCallback(GetListBoxCount);
                    // The unboxed result comes from the re-entered call, so a -1 produced on the
                    // UI thread passes straight back. An exception from Invoke itself is caught
                    // below and also yields -1.
                    return (int)ActiveForm.Invoke(d, new object[] { e });
                }
                else
                {
                    functionReturnValue = e.Items.Count;
                }
            }
            catch
            {
                functionReturnValue = -1;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Removes all items. Every failure, including a null ActiveForm, is silently ignored.
        /// </summary>
        public void SetListBoxClear(System.Windows.Forms.ListBox e)
        {
            try
            {
                if (ActiveForm.InvokeRequired)
                {
                    SetListBoxClearCallback d = new SetListBoxClearCallback(SetListBoxClear);
                    ActiveForm.Invoke(d, new object[] { e });
                }
                else
                {
                    e.Items.Clear();
                }
            }
            catch { }
        }

        /// <summary>
        /// Moves the control so its top-left corner sits at (x, y) in its container's client
        /// coordinates.
        /// </summary>
        public void SetControlLocation(int x, int y, System.Windows.Forms.Control e)
        {
            try
            {
                if (ActiveForm.InvokeRequired)
                {
                    SetControlLocationCallback d = new SetControlLocationCallback(SetControlLocation);
                    ActiveForm.Invoke(d, new object[] { x, y, e });
                }
                else
                {
                    e.Location = new System.Drawing.Point(x, y);
                }
            }
            catch { }
        }

        /// <summary>
        /// Uses the same form-based thread check as SetListBoxClear; any exception is discarded.
        /// </summary>
        public void SetTextBoxSelectAll(System.Windows.Forms.TextBox e)
        {
            try
            {
                if (ActiveForm.InvokeRequired)
                {
                    SetTextBoxSelectAllCallback d = new SetTextBoxSelectAllCallback(SetTextBoxSelectAll);
                    ActiveForm.Invoke(d, new object[] { e });
                }
                else
                {
                    e.SelectAll();
                }
            }
            catch { }
        }

        /// <summary>
        /// Closes and disposes the form, then drops the reference so this instance can no longer
        /// reach it.
        /// </summary>
        public void FormClose()
        {
            try
            {
                if (ActiveForm.InvokeRequired)
                {
                    FormCloseCallback d = new FormCloseCallback(FormClose);
                    // Passed without an argument array, because this delegate takes no parameters.
                    ActiveForm.Invoke(d);
                }
                else
                {
                    // Close raises the form's closing events before Dispose releases its handle.
                    // Clearing ActiveForm afterwards means later calls that test or invoke through
                    // it throw NullReferenceException. The try-wrapped methods swallow that, and
                    // the count getters turn it into -1.
                    ActiveForm.Close();
                    ActiveForm.Dispose();
                    ActiveForm = null;
                }
            }
            catch { }
        }

        /// <summary>
        /// Keeps the form above non-topmost windows while TopMost is true; false restores normal
        /// stacking.
        /// </summary>
        public void SetFormTopMost(bool TopMost)
        {
            try
            {
                if (ActiveForm.InvokeRequired)
                {
                    SetFormTopMostCallback d = new SetFormTopMostCallback(SetFormTopMost);
                    ActiveForm.Invoke(d, new object[] { TopMost });
                }
                else
                {
                    ActiveForm.TopMost = TopMost;
                }
            }
            catch { }
        }

        /// <summary>
        /// Raises the form in the z-order on the form's own thread; any failure is ignored.
        /// </summary>
        public void SetFormBringToFront()
        {
            try
            {
                if (ActiveForm.InvokeRequired)
                {
                    SetFormBringToFrontCallback d = new SetFormBringToFrontCallback(SetFormBringToFront);
                    ActiveForm.Invoke(d);
                }
                else
                {
                    ActiveForm.BringToFront();
                }
            }
            catch { }
        }

        /// <summary>
        /// Assigns the image without disposing the previous one. The PictureBox keeps the reference
        /// to Img, so that image must stay undisposed while it is shown.
        /// </summary>
        public void SetPictureBoxImage(System.Drawing.Image Img, System.Windows.Forms.PictureBox e)
        {
            try
            {
                // Tests the picture box's own thread but marshals through the form. The re-entered
                // call checks e.InvokeRequired again on the form's thread, so the control and the
                // form are expected to share one UI thread.
                if (e.InvokeRequired)
                {
                    SetPictureBoxImageCallback d = new SetPictureBoxImageCallback(SetPictureBoxImage);
                    ActiveForm.Invoke(d, new object[] { Img, e });
                }
                else
                {
                    e.Image = Img;
                }
            }
            catch { }
        }

        /// <summary>
        /// ToolStripItem is not a Control and has no InvokeRequired, so the strip pe is asked
        /// instead. pe serves only for that check; the code does not test that e belongs to it.
        /// </summary>
        public void SetToolStripEnable(bool state, System.Windows.Forms.ToolStripItem e, System.Windows.Forms.ToolStrip pe)
        {
            try
            {
                if (pe.InvokeRequired)
                {
                    SetToolStripEnableCallback d = new SetToolStripEnableCallback(SetToolStripEnable);
                    ActiveForm.Invoke(d, new object[] { state, e, pe });
                }
                else
                {
                    e.Enabled = state;
                }
            }
            catch { }
        }

        /// <summary>
        /// With Set true, applies SelectInde and echoes it back even if the assignment threw. On a
        /// four-item combo, 7 is rejected by SelectedIndex and swallowed, yet 7 is still returned;
        /// -1 clears the selection. With Set false, returns the current index, which is -1 when
        /// nothing is selected.
        /// </summary>
        public int SetOrGetComboBoxSelectIndex(bool Set, System.Windows.Forms.ComboBox e, int SelectInde)
        {
            if (e.InvokeRequired)
            {
                SetOrGetComboBoxSelectIndexCallback d = new SetOrGetComboBoxSelectIndexCallback(SetOrGetComboBoxSelectIndex);
                // The cast unboxes the object from Invoke. The re-entered call always returns an
                // int, so the cast cannot fail on type.
                return (int)ActiveForm.Invoke(d, new object[] { Set, e, SelectInde });
            }
            else
            {
                if (Set)
                {
                    try
                    {
                        e.SelectedIndex = SelectInde;
                    }
                    catch { }
                    return SelectInde;
                }
                return e.SelectedIndex;
            }
        }

        /// <summary>
        /// A disabled control also disables its child controls and stops receiving input.
        /// </summary>
        public void SetControlEnable(bool state, System.Windows.Forms.Control e)
        {
            try
            {
                if (e.InvokeRequired)
                {
                    SetControlEnableCallback d = new SetControlEnableCallback(SetControlEnable);
                    ActiveForm.Invoke(d, new object[] { state, e });
                }
                else
                {
                    e.Enabled = state;
                }
            }
            catch { }
        }

        /// <summary>
        /// Hiding a container also hides its children. Setting Visible true shows the control only
        /// if its parent is visible too.
        /// </summary>
        public void SetControlVisible(bool state, System.Windows.Forms.Control e)
        {
            try
            {
                if (e.InvokeRequired)
                {
                    SetControlVisibleCallback d = new SetControlVisibleCallback(SetControlVisible);
                    ActiveForm.Invoke(d, new object[] { state, e });
                }
                else
                {
                    e.Visible = state;
                }
            }
            catch { }
        }

        /// <summary>
        /// Works for any Control with a settable Text, such as labels, buttons or the form itself.
        /// When e is the form, e.InvokeRequired and ActiveForm test the same thread.
        /// </summary>
        public void SetControlText(string test, System.Windows.Forms.Control e)
        {
            try
            {
                if (e.InvokeRequired)
                {
                    SetControlTextCallback d = new SetControlTextCallback(SetControlText);
                    ActiveForm.Invoke(d, new object[] { test, e });
                }
                else
                {
                    e.Text = test;
                }
            }
            catch { }
        }

        /// <summary>
        /// Header style changes are only seen when the ListView shows column headers, that is, in
        /// Details view.
        /// </summary>
        public void SetListViewHeaderStyle(System.Windows.Forms.ColumnHeaderStyle eStyle, System.Windows.Forms.ListView e)
        {
            try
            {
                if (e.InvokeRequired)
                {
                    SetListViewHeaderStyleCallback d = new SetListViewHeaderStyleCallback(SetListViewHeaderStyle);
                    ActiveForm.Invoke(d, new object[] { eStyle, e });
                }
                else
                {
                    e.HeaderStyle = eStyle;
                }
            }
            catch { }
        }

        /// <summary>
        /// Adds the caller's item. An item already held by a ListView makes Add throw
        /// ArgumentException, which is swallowed, so nothing is added.
        /// </summary>
        public void ListViewAddValue(System.Windows.Forms.ListViewItem Value, System.Windows.Forms.ListView e)
        {
            try
            {
                if (e.InvokeRequired)
                {
                    ListViewAddValueCallback d = new ListViewAddValueCallback(ListViewAddValue);
                    ActiveForm.Invoke(d, new object[] { Value, e });
                }
                else
                {
                    e.Items.Add(Value);
                }
            }
            catch { }
        }

        /// <summary>
        /// Adds the whole array in one call. A null array throws and is swallowed, leaving the list
        /// unchanged.
        /// </summary>
        public void ListViewAddRange(System.Windows.Forms.ListViewItem[] Value, System.Windows.Forms.ListView e)
        {
            try
            {
                if (e.InvokeRequired)
                {
                    ListViewAddRangeCallback d = new ListViewAddRangeCallback(ListViewAddRange);
                    ActiveForm.Invoke(d, new object[] { Value, e });
                }
                else
                {
                    e.Items.AddRange(Value);
                }
            }
            catch { }
        }

        /// <summary>
        /// Counts checked items, which is 0 when the ListView has CheckBoxes turned off, or returns
        /// -1 on any exception.
        /// </summary>
        public int GetListViewCheckedCount(System.Windows.Forms.ListView e)
        {
            int functionReturnValue = default;
            try
            {
                if (e.InvokeRequired)
                {
                    GetListViewCheckedCountCallback d = new GetListViewCheckedCountCallback(GetListViewCheckedCount);
                    return (int)ActiveForm.Invoke(d, new object[] { e });
                }
                else
                {
                    functionReturnValue = e.CheckedItems.Count;
                }
            }
            catch
            {
                functionReturnValue = -1;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Index counts only checked items: with items 0 to 4 and items 1 and 3 checked, Index 1
        /// means item 3. SubIndex 0 is the item's own text and 1 is the second column. The setter
        /// always returns null; the getter is outside a try, so a bad index throws to the caller.
        /// </summary>
        public string SetOrGetListViewCheckedSubItemValueByIndex(bool Set, int Index, int SubIndex, string Value, System.Windows.Forms.ListView e)
        {
            if (e.InvokeRequired)
            {
                SetOrGetListViewCheckedSubItemValueByIndexCallback d = new SetOrGetListViewCheckedSubItemValueByIndexCallback(SetOrGetListViewCheckedSubItemValueByIndex);
                return (string)ActiveForm.Invoke(d, new object[] { Set, Index, SubIndex, Value, e });
            }
            else
            {
                if (Set)
                {
                    try
                    {
                        e.CheckedItems[Index].SubItems[SubIndex].Text = Value;
                    }
                    catch { }
                    return null;
                }
                return e.CheckedItems[Index].SubItems[SubIndex].Text;
            }
        }

        /// <summary>
        /// Looks the sub-item up by its Name key. An unknown name gives null, so the setter's Text
        /// assignment throws inside the try and nothing changes. The getter instead throws
        /// NullReferenceException to the caller.
        /// </summary>
        public string SetOrGetListViewCheckedSubItemValueByName(bool Set, int Index, string SubItmeName, string Value, System.Windows.Forms.ListView e)
        {
            if (e.InvokeRequired)
            {
                SetOrGetListViewCheckedSubItemValueByNameCallback d = new SetOrGetListViewCheckedSubItemValueByNameCallback(SetOrGetListViewCheckedSubItemValueByName);
                return (string)ActiveForm.Invoke(d, new object[] { Set, Index, SubItmeName, Value, e });
            }
            else
            {
                if (Set)
                {
                    try
                    {
                        e.CheckedItems[Index].SubItems[SubItmeName].Text = Value;
                    }
                    catch { }
                    return null;
                }
                return e.CheckedItems[Index].SubItems[SubItmeName].Text;
            }
        }

        /// <summary>
        /// Same rules as the checked-item variant by index, except that Index counts selected
        /// items. With no selection, any Index is out of range.
        /// </summary>
        public string SetOrGetListViewSubItemValue(bool Set, int Index, int SubIndex, string Value, System.Windows.Forms.ListView e)
        {
            if (e.InvokeRequired)
            {
                SetOrGetListViewSubItemValueCallback d = new SetOrGetListViewSubItemValueCallback(SetOrGetListViewSubItemValue);
                return (string)ActiveForm.Invoke(d, new object[] { Set, Index, SubIndex, Value, e });
            }
            else
            {
                if (Set)
                {
                    try
                    {
                        e.SelectedItems[Index].SubItems[SubIndex].Text = Value;
                    }
                    catch { }
                    return null;
                }
                return e.SelectedItems[Index].SubItems[SubIndex].Text;
            }
        }

        /// <summary>
        /// Index is the position in the full Items collection, regardless of selection or check
        /// state. With Set true it returns null, like the other ListView setters.
        /// </summary>
        public string SetOrGetListViewSubItemValue1(bool Set, int Index, int SubIndex, string Value, System.Windows.Forms.ListView e)
        {
            if (e.InvokeRequired)
            {
                SetOrGetListViewSubItemValueCallback1 d = new SetOrGetListViewSubItemValueCallback1(SetOrGetListViewSubItemValue1);
                return (string)ActiveForm.Invoke(d, new object[] { Set, Index, SubIndex, Value, e });
            }
            else
            {
                if (Set)
                {
                    try
                    {
                        e.Items[Index].SubItems[SubIndex].Text = Value;
                    }
                    catch { }
                    return null;
                }
                return e.Items[Index].SubItems[SubIndex].Text;
            }
        }

        /// <summary>
        /// Reads or writes the item text, which is the same string as SubItems[0], of the Index-th
        /// selected item.
        /// </summary>
        public string SetOrGetListViewValue(bool Set, int Index, string Value, System.Windows.Forms.ListView e)
        {
            if (e.InvokeRequired)
            {
                SetOrGetListViewValueCallback d = new SetOrGetListViewValueCallback(SetOrGetListViewValue);
                return (string)ActiveForm.Invoke(d, new object[] { Set, Index, Value, e });
            }
            else
            {
                if (Set)
                {
                    try
                    {
                        e.SelectedItems[Index].Text = Value;
                    }
                    catch { }
                    return null;
                }
                return e.SelectedItems[Index].Text;
            }
        }

        /// <summary>
        /// Like SetOrGetListViewValue, but Index addresses the full Items collection rather than
        /// the selection.
        /// </summary>
        public string SetOrGetListViewValue1(bool Set, int Index, string Value, System.Windows.Forms.ListView e)
        {
            if (e.InvokeRequired)
            {
                SetOrGetListViewValueCallback1 d = new SetOrGetListViewValueCallback1(SetOrGetListViewValue1);
                return (string)ActiveForm.Invoke(d, new object[] { Set, Index, Value, e });
            }
            else
            {
                if (Set)
                {
                    try
                    {
                        e.Items[Index].Text = Value;
                    }
                    catch { }
                    return null;
                }
                return e.Items[Index].Text;
            }
        }

        /// <summary>
        /// Counts a selected-items collection passed separately from its ListView; pe supplies only
        /// the thread check. Returns -1 on any exception.
        /// </summary>
        public int GetListViewCollectionCount(System.Windows.Forms.ListView.SelectedListViewItemCollection e, System.Windows.Forms.ListView pe)
        {
            int functionReturnValue = default;
            try
            {
                if (pe.InvokeRequired)
                {
                    GetListViewCollectionCountCallback d = new GetListViewCollectionCountCallback(GetListViewCollectionCount);
                    return (int)ActiveForm.Invoke(d, new object[] { e, pe });
                }
                else
                {
                    functionReturnValue = e.Count;
                }
            }
            catch
            {
                functionReturnValue = -1;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Returns the total number of items, or -1 on any exception, including Invoke failing.
        /// </summary>
        public int GetListViewCount(System.Windows.Forms.ListView e)
        {
            int functionReturnValue = default;
            try
            {
                if (e.InvokeRequired)
                {
                    GetListViewCountCallback d = new GetListViewCountCallback(GetListViewCount);
                    return (int)ActiveForm.Invoke(d, new object[] { e });
                }
                else
                {
                    functionReturnValue = e.Items.Count;
                }
            }
            catch
            {
                functionReturnValue = -1;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Appends _Value at the end of the list. The ListBox shows it through its ToString or its
        /// display member.
        /// </summary>
        public void SetDataListBoxAdd(object _Value, System.Windows.Forms.ListBox e)
        {
            try
            {
                if (e.InvokeRequired)
                {
                    SetDataListBoxAddCallback d = new SetDataListBoxAddCallback(SetDataListBoxAdd);
                    ActiveForm.Invoke(d, new object[] { _Value, e });
                }
                else
                {
                    e.Items.Add(_Value);
                }
            }
            catch { }
        }

        /// <summary>
        /// _Row is a position within SelectedRows, not the grid's row index, and _Columns is a
        /// column name. An unknown name or bad position throws; the exception is swallowed and the
        /// grid is left unchanged.
        /// </summary>
        public void SetDataGirdViewSelectdRowCellsValue(int _Row, string _Columns, object _Value, System.Windows.Forms.DataGridView e)
        {
            try
            {
                if (e.InvokeRequired)
                {
                    SetDataGirdViewSelectdRowCellsValueCallback d = new SetDataGirdViewSelectdRowCellsValueCallback(SetDataGirdViewSelectdRowCellsValue);
                    ActiveForm.Invoke(d, new object[] { _Row, _Columns, _Value, e });
                }
                else
                {
                    e.SelectedRows[_Row].Cells[_Columns].Value = _Value;
                }
            }
            catch { }
        }

        /// <summary>
        /// _Row indexes the grid's full Rows collection and _Columns names the column. The value is
        /// stored as given, and any exception is swallowed.
        /// </summary>
        public void SetDataGirdViewCellsValue(int _Row, string _Columns, object _Value, System.Windows.Forms.DataGridView e)
        {
            try
            {
                if (e.InvokeRequired)
                {
                    SetDataGirdViewCellsValueCallback d = new SetDataGirdViewCellsValueCallback(SetDataGirdViewCellsValue);
                    ActiveForm.Invoke(d, new object[] { _Row, _Columns, _Value, e });
                }
                else
                {
                    e.Rows[_Row].Cells[_Columns].Value = _Value;
                }
            }
            catch { }
        }

        /// <summary>
        /// Minimum is set before Maximum. A rejected Minimum, such as a negative one, throws before
        /// Maximum is touched, so the bar keeps both old limits.
        /// </summary>
        public void SetProgressBarMinMax(int _Min, int _Max, System.Windows.Forms.ProgressBar e)
        {
            try
            {
                if (e.InvokeRequired)
                {
                    SetProgressBarMinMaxCallback d = new SetProgressBarMinMaxCallback(SetProgressBarMinMax);
                    ActiveForm.Invoke(d, new object[] { _Min, _Max, e });
                }
                else
                {
                    e.Minimum = _Min;
                    e.Maximum = _Max;
                }
            }
            catch { }
        }

        /// <summary>
        /// The value must lie between Minimum and Maximum. For a 0 to 100 bar, 150 throws
        /// ArgumentException, which is swallowed, and the bar keeps its old value.
        /// </summary>
        public void SetProgressBarCurrent(int _CurrentValue, System.Windows.Forms.ProgressBar e)
        {
            try
            {
                if (e.InvokeRequired)
                {
                    SetProgressBarCurrentCallback d = new SetProgressBarCurrentCallback(SetProgressBarCurrent);
                    ActiveForm.Invoke(d, new object[] { _CurrentValue, e });
                }
                else
                {
                    e.Value = _CurrentValue;
                }
            }
            catch { }
        }

        /// <summary>
        /// Adds text after the existing contents instead of replacing them as SetControlText would.
        /// No line break is added, so callers include their own.
        /// </summary>
        public void SetTextBoxAppendText(string text, System.Windows.Forms.TextBox e)
        {
            try
            {
                if (e.InvokeRequired)
                {
                    SetAppendTextCallback d = new SetAppendTextCallback(SetTextBoxAppendText);
                    ActiveForm.Invoke(d, new object[] { text, e });
                }
                else
                {
                    e.AppendText(text);
                }
            }
            catch { }
        }

        /// <summary>
        /// ToolStripStatusLabelId is an item's Name key in pe.Items, and any item type with that
        /// name is affected. An unknown key yields null, and the resulting NullReferenceException
        /// is swallowed.
        /// </summary>
        public void SetToolStripStatusLabelForeColor(System.Drawing.Color ForeColor, string ToolStripStatusLabelId, System.Windows.Forms.StatusStrip pe)
        {
            try
            {
                if (pe.InvokeRequired)
                {
                    SetToolStripStatusLabelForeColorCallback d = new SetToolStripStatusLabelForeColorCallback(SetToolStripStatusLabelForeColor);
                    ActiveForm.Invoke(d, new object[] { ForeColor, ToolStripStatusLabelId, pe });
                }
                else
                {
                    pe.Items[ToolStripStatusLabelId].ForeColor = ForeColor;
                }
            }
            catch { }
        }

        /// <summary>
        /// Uses the same name lookup and null handling as SetToolStripStatusLabelForeColor, but
        /// sets the item's Text.
        /// </summary>
        public void SetToolStripStatusLabelText(string text, string ToolStripStatusLabelId, System.Windows.Forms.StatusStrip pe)
        {
            try
            {
                if (pe.InvokeRequired)
                {
                    SetToolStripStatusLabelTextCallback d = new SetToolStripStatusLabelTextCallback(SetToolStripStatusLabelText);
                    ActiveForm.Invoke(d, new object[] { text, ToolStripStatusLabelId, pe });
                }
                else
                {
                    pe.Items[ToolStripStatusLabelId].Text = text;
                }
            }
            catch { }
        }

        /// <summary>
        /// ToolStripProgressBar is a ToolStripItem without InvokeRequired, so its hosted
        /// ProgressBar control is asked instead. Minimum and Maximum follow the same order rule as
        /// SetProgressBarMinMax.
        /// </summary>
        public void SetToolStripProgressBarMinMax(int _Min, int _Max, System.Windows.Forms.ToolStripProgressBar e)
        {
            try
            {
                if (e.ProgressBar.InvokeRequired)
                {
                    SetToolStripProgressBarMinMaxCallback d = new SetToolStripProgressBarMinMaxCallback(SetToolStripProgressBarMinMax);
                    ActiveForm.Invoke(d, new object[] { _Min, _Max, e });
                }
                else
                {
                    e.Minimum = _Min;
                    e.Maximum = _Max;
                }
            }
            catch { }
        }

        /// <summary>
        /// A value outside the bar's current Minimum to Maximum range throws; the exception is
        /// swallowed and the old value stays.
        /// </summary>
        public void SetToolStripProgressBarCurrent(int _CurrentValue, System.Windows.Forms.ToolStripProgressBar e)
        {
            try
            {
                if (e.ProgressBar.InvokeRequired)
                {
                    SetToolStripProgressBarCurrentCallback d = new SetToolStripProgressBarCurrentCallback(SetToolStripProgressBarCurrent);
                    ActiveForm.Invoke(d, new object[] { _CurrentValue, e });
                }
                else
                {
                    e.Value = _CurrentValue;
                }
            }
            catch { }
        }

        /// <summary>
        /// Shows or hides the progress bar item within its strip, tested through the hosted
        /// ProgressBar like the other ToolStripProgressBar methods.
        /// </summary>
        public void SetToolStripProgressBarVisible(bool _Visible, System.Windows.Forms.ToolStripProgressBar e)
        {
            try
            {
                if (e.ProgressBar.InvokeRequired)
                {
                    SetToolStripProgressBarVisibleCallback d = new SetToolStripProgressBarVisibleCallback(SetToolStripProgressBarVisible);
                    ActiveForm.Invoke(d, new object[] { _Visible, e });
                }
                else
                {
                    e.Visible = _Visible;
                }
            }
            catch { }
        }
    }
}
