using DSkin.Controls;

namespace wechatSaver
{
    /// <summary>
    /// Helpers for filling a DSkinGridList by hand.
    /// </summary>
    public static class GlEx
    {
        /// <summary>
        /// Appends one row to rows with one cell per value, in column order. The row has no
        /// RowData.
        /// </summary>
        public static void AddRow(DSkinGridListRowCollection rows, object[] values)
        {
            DSkinGridListRow row = new DSkinGridListRow();
            foreach (object value in values)
            {
                row.Cells.Add(new DSkinGridListCell() { Value = value });
            }
            rows.Add(row);
        }
    }
}
