// Stand-in for the grid control's type library (what tlbimp makes of its OCX), which comes with a
// product that can't be had here. It holds only the members that AxSuperGridViewLib calls; the
// control's GUIDs, DispIds and seViewType values are not known here and are not invented.
// SuperGridView below is a plain stand-in for the grid control itself.
namespace SuperGridViewLib
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public interface _DSuperGridView
    {
        uint EditableItemBkColor { get; set; }
        uint EditableItemColor { get; set; }
        uint ReadOnlyItemBkColor { get; set; }
        uint ReadOnlyItemColor { get; set; }
        uint BackColor { get; set; }
        uint ForeColor { get; set; }
        bool ReadOnly { get; set; }
        bool UpdateImmediately { get; set; }
        seViewType ViewType { get; set; }
        bool SysFieldVisible { get; set; }
        bool UndoEnabled { get; set; }
        bool RedoEnabled { get; set; }
        bool CopyEnabled { get; set; }
        bool PasteEnabled { get; set; }
        bool CutEnabled { get; set; }
        bool DeleteEnabled { get; set; }
        bool Connect(object objRecordset);
        bool PrintGrid(string strDocTitle);
        bool Update();
        bool Disconnect();
        bool MoveTo(int nPosition);
        bool SeekID(int iD);
        bool MovePrev();
        bool MoveNext();
        bool MoveFirst();
        bool MoveLast();
        string GetItemValue(int nRow, int nCol);
        int GetCurRow();
        int GetSelectedRowMin();
        int GetSelectedRowMax();
        int GetSelectedColMin();
        int GetSelectedColMax();
        bool IsRowSelected(int nRow);
        bool IsColSelected(int nCol);
        bool IsCellSelected(int nRow, int nCol);
        bool ConnectWorkspace(object objWorkspace);
        void Undo();
        void Redo();
        void Copy();
        void Paste();
        void Delete();
        void Cut();
        void SelectAll();
        void InvertSelection();
        void AboutBox();
    }

    public interface _DSuperGridViewEvents
    {
        void ItemSelected(int nObjID);
        void ItemDbClick(int nObjID);
    }

    public enum seViewType
    {
    }

    /// <summary>
    /// Plain stand-in for the grid control itself: no window, no drawing and no events, over a
    /// System.Data table. The selection is a set of whole rows; the colours, ViewType and
    /// SysFieldVisible are only kept.
    /// </summary>
    public class SuperGridView : _DSuperGridView
    {
        private DataTable table;

        private int curRow = -1;

        private SortedSet<int> selected = new SortedSet<int>();

        private List<object[]> clipboard = new List<object[]>();

        private Stack<List<object[]>> undo = new Stack<List<object[]>>();

        private Stack<List<object[]>> redo = new Stack<List<object[]>>();

        public uint EditableItemBkColor { get; set; }
        public uint EditableItemColor { get; set; }
        public uint ReadOnlyItemBkColor { get; set; }
        public uint ReadOnlyItemColor { get; set; }
        public uint BackColor { get; set; }
        public uint ForeColor { get; set; }
        public bool ReadOnly { get; set; }
        public bool UpdateImmediately { get; set; }
        public seViewType ViewType { get; set; }
        public bool SysFieldVisible { get; set; }
        public bool UndoEnabled { get; set; } = true;
        public bool RedoEnabled { get; set; } = true;
        public bool CopyEnabled { get; set; } = true;
        public bool PasteEnabled { get; set; } = true;
        public bool CutEnabled { get; set; } = true;
        public bool DeleteEnabled { get; set; } = true;

        private int RowCount
        {
            get { return this.table == null ? 0 : this.table.Rows.Count; }
        }

        private int ColCount
        {
            get { return this.table == null ? 0 : this.table.Columns.Count; }
        }

        public bool Connect(object objRecordset)
        {
            DataTable table = objRecordset as DataTable;
            if (table == null)
            {
                return false;
            }
            this.table = table;
            this.undo.Clear();
            this.redo.Clear();
            this.curRow = -1;
            this.selected.Clear();
            this.MoveTo(0);
            return true;
        }

        public bool ConnectWorkspace(object objWorkspace)
        {
            DataSet workspace = objWorkspace as DataSet;
            return workspace != null && workspace.Tables.Count > 0 && this.Connect(workspace.Tables[0]);
        }

        public bool Disconnect()
        {
            if (this.table == null)
            {
                return false;
            }
            this.table = null;
            this.curRow = -1;
            this.selected.Clear();
            return true;
        }

        public bool Update()
        {
            if (this.table == null)
            {
                return false;
            }
            this.table.AcceptChanges();
            return true;
        }

        public bool MoveTo(int nPosition)
        {
            if (nPosition < 0 || nPosition >= this.RowCount)
            {
                return false;
            }
            this.curRow = nPosition;
            this.selected.Clear();
            this.selected.Add(nPosition);
            return true;
        }

        public bool MoveFirst()
        {
            return this.MoveTo(0);
        }

        public bool MoveLast()
        {
            return this.MoveTo(this.RowCount - 1);
        }

        public bool MoveNext()
        {
            return this.MoveTo(this.curRow + 1);
        }

        public bool MovePrev()
        {
            return this.MoveTo(this.curRow - 1);
        }

        public bool SeekID(int iD)
        {
            for (int row = 0; row < this.RowCount; row++)
            {
                if (this.GetItemValue(row, 0) == iD.ToString())
                {
                    return this.MoveTo(row);
                }
            }
            return false;
        }

        public int GetCurRow()
        {
            return this.curRow;
        }

        public string GetItemValue(int nRow, int nCol)
        {
            if (nRow < 0 || nRow >= this.RowCount || nCol < 0 || nCol >= this.ColCount)
            {
                return "";
            }
            return Convert.ToString(this.table.Rows[nRow][nCol]);
        }

        public void SelectAll()
        {
            this.selected.UnionWith(Enumerable.Range(0, this.RowCount));
        }

        public void InvertSelection()
        {
            this.selected.SymmetricExceptWith(Enumerable.Range(0, this.RowCount));
        }

        public bool IsRowSelected(int nRow)
        {
            return this.selected.Contains(nRow);
        }

        public bool IsColSelected(int nCol)
        {
            return this.selected.Count == this.RowCount && nCol >= 0 && nCol < this.ColCount;
        }

        public bool IsCellSelected(int nRow, int nCol)
        {
            return this.IsRowSelected(nRow) && nCol >= 0 && nCol < this.ColCount;
        }

        public int GetSelectedRowMin()
        {
            return this.selected.Count == 0 ? -1 : this.selected.Min;
        }

        public int GetSelectedRowMax()
        {
            return this.selected.Count == 0 ? -1 : this.selected.Max;
        }

        public int GetSelectedColMin()
        {
            return this.selected.Count == 0 ? -1 : 0;
        }

        public int GetSelectedColMax()
        {
            return this.selected.Count == 0 ? -1 : this.ColCount - 1;
        }

        public void Copy()
        {
            if (this.CopyEnabled)
            {
                this.clipboard = this.Rows(this.selected);
            }
        }

        public void Delete()
        {
            if (this.DeleteEnabled && !this.ReadOnly)
            {
                this.Edit(this.RemoveSelected);
            }
        }

        public void Cut()
        {
            if (this.CutEnabled && !this.ReadOnly)
            {
                this.clipboard = this.Rows(this.selected);
                this.Edit(this.RemoveSelected);
            }
        }

        public void Paste()
        {
            if (this.PasteEnabled && !this.ReadOnly)
            {
                this.Edit(() => this.clipboard.ForEach(values => this.table.Rows.Add(values)));
            }
        }

        public void Undo()
        {
            if (this.UndoEnabled)
            {
                this.Step(this.undo, this.redo);
            }
        }

        public void Redo()
        {
            if (this.RedoEnabled)
            {
                this.Step(this.redo, this.undo);
            }
        }

        public bool PrintGrid(string strDocTitle)
        {
            if (this.table == null)
            {
                return false;
            }
            Console.WriteLine(strDocTitle);
            foreach (DataRow row in this.table.Rows)
            {
                Console.WriteLine(string.Join("\t", row.ItemArray));
            }
            return true;
        }

        public void AboutBox()
        {
            Console.WriteLine("SuperGridView");
        }

        private void RemoveSelected()
        {
            foreach (int row in this.selected.Reverse())
            {
                this.table.Rows.RemoveAt(row);
            }
        }

        private List<object[]> Rows(IEnumerable<int> rows)
        {
            return rows.Select(row => this.table.Rows[row].ItemArray).ToList();
        }

        /// <summary>
        /// Keeps the rows as they were for Undo, makes the change, and commits it when
        /// UpdateImmediately is set.
        /// </summary>
        private void Edit(Action change)
        {
            if (this.table == null)
            {
                return;
            }
            this.undo.Push(this.Rows(Enumerable.Range(0, this.RowCount)));
            this.redo.Clear();
            change();
            this.Edited();
        }

        private void Step(Stack<List<object[]>> from, Stack<List<object[]>> to)
        {
            if (this.table == null || from.Count == 0)
            {
                return;
            }
            to.Push(this.Rows(Enumerable.Range(0, this.RowCount)));
            this.table.Rows.Clear();
            from.Pop().ForEach(values => this.table.Rows.Add(values));
            this.Edited();
        }

        private void Edited()
        {
            this.selected.Clear();
            this.curRow = Math.Min(this.curRow, this.RowCount - 1);
            if (this.UpdateImmediately)
            {
                this.table.AcceptChanges();
            }
        }
    }
}
