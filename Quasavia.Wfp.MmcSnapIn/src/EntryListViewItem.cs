/*
 * Fills one list-view row from a traffic entry and colours it by response code. The constructor
 * makes placeholder subitems. LoadIntoUi then looks up each column's position through
 * Columns.ColumnToIndex, writes the matching entry field there, and skips any column that reports
 * -1. Finally the HTTP status class picks the row's text colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quasavia.Wfp.Stats;

namespace Quasavia.Wfp.MmcSnapIn
{
    public class EntryListViewItem : ListViewItem
    {
        public EntryListViewItem()
        {
            Text = "";
            // Four passes of four adds give sixteen subitems: "Item0" four times, then "Item1"
            // four times, and so on. LoadIntoUi indexes into these by column position, so any
            // index from ColumnToIndex must stay below this count.
            for( int i = 0; i < 4; ++i )
            {
                var son = string.Format("Item{0}" , i );
                SubItems.Add( son );
                SubItems.Add( son );
                SubItems.Add( son );
                SubItems.Add( son );
            }            
        }

        public void LoadIntoUi(WfpEntry entry)
        {
            // An index of -1 means the column is not currently in the layout, so that field is
            // left untouched.
            var col = Columns.ColumnToIndex( Columns.ID.Time );
            // Each "T" in the timestamp becomes a space, so a value like "aTb" shows as "a b".
            if( col != -1 ) this.SubItems[col].Text = entry.timestamp.Replace( "T" , " " );
         
            col = Columns.ColumnToIndex(Columns.ID.Session);
            if (col != -1) this.SubItems[col].Text = entry.session.ToString();

            col = Columns.ColumnToIndex(Columns.ID.UserIP);
            if (col != -1) this.SubItems[col].Text = entry.flow.meta.user_ip;

            col = Columns.ColumnToIndex(Columns.ID.UserName);
            if (col != -1) this.SubItems[col].Text = entry.flow.meta.user_name;

            col = Columns.ColumnToIndex(Columns.ID.Auth);
            if( col != -1 ) this.SubItems[col].Text = entry.flow.meta.auth_package;
 
            col = Columns.ColumnToIndex(Columns.ID.Policy);
            if (col != -1) this.SubItems[col].Text = entry.flow.request.policy;

            col = Columns.ColumnToIndex(Columns.ID.Method);
            if (col != -1) this.SubItems[col].Text = entry.flow.request.method;

            col = Columns.ColumnToIndex(Columns.ID.Style);
            if (col != -1) this.SubItems[col].Text = entry.flow.style;

            col = Columns.ColumnToIndex(Columns.ID.Host);
            if (col != -1) this.SubItems[col].Text = entry.flow.request.GetHost();
                        
            col = Columns.ColumnToIndex( Columns.ID.Code);
            if (col != -1) this.SubItems[col].Text = entry.flow.response.code.ToString();

            col = Columns.ColumnToIndex(Columns.ID.Status );
            if (col != -1) this.SubItems[col].Text = entry.flow.response.code_str;

            col = Columns.ColumnToIndex(Columns.ID.Upload );
            if (col != -1) this.SubItems[col].Text = entry.flow.meta.cread.ToString();

            col = Columns.ColumnToIndex(Columns.ID.Download );
            if (col != -1) this.SubItems[col].Text = entry.flow.meta.cwritten.ToString();

            col = Columns.ColumnToIndex(Columns.ID.URL );
            if (col != -1) this.SubItems[col].Text = entry.flow.request.url;

            // Codes of 0 or below skip colouring. ForeColor is only assigned for 3xx, 4xx and 5xx,
            // so any other code leaves the existing colour in place.
            if( entry.flow.response.code > 0)
            {
                // Integer division keeps the hundreds digit: 404 / 100 = 4, 503 / 100 = 5.
                var category = entry.flow.response.code / 100;
                switch( category)
                {
                    case 3: /* redirection */
                    {
                        ForeColor = Color.Gray;
                        break;
                    }
                    case 4: /* client error */
                    {
                        // Within 4xx, 403 gets Red and 407 gets Gray. Every other 4xx code, such
                        // as 404, falls to OrangeRed.
                        if (403 == entry.flow.response.code)
                        {
                            ForeColor = Color.Red;
                        }
                        else
                        if (407 == entry.flow.response.code)
                        {
                            ForeColor = Color.Gray;
                        }
                        else
                        {
                            ForeColor = Color.OrangeRed;
                        }
                        break;
                    }
                    case 5: /* server error */
                    {
                        ForeColor = Color.Red;
                        break;
                    }
                }
            }            
        }
    }
}
