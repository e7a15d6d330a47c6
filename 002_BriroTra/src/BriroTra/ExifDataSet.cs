/*
 * Holds the EXIF tag table as a typed ADO.NET DataSet with the single table tblExifs. The table
 * overrides GetRowType and NewRowFromBuilder so that the rows it creates are tblExifsRow objects.
 * That lets AddtblExifsRow cast the result of NewRow() directly. It also lets callers read
 * s32Number, s32Type and strName as typed properties instead of indexing columns by name.
 */
using System;
using System.Data;

namespace BriroTra
{
    /// <summary>
    /// The EXIF tag table: one row per tag number with its type code, value count, name and
    /// whether it belongs to the main image directory.
    /// </summary>
    public class ExifDataSet : DataSet
    {
        public tblExifsDataTable tblExifs { get; private set; }

        public ExifDataSet()
        {
            DataSetName = "ExifDataSet";
            // The table is created and added to Tables in the constructor, so tblExifs is set as
            // soon as the DataSet exists.
            tblExifs = new tblExifsDataTable();
            Tables.Add(tblExifs);
        }

        public class tblExifsDataTable : DataTable
        {
            public tblExifsDataTable() : base("tblExifs")
            {
                Columns.Add("s32Number", typeof(int));
                Columns.Add("s32Type", typeof(int));
                Columns.Add("s32Count", typeof(int));
                Columns.Add("strName", typeof(string));
                Columns.Add("ynMainDirectory", typeof(bool));
            }

            public tblExifsRow AddtblExifsRow(int s32Number, int s32Type, int s32Count, string strName, bool ynMainDirectory)
            {
                tblExifsRow row = (tblExifsRow)NewRow();
                // ItemArray fills the columns by position, so these five values must stay in the
                // same order as the Columns.Add calls in the constructor.
                row.ItemArray = new object[] { s32Number, s32Type, s32Count, strName, ynMainDirectory };
                Rows.Add(row);
                return row;
            }

            protected override Type GetRowType()
            {
                return typeof(tblExifsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // NewRow() calls this builder hook; without it, rows would be plain DataRow
                // objects and the cast in AddtblExifsRow would throw.
                return new tblExifsRow(builder);
            }
        }

        public class tblExifsRow : DataRow
        {
            internal tblExifsRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int s32Number
            {
                // The getters cast straight from the column value, so reading a column that holds
                // DBNull throws InvalidCastException.
                get { return (int)this["s32Number"]; }
            }

            public int s32Type
            {
                get { return (int)this["s32Type"]; }
            }

            public string strName
            {
                get { return (string)this["strName"]; }
            }
        }
    }
}
