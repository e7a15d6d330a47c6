/*
 * Keeps an ordered list of XYZ positions, each with a generated letter ID, in a ROIDataTable that
 * serves as the main store. It mirrors that table on demand into a cached List of XYZPosition
 * objects. Insert, append and delete edit the table directly and keep the order column numbered
 * 1..n, while List, ResetPositionList and GenerateIDString recopy the table into the cache.
 * GetNextPosition walks that cache in a cycle, so the cache must be refreshed after edits before
 * stepping. Row changes are forwarded as DataChanged, load and save failures are raised as
 * LogworthyEvent, and the table is read from and written to XML files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using RV = BriroTra.Common.ReturnValue;

namespace BriroTra
{
    public class ROIData
    {
        #region properties

        /// <summary>
        /// One table row as a plain object; order is the 1-based position and id the generated
        /// letter ID.
        /// </summary>
        public class XYZPosition
        {
            public double x { get; set; }
            public double y { get; set; }
            public double z { get; set; }
            public int order { get; set; }
            public string id { get; set; }
        }

        #endregion

        #region fields
        /// <summary>
        /// Columns are read by index: 0 is order (int), 1 is id (string), and 2 to 4 are x, y and z
        /// (double).
        /// </summary>
        private ROIDataTable m_datatable;
        /// <summary>
        /// Cached copy of the table, rebuilt by CopyDataTableToList; GetNextPosition reads only
        /// this list, never the table.
        /// </summary>
        private List<XYZPosition> m_XYZList;
        /// <summary>
        /// Index into m_XYZList of the position GetNextPosition returns next.
        /// </summary>
        private int m_nextPositionIndex;
        /// <summary>
        /// Starting point for the next ID search, kept between calls so the search resumes where it
        /// stopped; it goes back to "a" only when the table is empty.
        /// </summary>
        private string m_nextIDCandidate = "a";

        #endregion

        #region construction
        public ROIData()
        {
            m_datatable = new ROIDataTable();
            m_XYZList = new List<XYZPosition>();
            // Every row change in the table raises DataChanged, including each order renumbering
            // done by Insert and DeleteItem, so one edit can raise several events.
            m_datatable.RowChanged += new DataRowChangeEventHandler(M_datatable_RowChanged);
            LoadedFilespec = String.Empty;
        }
        #endregion

        #region public

        public const string XYZ_POS_FILE_EXT = "roi";

        /// <summary>
        /// DataChange events are fired when rows in the datatable have changed. This triggers
        /// the postion list dialog to refresh its datagridview with the latest values.
        /// </summary>
        public event EventHandler DataChanged;

        private void M_datatable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            DataChanged?.Invoke(this, new EventArgs());
        }

        public ROIDataTable XYZDataTable
        {
            get { return m_datatable; }
        }

        /// <summary>
        /// Clears the given list and refills it from the table rows in table order; the casts throw
        /// if a column holds another type or DBNull.
        /// </summary>
        private void CopyDataTableToList(List<XYZPosition> list)
        {
            list.Clear();

            foreach (DataRow row in m_datatable.Rows)
            {
                XYZPosition p = new XYZPosition();
                p.order = (int)row[0];
                p.id    = (string)row[1];
                p.x     = (double)row[2];
                p.y     = (double)row[3];
                p.z     = (double)row[4];

                list.Add(p); 
            }
        }
        public delegate void LogHandler(object sender, LogworthyEventArgs logEventArgs);
        
        public event LogHandler LogworthyEvent;

        public class LogworthyEventArgs : EventArgs
        {
            public string LogMessage { get; private set; }

            public LogworthyEventArgs(string logMessage)
            {
                LogMessage = logMessage;
            }
        }
        /// <summary>
        /// Raise Log event to notify host that log-worthy event has just occurred.
        /// </summary>
        /// <param name="logMessage"></param>
        private void OnLogworthyEvent(string logMessage)
        {
            if (LogworthyEvent != null)
            {
                var eventArgs = new LogworthyEventArgs(logMessage);
                LogworthyEvent(this, eventArgs);
            }
        }

        /// <summary>
        /// Each read rebuilds the cache from the table and returns the same list instance, so a
        /// list kept from an earlier read is overwritten in place.
        /// </summary>
        public List<XYZPosition> List
        {
            get 
            {
                CopyDataTableToList(m_XYZList);     // keep the 2 synced and not worry where caller used it
                return m_XYZList; 
            }
        }

        /// <summary>
        /// Returns the cached position at m_nextPositionIndex and advances. The result is true when
        /// that was the last entry, after which the index wraps to 0; with three entries,
        /// successive calls return false, false, true, then start again. An empty cache throws, and
        /// table edits are not seen until List or ResetPositionList recopies it.
        /// </summary>
        public bool GetNextPosition(out XYZPosition position)
        {
            position = m_XYZList[m_nextPositionIndex++];
            if (m_nextPositionIndex >= m_XYZList.Count)
            {
                m_nextPositionIndex = 0;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Call this before stepping with GetNextPosition so the walk starts at the first row of
        /// the current table.
        /// </summary>
        public void ResetPositionList()
        {
            CopyDataTableToList(m_XYZList);
            m_nextPositionIndex = 0;
        }
        public string LoadedFilespec { get; set; }

        /// <summary>
        /// Replaces the table contents with the XML in the file. An empty filespec returns without
        /// touching the table, leaving Result as SUCCESS and setting only Message. A missing file
        /// or a read error returns FAILURE and raises LogworthyEvent.
        /// </summary>
        public RV LoadFromFile(string filespec)
        {
            RV value = new RV(RV.ResultValue.SUCCESS);

            if(string.Empty == filespec)
            {
                value.Message.Val = "XYZPositions.cs:LoadFromFile() called with empty string for filespec.";
                return value;
            }

            if (!System.IO.File.Exists(filespec))
            {
                string message = String.Format("XYZPositions.cs.LoadFromFile(): File '{0}' does not exist.", filespec);
                OnLogworthyEvent(message);
                value.Result = BriroTra.Common.ReturnValue.ResultValue.FAILURE;
                value.Message.Val = message;
                return value;
            }

            System.IO.FileStream fs = null;

            try
            {
 
                fs = new System.IO.FileStream(filespec, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                // The table is cleared before reading so the loaded rows replace the old ones
                // rather than adding to them; if ReadXml throws after this point, the old rows are
                // already gone.
                m_datatable.Clear();
                m_datatable.ReadXml(fs);

                // Recorded only after a successful read.
                LoadedFilespec = fs.Name;

                return value;
            }
            catch(Exception exception)
            {
                string message = String.Format("XYZPositions.cs.LoadFromFile(): Exception opening file '{0}'. ", filespec);
                message += exception.Message;
                OnLogworthyEvent(message);
                value.Result = BriroTra.Common.ReturnValue.ResultValue.FAILURE;
                value.Message.Val = message;
                return value;
            }
            finally
            {
                if (fs != null)
                    fs.Dispose();
            }
        }

        /// <summary>
        /// Writes the table as XML, creating or overwriting the file; any exception becomes
        /// FAILURE, and its message is also raised as LogworthyEvent.
        /// </summary>
        public RV SaveToFile(string filespec)
        {
            RV value = new RV(RV.ResultValue.SUCCESS);

            System.IO.FileStream fs = null;

            try
            {
                fs = new System.IO.FileStream(filespec, System.IO.FileMode.Create);
                m_datatable.WriteXml(fs);
                fs.Close();
                return value;
            }
            catch (Exception exception)
            {
                value.Result = BriroTra.Common.ReturnValue.ResultValue.FAILURE;
                value.Message.Val = "XYZPositions.cs.SaveToFile(): Exception: " + exception.Message;
                OnLogworthyEvent(value.Message.Val);
                return value;
            }
            finally
            {
                if (fs != null)
                    fs.Dispose();
            }
        }


        #endregion

        #region private

        /// <summary>
        /// Empties the table only; the cache and step index keep their values until List or
        /// ResetPositionList runs.
        /// </summary>
        public void Clear()
        {
            m_datatable.Clear();
        }

        /// <summary>
        /// Removes the row at the given table index, which throws if out of range, then renumbers
        /// the order column.
        /// </summary>
        public void DeleteItem(int index)
        {
            m_datatable.Rows.RemoveAt(index);
            AdjustOrderValuesFromFirstItem();
        }


        /// <summary>
        /// Rewrites column 0 so the rows are numbered 1..n in their current table order, closing
        /// the gap a deletion leaves.
        /// </summary>
        private void AdjustOrderValuesFromFirstItem()
        {
            for (int i = 0; i < m_datatable.Rows.Count; ++i)
            {
                m_datatable.Rows[i][0] = i + 1;
            }
        }

        /// <summary>
        /// Finds an ID used by no row. The candidate is compared with every id, last row first; on
        /// a match it is incremented and the scan restarts, and the loop ends after a full pass
        /// with no match. With ids a and b and candidate "a", it goes from a to b to c and returns
        /// c. The candidate never moves back while the table has rows.
        /// </summary>
        private string GenerateIDString(List<XYZPosition> list)
        {
            CopyDataTableToList(list);

            if(list.Count == 0)
            {
                m_nextIDCandidate = "a";
                return "a";
            }

            bool once = false;

            do
            {
                for (int i = list.Count - 1; i >= 0; --i)
                {
                    XYZPosition p = list[i];
                    if (m_nextIDCandidate == p.id)
                    {
                        m_nextIDCandidate = IncrementID(m_nextIDCandidate);
                        once = true;
                        break;
                    }
                    else
                    {
                        // Reset on each non-matching id, so once ends a pass as true only when the
                        // pass stopped at a match.
                        once = false;
                    }
                }

            } while (once);

                return m_nextIDCandidate;
        }

        /// <summary>
        /// Advances a lowercase letter ID like a base-26 counter: the last character moves up by
        /// one, and a trailing z becomes a with a carry to the left. So b becomes c, az becomes ba,
        /// z becomes aa and zz becomes aaa. Null or empty input gives a.
        /// </summary>
        private string IncrementID(string currentID)
        {
            if(currentID == null || string.Empty == currentID)
            {
                return "a";
            }

            if (currentID.EndsWith("z"))
            {
                if (currentID.Length == 1)
                {
                    return "aa";
                }
                else
                {
                    string substr = currentID.Substring(0, currentID.Length - 1);
                    return IncrementID(substr) + "a";
                }
            }
            else
            {
                string left = currentID.Substring(0, currentID.Length - 1);
                // Takes the first UTF-16 little-endian byte of the last character and adds one;
                // for the letters a to y that byte is the character code, so a becomes b.
                string right = ((char)(Encoding.Unicode.GetBytes(currentID.Substring(currentID.Length - 1))[0] + 1)).ToString();
                                
                return left + right;
            }
        }

        public XYZPosition InsertNew(int index)
        {
            // Inserts a position at the origin; the float literals widen to double.
            return Insert(index, 0.0f, 0.0f, 0.0f);
        }

        /// <summary>
        /// Performs the same clamp, ID and renumbering steps as Insert(int, XYZPosition), but
        /// builds the XYZPosition here.
        /// </summary>
        public XYZPosition Insertx(int index, double x, double y, double z)
        {
            int goodIndex = index;
            if (index < 0) goodIndex = 0;
            if (index > m_datatable.Rows.Count) goodIndex = m_datatable.Rows.Count;
            
            XYZPosition p = new XYZPosition();
            p.x = x; p.y = y; p.z = z;

            CopyDataTableToList(m_XYZList);
            p.id = GenerateIDString(m_XYZList);
            p.order = goodIndex + 1;

            for (int i = m_datatable.Rows.Count - 1; i >= goodIndex; --i)
                m_datatable.Rows[i][0] = i + 1 + 1;
            
            DataRow r = m_datatable.NewRow();
            r[0] = p.order;
            r[1] = p.id;
            r[2] = p.x;
            r[3] = p.y;
            r[4] = p.z;

            m_datatable.Rows.InsertAt(r, goodIndex);

            return p;
        }

        public XYZPosition Insert(int index, double x, double y, double z)
        {
            XYZPosition newPos = new XYZPosition();
            newPos.x = x;
            newPos.y = y;
            newPos.z = z;

            return Insert(index, newPos);
        }

        /// <summary>
        /// Clamps index into 0..row count and gives newPos a fresh ID and the order index + 1. It
        /// then shifts the order of every row at or after that index up by one and inserts the new
        /// row there. Inserting at 1 into orders 1, 2, 3 sets the new order to 2, renumbers the old
        /// rows at indexes 2 and 1 to 4 and 3, and yields 1, 2, 3, 4. newPos itself is updated and
        /// returned.
        /// </summary>
        public XYZPosition Insert(int index, XYZPosition newPos)
        {
            int goodIndex = index;
            if (index < 0) goodIndex = 0;
            if (index > m_datatable.Rows.Count) goodIndex = m_datatable.Rows.Count;

            CopyDataTableToList(m_XYZList);
            newPos.id = GenerateIDString(m_XYZList);
            newPos.order = goodIndex + 1;

            // Gives each shifted row the order it will have once the new row sits before it.
            for (int i = m_datatable.Rows.Count - 1; i >= goodIndex; --i)
                m_datatable.Rows[i][0] = i + 1 + 1;

            DataRow r = m_datatable.NewRow();
            r[0] = newPos.order;
            r[1] = newPos.id;
            r[2] = newPos.x;
            r[3] = newPos.y;
            r[4] = newPos.z;

            m_datatable.Rows.InsertAt(r, goodIndex);

            return newPos;
        }

        /// <summary>
        /// Appending is inserting at the row count, so the new order is count + 1.
        /// </summary>
        public XYZPosition Append(double x, double y, double z)
        {
            return Insert(m_datatable.Rows.Count, x, y, z);
        }

        public XYZPosition Append(XYZPosition newPos)
        {
            return Insert(m_datatable.Rows.Count, newPos);
        }

        public XYZPosition AppendNew()
        {
            return InsertNew(m_datatable.Rows.Count);
        }
        #endregion
    }
}
