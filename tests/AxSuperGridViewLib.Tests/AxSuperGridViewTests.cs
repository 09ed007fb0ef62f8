namespace AxSuperGridViewLib.Tests
{
    using System;
    using System.Data;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using SuperGridViewLib;
    using Xunit;

    public class AxSuperGridViewTests
    {
        /// <summary>
        /// The ids 10, 20 and 30 differ from the row indexes 0 to 2, so SeekID results and cell
        /// values can't be confused with positions.
        /// </summary>
        private static DataTable Table()
        {
            DataTable table = new DataTable();
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("name", typeof(string));
            foreach (int id in new[] { 10, 20, 30 })
            {
                table.Rows.Add(id, "item " + id);
            }
            return table;
        }

        private static AxSuperGridView Attached(DataTable table)
        {
            AxSuperGridView grid = new AxSuperGridView();
            ActiveXContainer.Attach(grid, new SuperGridView());
            Assert.True(grid.Connect(table));
            return grid;
        }

        /// <summary>
        /// Console.Out is restored in finally, so a failing assertion inside action still leaves
        /// the console as it was for later tests.
        /// </summary>
        private static string Output(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        [Fact]
        public void EveryMemberThrowsNamingItselfUntilTheGridIsAttached()
        {
            AxSuperGridView grid = new AxSuperGridView();
            // Each exception's text must name the member that was called.
            Assert.Contains("ReadOnly", Assert.Throws<AxHost.InvalidActiveXStateException>(() => grid.ReadOnly).ToString());
            Assert.Contains("CtlBackColor", Assert.Throws<AxHost.InvalidActiveXStateException>(() => grid.CtlBackColor = System.Drawing.Color.Red).ToString());
            Assert.Contains("MoveNext", Assert.Throws<AxHost.InvalidActiveXStateException>(() => grid.MoveNext()).ToString());
            Assert.Contains("AboutBox", Assert.Throws<AxHost.InvalidActiveXStateException>(() => grid.ShowAboutBox()).ToString());
            // Attaching an object that is not a SuperGridView still makes Connect throw.
            ActiveXContainer.Attach(grid, "not the grid");
            Assert.Contains("Connect", Assert.Throws<AxHost.InvalidActiveXStateException>(() => grid.Connect(Table())).ToString());
        }

        [Fact]
        public void SettingsReadBackThroughTheWrapper()
        {
            AxSuperGridView grid = Attached(Table());
            Assert.True(grid.UndoEnabled && grid.RedoEnabled && grid.CopyEnabled && grid.PasteEnabled && grid.CutEnabled && grid.DeleteEnabled);
            grid.ReadOnly = true;
            grid.UpdateImmediately = true;
            // seViewType has no named values, so a cast 2 is used; it is only stored and read
            // back.
            grid.ViewType = (seViewType)2;
            grid.SysFieldVisible = true;
            grid.UndoEnabled = grid.RedoEnabled = grid.CopyEnabled = false;
            grid.PasteEnabled = grid.CutEnabled = grid.DeleteEnabled = false;
            Assert.True(grid.ReadOnly && grid.UpdateImmediately && grid.SysFieldVisible);
            Assert.Equal((seViewType)2, grid.ViewType);
            Assert.False(grid.UndoEnabled || grid.RedoEnabled || grid.CopyEnabled || grid.PasteEnabled || grid.CutEnabled || grid.DeleteEnabled);
        }

        [Fact]
        public void BindsTablesAndWorkspaces()
        {
            DataTable table = Table();
            AxSuperGridView grid = Attached(table);
            // A non-DataTable argument returns false and keeps the earlier binding, so row 0 stays
            // current.
            Assert.False(grid.Connect("not a record set"));
            Assert.Equal(0, grid.GetCurRow());
            // Update accepts the rows that Rows.Add marked as added, so GetChanges then gives
            // null.
            Assert.True(grid.Update());
            Assert.Null(table.GetChanges());
            Assert.True(grid.Disconnect());
            // Once the table is unbound, Disconnect and Update both return false.
            Assert.False(grid.Disconnect());
            Assert.False(grid.Update());
            DataSet workspace = new DataSet();
            workspace.Tables.Add(Table());
            // ConnectWorkspace binds the first table of the DataSet.
            Assert.True(grid.ConnectWorkspace(workspace));
            Assert.Equal("item 10", grid.GetItemValue(0, 1));
        }

        [Fact]
        public void NavigatesAndStopsAtEitherEnd()
        {
            AxSuperGridView grid = Attached(Table());
            // Row 0 is current after Connect, so MovePrev asks for row -1 and fails.
            Assert.False(grid.MovePrev());
            Assert.True(grid.MoveNext());
            Assert.Equal(1, grid.GetCurRow());
            Assert.True(grid.MoveLast());
            // Moving past row 2 fails and leaves row 2 current.
            Assert.False(grid.MoveNext());
            Assert.Equal(2, grid.GetCurRow());
            Assert.True(grid.MovePrev());
            Assert.True(grid.MoveFirst());
            Assert.Equal(0, grid.GetCurRow());
            Assert.True(grid.MoveTo(2));
            Assert.False(grid.MoveTo(3));
            Assert.True(grid.SeekID(20));
            Assert.Equal(1, grid.GetCurRow());
            // A failed seek leaves the current row unchanged.
            Assert.False(grid.SeekID(40));
            Assert.Equal(1, grid.GetCurRow());
        }

        [Fact]
        public void ReadsCellsAndEmptyOutsideTheTable()
        {
            AxSuperGridView grid = Attached(Table());
            Assert.Equal("20", grid.GetItemValue(1, 0));
            Assert.Equal("item 30", grid.GetItemValue(2, 1));
            // A row or column outside the table gives an empty string instead of throwing.
            Assert.Equal("", grid.GetItemValue(3, 0));
            Assert.Equal("", grid.GetItemValue(0, 2));
            Assert.Equal("", grid.GetItemValue(-1, 0));
        }

        [Fact]
        public void SelectsWholeRows()
        {
            AxSuperGridView grid = Attached(Table());
            // MoveTo replaces the selection with just that row.
            grid.MoveTo(1);
            Assert.True(grid.IsRowSelected(1) && grid.IsCellSelected(1, 1));
            Assert.False(grid.IsRowSelected(0) || grid.IsColSelected(0) || grid.IsCellSelected(1, 2));
            // While any row is selected, the column bounds are 0 and ColCount - 1, which is 1
            // here.
            Assert.Equal(new[] { 1, 1, 0, 1 }, new[] { grid.GetSelectedRowMin(), grid.GetSelectedRowMax(), grid.GetSelectedColMin(), grid.GetSelectedColMax() });
            // Inverting {1} over the rows {0, 1, 2} gives {0, 2}.
            grid.InvertSelection();
            Assert.Equal(new[] { 0, 2 }, new[] { grid.GetSelectedRowMin(), grid.GetSelectedRowMax() });
            Assert.False(grid.IsRowSelected(1));
            grid.SelectAll();
            // A column counts as selected only when every row is selected and the column is in
            // range.
            Assert.True(grid.IsColSelected(1));
            Assert.False(grid.IsColSelected(2));
            grid.InvertSelection();
            // Inverting a full selection empties it, so all four bounds are -1.
            Assert.Equal(new[] { -1, -1, -1, -1 }, new[] { grid.GetSelectedRowMin(), grid.GetSelectedRowMax(), grid.GetSelectedColMin(), grid.GetSelectedColMax() });
        }

        [Fact]
        public void EditCommandsChangeTheBoundTable()
        {
            DataTable table = Table();
            AxSuperGridView grid = Attached(table);
            // Row 0 is selected after Connect, so Delete removes id 10.
            grid.Delete();
            Assert.Equal("20", grid.GetItemValue(0, 0));
            grid.Undo();
            Assert.Equal(3, table.Rows.Count);
            Assert.Equal("10", grid.GetItemValue(0, 0));
            // Redo removes id 10 again, leaving 20 and 30, with the selection cleared.
            grid.Redo();
            Assert.Equal(2, table.Rows.Count);
            grid.MoveTo(1);
            grid.Copy();
            // Copy takes the selected row, id 30, and Paste appends it, giving 20, 30, 30.
            grid.Paste();
            Assert.Equal("30", grid.GetItemValue(2, 0));
            grid.MoveTo(0);
            // Cut removes id 20, the selected row, leaving 30 and 30.
            grid.Cut();
            Assert.Equal(new[] { "30", "30" }, new[] { grid.GetItemValue(0, 0), grid.GetItemValue(1, 0) });
        }

        [Fact]
        public void PrintsTheTitleAndRows()
        {
            AxSuperGridView grid = Attached(Table());
            string printed = Output(() => Assert.True(grid.PrintGrid("Report")));
            // Carriage returns are stripped so the comparison holds for either line ending. Cells
            // are joined by tabs.
            Assert.Equal("Report\n10\titem 10\n20\titem 20\n30\titem 30\n", printed.Replace("\r", ""));
            grid.Disconnect();
            // When no table is bound, PrintGrid writes nothing, not even the title.
            Assert.Equal("", Output(() => Assert.False(grid.PrintGrid("Report"))));
        }

        [Fact]
        public void ShowsTheAboutBox()
        {
            AxSuperGridView grid = Attached(Table());
            // Trim drops the line break that WriteLine adds.
            Assert.Equal("SuperGridView", Output(grid.ShowAboutBox).Trim());
        }

        [Fact]
        public void MulticasterRaisesEventsWithTheControlAsSender()
        {
            AxSuperGridView grid = Attached(Table());
            AxSuperGridViewEventMulticaster sink = new AxSuperGridViewEventMulticaster(grid);
            // Raising an event with no handlers must not throw.
            sink.ItemSelected(1);
            object sender = null;
            int selected = 0, clicked = 0;
            _DSuperGridViewEvents_ItemSelectedEventHandler onSelected = (s, e) => { sender = s; selected = e.nObjID; };
            grid.ItemSelected += onSelected;
            grid.ItemDbClick += (s, e) => clicked = e.nObjID;
            sink.ItemSelected(20);
            sink.ItemDbClick(30);
            Assert.Same(grid, sender);
            Assert.Equal(new[] { 20, 30 }, new[] { selected, clicked });
            grid.ItemSelected -= onSelected;
            sink.ItemSelected(10);
            // The removed handler doesn't run, so selected keeps 20.
            Assert.Equal(20, selected);
        }

        [Fact]
        public void DetachSinkWithoutAConnectionDoesNotThrow()
        {
            AxSuperGridView grid = Attached(Table());
            // DetachSink is non-public and is called by reflection. Attach creates no event sink,
            // so there is no connection to detach.
            typeof(AxSuperGridView).GetMethod("DetachSink", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, null);
        }
    }
}
