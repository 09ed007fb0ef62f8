/*
 * Wraps a COM grid control so a Windows Forms form can host it as an ordinary control.
 * AxSuperGridView derives from AxHost. Once AxHost calls AttachInterfaces, the typed ocx reference
 * is set, and every property and method after that forwards to it; while ocx is still null they
 * throw InvalidActiveXStateException instead. Colour properties convert between
 * System.Drawing.Color and the control's OLE colour values on every call. Events run the other
 * way: CreateSink registers an AxSuperGridViewEventMulticaster as the COM event sink, and its
 * callbacks wrap the object ID in an argument object and call the parent's Raise methods, which
 * invoke the delegates subscribed through ItemSelected and ItemDbClick.
 */
namespace AxSuperGridViewLib
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// The CLSID here is the same value the constructor passes to AxHost, which creates the COM
    /// object from it. DefaultEvent makes the designer generate an ItemSelected handler when the
    /// control is double-clicked. Every property below is marked Hidden, so the designer does not
    /// serialize any of them into generated code; their values live only in the COM control and are
    /// read and written through ocx at run time.
    /// </summary>
    [DesignTimeVisible(true)]
    [DefaultEvent("ItemSelected")]
    [ClsidAttribute("{1837e37b-a230-4206-b8fe-86df605f3f5f}")]
    public class AxSuperGridView : System.Windows.Forms.AxHost
    {
        
        /// <summary>
        /// Typed interface to the hosted COM object. It stays null until AttachInterfaces casts
        /// GetOcx() successfully. Each member below checks it first, so a failed or not-yet-run
        /// attach surfaces as InvalidActiveXStateException, which names the member and says whether
        /// it was a get, a set or a method call.
        /// </summary>
        private SuperGridViewLib._DSuperGridView ocx;
        
        /// <summary>
        /// The COM event sink built in CreateSink. It holds a back reference to this wrapper and
        /// turns each COM callback into a call on the Raise methods at the bottom of the class.
        /// </summary>
        private AxSuperGridViewEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Connection-point registration of the sink with the COM object, and the handle DetachSink
        /// disconnects through. It stays null if CreateSink failed.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Backing delegate for the ItemSelected event. It is replaced under the synchronized
        /// accessors and read by RaiseOnItemSelected; null means there are no subscribers.
        /// </summary>
        private _DSuperGridViewEvents_ItemSelectedEventHandler ItemSelectedEvent;
        
        /// <summary>
        /// Backing delegate for ItemDbClick, kept in the same way as ItemSelectedEvent and read by
        /// RaiseOnItemDbClick.
        /// </summary>
        private _DSuperGridViewEvents_ItemDbClickEventHandler ItemDbClickEvent;
        
        /// <summary>
        /// AxHost creates the COM object from this CLSID string, the same value given in the
        /// ClsidAttribute on the class.
        /// </summary>
        public AxSuperGridView() : 
                base("1837e37b-a230-4206-b8fe-86df605f3f5f")
        {
            // Registers AboutBox with AxHost so the host's about-box request reaches the control.
            // AboutBox itself throws if this happens before the control is attached.
            this.SetAboutBoxDelegate(new AboutBoxDelegate(this.AboutBox));
        }
        
        [DispId(1)]
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color EditableItemBkColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("EditableItemBkColor", ActiveXInvokeKind.PropertyGet);
                }
                // The COM property holds an OLE colour, an unsigned 32-bit value as the
                // ComAliasName states. AxHost.GetColorFromOleColor turns it into a Color on every
                // read, so no colour is cached on this side.
                return GetColorFromOleColor(this.ocx.EditableItemBkColor);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("EditableItemBkColor", ActiveXInvokeKind.PropertySet);
                }
                // Converted with AxHost.GetOleColorFromColor before the COM property is set, so
                // the getter always returns a Color rebuilt from the stored OLE value rather than
                // the object passed in.
                this.ocx.EditableItemBkColor = GetOleColorFromColor(value);
            }
        }
        
        [DispId(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("System.UInt32")]
        public virtual System.Drawing.Color EditableItemColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("EditableItemColor", ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(this.ocx.EditableItemColor);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("EditableItemColor", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EditableItemColor = GetOleColorFromColor(value);
            }
        }
        
        [DispId(3)]
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color ReadOnlyItemBkColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ReadOnlyItemBkColor", ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(this.ocx.ReadOnlyItemBkColor);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ReadOnlyItemBkColor", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ReadOnlyItemBkColor = GetOleColorFromColor(value);
            }
        }
        
        [DispId(4)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("System.UInt32")]
        public virtual System.Drawing.Color ReadOnlyItemColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ReadOnlyItemColor", ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(this.ocx.ReadOnlyItemColor);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ReadOnlyItemColor", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ReadOnlyItemColor = GetOleColorFromColor(value);
            }
        }
        
        [DispId(5)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ReadOnly
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ReadOnly", ActiveXInvokeKind.PropertyGet);
                }
                // Passed straight through. The wrapper does not tie this flag to the editable and
                // read-only item colour properties above.
                return this.ocx.ReadOnly;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ReadOnly", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ReadOnly = value;
            }
        }
        
        [DispId(6)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool UpdateImmediately
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("UpdateImmediately", ActiveXInvokeKind.PropertyGet);
                }
                // Forwarded unchanged; the wrapper itself never calls Update in response to this
                // flag.
                return this.ocx.UpdateImmediately;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("UpdateImmediately", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UpdateImmediately = value;
            }
        }
        
        [DispId(7)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual SuperGridViewLib.seViewType ViewType
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ViewType", ActiveXInvokeKind.PropertyGet);
                }
                // Returned as the interop enum seViewType without validation. In the setter, an
                // int cast to the enum that is none of its members is still handed to COM as is.
                return this.ocx.ViewType;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ViewType", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ViewType = value;
            }
        }
        
        [DispId(8)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool SysFieldVisible
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("SysFieldVisible", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SysFieldVisible;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("SysFieldVisible", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SysFieldVisible = value;
            }
        }
        
        [DispId(9)]
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color CtlBackColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("CtlBackColor", ActiveXInvokeKind.PropertyGet);
                }
                // Maps to the COM control's own BackColor, which is separate from the BackColor
                // that AxHost inherits from Control; setting one here does not set the other.
                return GetColorFromOleColor(this.ocx.BackColor);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("CtlBackColor", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BackColor = GetOleColorFromColor(value);
            }
        }
        
        [DispId(10)]
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color CtlForeColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("CtlForeColor", ActiveXInvokeKind.PropertyGet);
                }
                // Same pattern as CtlBackColor, but for the COM control's ForeColor rather than
                // the inherited Control.ForeColor.
                return GetColorFromOleColor(this.ocx.ForeColor);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("CtlForeColor", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ForeColor = GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// The six flags from here to DeleteEnabled are independent COM properties. The wrapper
        /// does not tie them to whether Undo, Copy and the rest actually run.
        /// </summary>
        [DispId(30)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool UndoEnabled
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("UndoEnabled", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UndoEnabled;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("UndoEnabled", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UndoEnabled = value;
            }
        }
        
        [DispId(31)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool RedoEnabled
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("RedoEnabled", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RedoEnabled;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("RedoEnabled", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.RedoEnabled = value;
            }
        }
        
        [DispId(32)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CopyEnabled
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("CopyEnabled", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CopyEnabled;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("CopyEnabled", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CopyEnabled = value;
            }
        }
        
        [DispId(33)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool PasteEnabled
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("PasteEnabled", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PasteEnabled;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("PasteEnabled", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PasteEnabled = value;
            }
        }
        
        [DispId(34)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CutEnabled
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("CutEnabled", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CutEnabled;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("CutEnabled", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CutEnabled = value;
            }
        }
        
        [DispId(35)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DeleteEnabled
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("DeleteEnabled", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DeleteEnabled;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("DeleteEnabled", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DeleteEnabled = value;
            }
        }
        
        public event _DSuperGridViewEvents_ItemSelectedEventHandler ItemSelected
        {
            // Synchronized locks this instance while the field is replaced, so concurrent add and
            // remove calls cannot lose a subscription. Delegate.Combine with a null field simply
            // yields the new handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ItemSelectedEvent = ((_DSuperGridViewEvents_ItemSelectedEventHandler)(System.Delegate.Combine(this.ItemSelectedEvent, value)));
            }
            // Delegate.Remove drops the last matching occurrence of value and leaves the field
            // unchanged if value was never subscribed. Removing the only handler sets the field
            // back to null.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ItemSelectedEvent = ((_DSuperGridViewEvents_ItemSelectedEventHandler)(System.Delegate.Remove(this.ItemSelectedEvent, value)));
            }
        }
        
        public event _DSuperGridViewEvents_ItemDbClickEventHandler ItemDbClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Same combine-under-lock pattern as ItemSelected, applied to the double-click
                // delegate.
                this.ItemDbClickEvent = ((_DSuperGridViewEvents_ItemDbClickEventHandler)(System.Delegate.Combine(this.ItemDbClickEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ItemDbClickEvent = ((_DSuperGridViewEvents_ItemDbClickEventHandler)(System.Delegate.Remove(this.ItemDbClickEvent, value)));
            }
        }
        
        /// <summary>
        /// Any object is accepted and handed to the COM control untouched. Whether it is usable is
        /// decided only by the control, and its bool result is returned unchanged.
        /// </summary>
        public virtual bool Connect(object objRecordset)
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("Connect", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.Connect(objRecordset);
        }
        
        /// <summary>
        /// The title string is forwarded as given, null included, and the success flag comes from
        /// the control.
        /// </summary>
        public virtual bool PrintGrid(string strDocTitle)
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("PrintGrid", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.PrintGrid(strDocTitle);
        }
        
        /// <summary>
        /// This Update takes no arguments and returns bool, so it hides Control.Update, which
        /// repaints the window. Calling Update through a Control or AxHost reference runs the base
        /// method, not this one.
        /// </summary>
        public virtual bool Update()
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("Update", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.Update();
        }
        
        /// <summary>
        /// Counterpart of Connect and ConnectWorkspace. The wrapper keeps no record of what is
        /// connected, so the control alone decides what a second call, or a call with no prior
        /// Connect, does.
        /// </summary>
        public virtual bool Disconnect()
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("Disconnect", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.Disconnect();
        }
        
        /// <summary>
        /// nPosition is forwarded without a range check; an out-of-range position can only be seen
        /// through the control's bool result.
        /// </summary>
        public virtual bool MoveTo(int nPosition)
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("MoveTo", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.MoveTo(nPosition);
        }
        
        /// <summary>
        /// Forwarded unchecked like MoveTo. The int is passed as an ID rather than a position, and
        /// success is reported only through the returned bool.
        /// </summary>
        public virtual bool SeekID(int iD)
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("SeekID", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SeekID(iD);
        }
        
        /// <summary>
        /// MovePrev, MoveNext, MoveFirst and MoveLast each forward a single call and return the
        /// control's bool. At either end of the data, the outcome is whatever the control returns.
        /// </summary>
        public virtual bool MovePrev()
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("MovePrev", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.MovePrev();
        }
        
        public virtual bool MoveNext()
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("MoveNext", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.MoveNext();
        }
        
        public virtual bool MoveFirst()
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("MoveFirst", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.MoveFirst();
        }
        
        public virtual bool MoveLast()
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("MoveLast", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.MoveLast();
        }
        
        /// <summary>
        /// Returns the cell as the COM string without converting it to any other type. Row and
        /// column indices go through unchecked.
        /// </summary>
        public virtual string GetItemValue(int nRow, int nCol)
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("GetItemValue", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetItemValue(nRow, nCol);
        }
        
        /// <summary>
        /// Reads the current row from the control on each call; the wrapper keeps no copy of the
        /// cursor position.
        /// </summary>
        public virtual int GetCurRow()
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("GetCurRow", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetCurRow();
        }
        
        /// <summary>
        /// The four Min and Max getters report the bounds of the current selection as the control
        /// computes them, and nothing here checks that min is at most max. A caller given, for
        /// example, min 2 and max 5 can walk rows 2 through 5 and ask IsRowSelected for each.
        /// </summary>
        public virtual int GetSelectedRowMin()
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("GetSelectedRowMin", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetSelectedRowMin();
        }
        
        public virtual int GetSelectedRowMax()
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("GetSelectedRowMax", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetSelectedRowMax();
        }
        
        public virtual int GetSelectedColMin()
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("GetSelectedColMin", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetSelectedColMin();
        }
        
        public virtual int GetSelectedColMax()
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("GetSelectedColMax", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetSelectedColMax();
        }
        
        /// <summary>
        /// IsRowSelected, IsColSelected and IsCellSelected pass their indices through unchecked and
        /// return the control's answer.
        /// </summary>
        public virtual bool IsRowSelected(int nRow)
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("IsRowSelected", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.IsRowSelected(nRow);
        }
        
        public virtual bool IsColSelected(int nCol)
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("IsColSelected", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.IsColSelected(nCol);
        }
        
        public virtual bool IsCellSelected(int nRow, int nCol)
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("IsCellSelected", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.IsCellSelected(nRow, nCol);
        }
        
        /// <summary>
        /// Like Connect, it accepts any object and leaves validation to the control.
        /// </summary>
        public virtual bool ConnectWorkspace(object objWorkspace)
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("ConnectWorkspace", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.ConnectWorkspace(objWorkspace);
        }
        
        /// <summary>
        /// Undo and Redo return nothing, so the wrapper gives the caller no sign of whether
        /// anything changed.
        /// </summary>
        public virtual void Undo()
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("Undo", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Undo();
        }
        
        public virtual void Redo()
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("Redo", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Redo();
        }
        
        /// <summary>
        /// Copy, Paste, Cut and Delete are void as well; their whole effect happens inside the COM
        /// control, outside this wrapper.
        /// </summary>
        public virtual void Copy()
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("Copy", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Copy();
        }
        
        public virtual void Paste()
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("Paste", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Paste();
        }
        
        public virtual void Delete()
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("Delete", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Delete();
        }
        
        public virtual void Cut()
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("Cut", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Cut();
        }
        
        /// <summary>
        /// After SelectAll or InvertSelection, the selection getters above show the new state only
        /// because they query the control again; nothing is cached here.
        /// </summary>
        public virtual void SelectAll()
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("SelectAll", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SelectAll();
        }
        
        public virtual void InvertSelection()
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("InvertSelection", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.InvertSelection();
        }
        
        /// <summary>
        /// Also reached through the delegate registered in the constructor; before the control is
        /// attached, that path throws as well.
        /// </summary>
        public virtual void AboutBox()
        {
            if ((this.ocx == null))
            {
                throw new InvalidActiveXStateException("AboutBox", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AboutBox();
        }
        
        /// <summary>
        /// AxHost calls this once the COM object exists. It builds the multicaster and connects it
        /// to the object's connection point for _DSuperGridViewEvents. Any exception is swallowed,
        /// including one caused by a null ocx, so a failed connection leaves cookie null and the
        /// control raises no ItemSelected or ItemDbClick events.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxSuperGridViewEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(SuperGridViewLib._DSuperGridViewEvents));
            }
            catch (System.Exception )
            {
            }
        }
        
        /// <summary>
        /// Disconnects the sink that CreateSink registered. If that registration never happened,
        /// the exception from using the null cookie is caught here as well, so detaching never
        /// throws.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception )
            {
            }
        }
        
        /// <summary>
        /// AxHost calls this so the wrapper can obtain its typed interface. If the object does not
        /// implement _DSuperGridView, the cast fails, the exception is swallowed and ocx stays
        /// null, which every member then reports as InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((SuperGridViewLib._DSuperGridView)(this.GetOcx()));
            }
            catch (System.Exception )
            {
            }
        }
        
        /// <summary>
        /// Called by the multicaster; the null test skips the call when nobody has subscribed.
        /// Handlers run synchronously inside the COM callback, so an exception from a handler
        /// propagates back out through the multicaster's method.
        /// </summary>
        internal void RaiseOnItemSelected(object sender, _DSuperGridViewEvents_ItemSelectedEvent e)
        {
            if ((this.ItemSelectedEvent != null))
            {
                this.ItemSelectedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same dispatch as RaiseOnItemSelected, for the double-click delegate.
        /// </summary>
        internal void RaiseOnItemDbClick(object sender, _DSuperGridViewEvents_ItemDbClickEvent e)
        {
            if ((this.ItemDbClickEvent != null))
            {
                this.ItemDbClickEvent(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Event data for ItemSelected: a public, writable field holding the object ID reported by the
    /// COM event, set by the constructor.
    /// </summary>
    public class _DSuperGridViewEvents_ItemSelectedEvent
    {
        
        public int nObjID;
        
        public _DSuperGridViewEvents_ItemSelectedEvent(int nObjID)
        {
            this.nObjID = nObjID;
        }
    }
    
    /// <summary>
    /// sender is the AxSuperGridView wrapper, not the COM object, because the multicaster passes
    /// its parent.
    /// </summary>
    public delegate void _DSuperGridViewEvents_ItemSelectedEventHandler(object sender, _DSuperGridViewEvents_ItemSelectedEvent e);
    
    /// <summary>
    /// Event data for ItemDbClick, shaped exactly like the ItemSelected argument class.
    /// </summary>
    public class _DSuperGridViewEvents_ItemDbClickEvent
    {
        
        public int nObjID;
        
        public _DSuperGridViewEvents_ItemDbClickEvent(int nObjID)
        {
            this.nObjID = nObjID;
        }
    }
    
    public delegate void _DSuperGridViewEvents_ItemDbClickEventHandler(object sender, _DSuperGridViewEvents_ItemDbClickEvent e);
    
    /// <summary>
    /// ClassInterfaceType.None makes COM see only the _DSuperGridViewEvents interface this class
    /// implements, which is the interface the connection point in CreateSink is given.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxSuperGridViewEventMulticaster : SuperGridViewLib._DSuperGridViewEvents
    {
        
        /// <summary>
        /// The wrapper whose Raise methods receive every event; it is set once by the constructor.
        /// </summary>
        private AxSuperGridView parent;
        
        public AxSuperGridViewEventMulticaster(AxSuperGridView parent)
        {
            this.parent = parent;
        }
        
        /// <summary>
        /// Each callback allocates a fresh event-argument object, so a handler that keeps or
        /// changes nObjID does not affect later events.
        /// </summary>
        public virtual void ItemSelected(int nObjID)
        {
            parent.RaiseOnItemSelected(parent, new _DSuperGridViewEvents_ItemSelectedEvent(nObjID));
        }
        
        /// <summary>
        /// Same translation as ItemSelected, routed to RaiseOnItemDbClick with the wrapper as
        /// sender.
        /// </summary>
        public virtual void ItemDbClick(int nObjID)
        {
            parent.RaiseOnItemDbClick(parent, new _DSuperGridViewEvents_ItemDbClickEvent(nObjID));
        }
    }
}
