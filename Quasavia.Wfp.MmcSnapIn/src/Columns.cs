using System.Collections.Generic;
using System.Windows.Forms;

namespace Quasavia.Wfp.MmcSnapIn
{
    /// <summary>
    /// Represents columns of the listview in requests and monthly usage pages.
    /// </summary>
    class Columns
    {
        /// <summary>
        /// Constructs list of columns.
        /// </summary>
        public static List<ColumnHeader> Headers
        {
            // A new list of new headers is built on each read, so each ListView gets its own
            // ColumnHeader objects; a header can belong to only one ListView at a time.
            get
            {
                // The order of the Add calls below sets each column's display position, which
                // ColumnToIndex must match.
                var columns = new List<ColumnHeader>();

                // create collumn for event time
                {
                    ColumnHeader header = new ColumnHeader();

                    header.Text = "Time";
                    // Widths are in pixels; the full row is
                    // 150+70+100+100+100+70+70+70+200+50+70+350+80+80 = 1610.
                    header.Width = 150;

                    columns.Add(header);
                }


                // create collumn for session id 
                {
                    ColumnHeader header = new ColumnHeader();

                    header.Text = "Session";
                    header.Width = 70;

                    columns.Add(header);
                }

                // create collumn for user ip
                {
                    ColumnHeader header = new ColumnHeader();

                    header.Text = "User IP";
                    header.Width = 100;

                    columns.Add(header);
                }

                // create collumn for user name
                {
                    ColumnHeader header = new ColumnHeader();

                    header.Text = "User Name";
                    header.Width = 100;

                    columns.Add(header);
                }

                // create collumn for authentication protocol 
                {
                    ColumnHeader header = new ColumnHeader();

                    header.Text = "Auth";
                    header.Width = 100;

                    columns.Add(header);
                }

                // create collumn for icap policy 
                {
                    ColumnHeader header = new ColumnHeader();

                    header.Text = "Policy";
                    header.Width = 70;

                    columns.Add(header);
                }

                // create collumn for icap style 
                {
                    // Style is the seventh column added here, ahead of Method.
                    ColumnHeader header = new ColumnHeader();

                    header.Text = "Style";
                    header.Width = 70;

                    columns.Add(header);
                }

                // create collumn for http method 
                {
                    ColumnHeader header = new ColumnHeader();

                    header.Text = "Method";
                    header.Width = 70;

                    columns.Add(header);
                }


                // create collumn for host
                {
                    ColumnHeader header = new ColumnHeader();

                    header.Text = "Host";
                    header.Width = 200;

                    columns.Add(header);
                }

                // create collumn for response code
                {
                    ColumnHeader header = new ColumnHeader();

                    header.Text = "Code";
                    header.Width = 50;

                    columns.Add(header);
                }

                // create collumn for action
                {
                    ColumnHeader header = new ColumnHeader();

                    header.Text = "Status";
                    header.Width = 70;

                    columns.Add(header);
                }

                // create collumn for full url
                {
                    // Full URL is the twelfth column added, ahead of Upload and Download.
                    ColumnHeader header = new ColumnHeader();

                    header.Text = "Full URL";
                    header.Width = 350;

                    columns.Add(header);
                }

                // create collumn for transfered request
                {
                    ColumnHeader header = new ColumnHeader();

                    header.Text = "Upload";
                    header.Width = 80;

                    columns.Add(header);
                }

                // create collumn for transfered response
                {
                    ColumnHeader header = new ColumnHeader();

                    header.Text = "Download";
                    header.Width = 80;

                    columns.Add(header);
                }

                return columns;
            }
        }


        /// <summary>
        /// List of column identifiers; use ColumnToIndex to get the collection index of a column.
        /// </summary>
        public enum ID
        {
            /// <summary>
            /// These numbers are not all column positions: for Style, Method, URL, Upload and
            /// Download they differ from the order in Headers, so convert with ColumnToIndex
            /// instead of casting.
            /// </summary>
            Time = 0,
            Session = 1,
            UserIP = 2,
            UserName = 3,
            Auth = 4,
            Policy = 5,
            Method = 6,
            Style = 7,
            Host = 8,
            Code = 9,
            Status = 10,
            Upload = 11,
            Download = 12,
            URL = 13
        }

        /// <summary>
        /// Converts given column identifier into a collection index.
        /// </summary>
        public static int ColumnToIndex(Columns.ID id)
        {
            // Returns the position as built in Headers, e.g. Style is 6 and Method 7 although
            // their ID values are 7 and 6.
            switch (id)
            {
                case Columns.ID.Time: return 0;
                case Columns.ID.Session: return 1;
                case Columns.ID.UserIP: return 2;
                case Columns.ID.UserName: return 3;
                case Columns.ID.Auth: return 4;
                case Columns.ID.Policy: return 5;
                case Columns.ID.Style: return 6;
                case Columns.ID.Method: return 7;
                case Columns.ID.Host: return 8;
                case Columns.ID.Code: return 9;
                case Columns.ID.Status: return 10;
                // URL maps to 11 and Upload, Download to 12 and 13, shifting the enum values 13,
                // 11 and 12.
                case Columns.ID.URL: return 11;
                case Columns.ID.Upload: return 12;
                case Columns.ID.Download: return 13;
                // Any value outside the enum gives -1, which callers must check before indexing a
                // column collection.
                default:
                    return -1;
            }

        }
    }
}
