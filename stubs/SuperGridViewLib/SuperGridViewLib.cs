// Stand-in for the grid control's type library (what tlbimp makes of its OCX), which comes with a
// product that can't be had here. It holds only the members that AxSuperGridViewLib calls; the
// control's GUIDs, DispIds and seViewType values are not known here and are not invented.
namespace SuperGridViewLib
{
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
}
