/*
 * Checks that one synthetic left click on a grid whose only column uses
 * DataGridViewDockedButtonCell raises the grid's CellClick event exactly once. A DataGridView
 * subclass exposes the protected mouse handlers so the test can replay a full click without a
 * window.
 */
namespace PriraTor.Tests.Framework.Windows
{
    using System.Drawing;
    using System.Windows.Forms;
    using PriraTor.Tests.Framework.PluginUtils;
    using PriraTor.UI.WinForms.Controls;
    using Xunit;

    [Collection(FormsCollection.Name)]
    public class DataGridViewDockedButtonCellTests
    {
        private class Grid : DataGridView
        {
            /// <summary>
            /// Calls the protected handlers in the order a real click raises them (down, up,
            /// click), so a cell that also raised CellClick on the down or up would push the count
            /// past one.
            /// </summary>
            public void Click(Point point)
            {
                var e = new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0);
                OnMouseDown(e);
                OnMouseUp(e);
                OnMouseClick(e);
            }
        }

        [Fact]
        public void OneClickRaisesCellClickOnce()
        {
            using (var grid = new Grid { Size = new Size(300, 200) })
            {
                grid.Columns.Add(new DataGridViewColumn(new DataGridViewDockedButtonCell()) { ValueType = typeof(string) });
                grid.Rows.Add();
                grid.CreateControl();
                int clicks = 0;
                grid.CellClick += (s, e) => clicks++;

                var cell = grid.GetCellDisplayRectangle(0, 0, false);
                grid.Click(new Point(cell.X + 3, cell.Y + 3));

                Assert.Equal(1, clicks);
            }
        }
    }
}
