using System.Drawing;
using System.Windows.Forms;

namespace ReplaceSource
{
    public class DataGridViewClass : DataGridView
    {
        public DataGridViewClass()
        {
            RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(RowPostPaintobject);
        }

        public void RowPostPaintobject(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The width leaves a 4-pixel gap before the header edge, so a 41-pixel header gives
            // text 37 pixels.
            Rectangle rectangle = new System.Drawing.Rectangle(
                e.RowBounds.Location.X,
                e.RowBounds.Location.Y,
                RowHeadersWidth - 4,
                e.RowBounds.Height);
            // Draws the zero-based row index, so the first row shows 0, right-aligned and
            // vertically centred in the header.
            TextRenderer.DrawText(e.Graphics, e.RowIndex.ToString(), RowHeadersDefaultCellStyle.Font,
                rectangle, RowHeadersDefaultCellStyle.ForeColor,
                TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

        }
    }
}
