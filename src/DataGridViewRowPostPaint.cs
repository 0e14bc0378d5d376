/*
 * Draws each row's one-based number into the DataGridView row header; attach PostPaint to the
 * grid's RowPostPaint event.
 */
using System.Windows.Forms;

public class DataGridViewRowPostPaint
{
    public static void PostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
    {
        //在datagridview的RowPostPaint事件中添加代码
        var grid = (DataGridView)sender;
        // The text box spans the header width minus 4 pixels, keeping right-aligned numbers off
        // the header border.
        var rectangle = new System.Drawing.Rectangle(e.RowBounds.Location.X,
            e.RowBounds.Location.Y,
            grid.RowHeadersWidth - 4,
            e.RowBounds.Height);
        TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
        grid.RowHeadersDefaultCellStyle.Font,
        rectangle,
        grid.RowHeadersDefaultCellStyle.ForeColor,
        TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
    }
}
