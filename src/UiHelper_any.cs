/*
 * Fills a DSkin grid list with article analysis results. It builds a DataTable with one row per
 * ArtForAnalyse and replaces the grid's columns with seven display columns bound to table fields
 * by name. It then attaches one shared click handler that opens the row's article address when the
 * open-button cell is clicked. The table holds nine fields, but only seven are shown. artid and
 * arturl stay in the row data so the handler can read the address by field index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using DSkin.Controls;

namespace wechatSaver
{
    public class UIHelper_any
    {
        // The open-button handler, one for every grid, so a rebuilt grid keeps a single one.
        static EventHandler<DSkinGridListMouseEventArgs> openArtClick;


        /// <summary>
        /// Precondition: every item has a non-null art whose pubdate is at least 8 characters;
        /// otherwise Substring throws. Rows are numbered from 1 in list order, and an empty list
        /// gives an empty grid.
        /// </summary>
        public static void Updategrv_anyArt(DSkinGridList dGridList,List<ArtForAnalyse> artlist)
        {
            // fillin to datagrid
            DataTable dt = new DataTable();
            dt.Columns.Add("showid", typeof(string));
            dt.Columns.Add("artid", typeof(string));
            dt.Columns.Add("arttitle", typeof(string));

            dt.Columns.Add("artdate", typeof(string));
            dt.Columns.Add("wordcount", typeof(int));
            dt.Columns.Add("readcount", typeof(int));
            dt.Columns.Add("likecount", typeof(int));
            dt.Columns.Add("arturl", typeof(string));
            dt.Columns.Add("open", typeof(string));
      

            int rowno = 0;
            foreach (var item in artlist)
            {
                rowno++;
                var art = item.art;
                // The value order must match the column order above. Index 7 is arturl, which the
                // click handler reads by position. The "wordcount" field receives item.count,
                // shown under the keyword-frequency heading. Only the first 8 characters of
                // pubdate are kept.
                dt.Rows.Add(new object[] { rowno, art.id, art.title,  art.pubdate.Substring(0, 8), 
                    item.count,
                    art.readcount, art.likecount, art.arturl, "打开" });
            }

            // Clearing first stops repeated calls from piling new columns onto the old ones.
            dGridList.Columns.Clear();
            // Set the DataGrid's DataSource property to the DataTable

            dGridList.DataSource = dt;

            // Display columns are bound by position below (0 to 6), so adding, removing or
            // reordering one here means updating those indexes and the cell check in the handler.
            dGridList.Columns.Add(new DSkinGridListColumn() {   Name = "序号", Width = 60 });
            dGridList.Columns.Add(new DSkinGridListColumn() {   Name = "标题", Width = 500 });
            dGridList.Columns.Add(new DSkinGridListColumn() {  Name = "发布时间", Width = 100});
            dGridList.Columns.Add(new DSkinGridListColumn() {  Name = "关键词频次", Width = 100 });
            dGridList.Columns.Add(new DSkinGridListColumn() {  Name = "阅读数", Width = 50 });
            dGridList.Columns.Add(new DSkinGridListColumn() {  Name = "点赞数", Width = 50 });
            dGridList.Columns.Add(new DSkinGridListColumn() {  Name = "打开", Width = 50, ItemType = DSkin.Controls.ControlType.ButtonColumns });

                    // Set the columns' DataPropertyName properties to bind the
                    // columns to specific data fields.

                    dGridList.Columns[0].DataPropertyName = "showid";

            dGridList.Columns[1].DataPropertyName = "arttitle";
            dGridList.Columns[2].DataPropertyName = "artdate";
            dGridList.Columns[3].DataPropertyName = "wordcount";
            dGridList.Columns[4].DataPropertyName = "readcount";
            dGridList.Columns[5].DataPropertyName = "likecount";
            dGridList.Columns[6].DataPropertyName = "open";


            // The handler is built on the first call only and reused afterwards, so every grid
            // shares the same delegate instance.
            openArtClick = openArtClick ?? new EventHandler<DSkinGridListMouseEventArgs>((object ob, DSkinGridListMouseEventArgs arg) =>
            {
                // Only clicks in display column 6, the open button, act. The URL comes from table
                // field 7 (arturl), with "&amp;" unescaped.
                var cellindex = arg.CellIndex;
                var selectrow = ((DataRowView)arg.Item.RowData);
                string url;
                if (cellindex == 6)
                {
                    url = selectrow.Row.ItemArray[7].ToString().Replace("&amp;","&");
                    Uri uri;
                    // Only absolute http or https addresses are launched. Anything else, including
                    // a malformed field, is ignored without a message.
                    if (Uri.TryCreate(url, UriKind.Absolute, out uri)
                        && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                    {
                        System.Diagnostics.Process.Start(url);
                    }

                }
            });
            // Removing before adding keeps at most one subscription per grid across repeated
            // calls. Removing a handler that is not attached does nothing.
            dGridList.ItemClick -= openArtClick;
            dGridList.ItemClick += openArtClick;





            // Binds only after the columns, their field names and the handler are in place.
            dGridList.DataBind();



        }


     

    }
}
