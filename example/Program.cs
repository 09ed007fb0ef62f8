/*
 * Builds a three-row table of fruit, shows that the grid wrapper throws
 * InvalidActiveXStateException while no control object is attached, then attaches a SuperGridView
 * and drives it. Connecting, moving, seeking, selecting and printing all pass through the wrapper
 * to that object, and the run ends by raising ItemSelected through an event multicaster built on
 * the grid.
 */
namespace Example
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using AxSuperGridViewLib;
    using SuperGridViewLib;

    public static class Program
    {
        public static void Main()
        {
            DataTable table = new DataTable();
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("name", typeof(string));
            table.Rows.Add(1, "apple");
            table.Rows.Add(2, "pear");
            table.Rows.Add(3, "plum");

            AxSuperGridView grid = new AxSuperGridView();
            try
            {
                // No control object is attached yet, so the wrapper throws here instead of moving.
                grid.MoveFirst();
            }
            catch (AxHost.InvalidActiveXStateException e)
            {
                Console.WriteLine("before attaching: " + e);
            }

            // On Windows the ActiveX container creates and attaches the grid; here the stand-in does.
            ActiveXContainer.Attach(grid, new SuperGridView());
            grid.Connect(table);
            grid.MoveNext();
            Console.WriteLine("current row {0}: {1}", grid.GetCurRow(), grid.GetItemValue(grid.GetCurRow(), 1));
            // SeekID matches the text of column 0 against "3", which is in row 2.
            grid.SeekID(3);
            Console.WriteLine("id 3 is row {0}", grid.GetCurRow());
            grid.SelectAll();
            // With three rows and two columns, SelectAll leaves rows 0-2 and columns 0-1 selected.
            Console.WriteLine("selected rows {0}-{1}, columns {2}-{3}", grid.GetSelectedRowMin(), grid.GetSelectedRowMax(), grid.GetSelectedColMin(), grid.GetSelectedColMax());
            grid.PrintGrid("Fruit");

            grid.ItemSelected += (sender, e) => Console.WriteLine("ItemSelected: id {0}", e.nObjID);
            // The grid raises its events through the multicaster that CreateSink registers on Windows.
            new AxSuperGridViewEventMulticaster(grid).ItemSelected(2);
        }
    }
}
