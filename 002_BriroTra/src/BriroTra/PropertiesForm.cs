/*
 * Lists a Bitmap's property items in a sortable three-column ListView and lets the user change,
 * add or delete them in the bitmap passed to the constructor. The constructor and several handlers
 * pick a working PropertyItem in the same way: the wanted tag if it exists, otherwise the bitmap's
 * first item, renamed and retyped, because PropertyItem has no public constructor. Selecting a
 * row, choosing from the combo box, or using Add or Modify loads that working item and shows it
 * through PropValueRefresh. Apply then encodes the text box according to the item's type and
 * writes it back with SetPropertyItem. Save closes the dialog with DialogResult.OK. Window
 * position and column widths are kept between openings in Globals.strPropXYWHCW.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace BriroTra
{
    public partial class PropertiesForm : Form
    {

        /// <summary>
        /// Sorts m_lvw1 by the clicked column; its SortIndex_Remove event lets the form strip the
        /// sort marker from the header that was sorted before.
        /// </summary>
        ListViewItemComparer m_compLvwItms;
        /// <summary>
        /// Static, so every PropertiesForm shares the same working item; it is null when the bitmap
        /// has no property items to copy.
        /// </summary>
        static PropertyItem m_propItem = null;
        /// <summary>
        /// True when the edited id is a member of EXIF_IDS; Modify then shows the combo box instead
        /// of the bare numeric id.
        /// </summary>
        bool m_ynStandardProp;
        /// <summary>
        /// The caller's bitmap itself; Apply, Delete and Scanned From Picture change its property
        /// items directly.
        /// </summary>
        Bitmap m_bmap = null;

        public PropertiesForm(Bitmap bmapView)
        {
            InitializeComponent();
            m_bmap = bmapView;

            m_compLvwItms = new ListViewItemComparer();
            m_compLvwItms.SortIndex_Remove += new EventHandler(SortIndex_Remove_Event);
            m_lvw1.ListViewItemSorter = m_compLvwItms;

            // GetPropertyItem throws when the tag is absent, so the catch borrows the first
            // existing item as a template, or leaves null when there is none.
            try
            {
                m_propItem = m_bmap.GetPropertyItem((int)EXIF_IDS.ImageDescription);
            }
            catch
            {
                PropertyItem[] pitems = m_bmap.PropertyItems;
                if (pitems.Length < 1)
                {
                    m_lblStatusMsg.Text = "This bitmap has no property items to build from";
                    m_propItem = null;
                }
                else
                    m_propItem = pitems[0];
            }
        }
        private void PropertiesForm_Load(object sender, EventArgs e)
        {
            String[] sWords = null;
            // Seven comma-separated integers written by PropertiesForm_FormClosed: Left, Top,
            // Width, Height and the three column widths, e.g. "100,50,751,304,152,154,432".
            String str = Globals.strPropXYWHCW;
            if (str != null)
            {
                sWords = str.Split(',');
                this.Left = Convert.ToInt32(sWords[0]);
                this.Top = Convert.ToInt32(sWords[1]);
                this.Width = Convert.ToInt32(sWords[2]);
                this.Height = Convert.ToInt32(sWords[3]);
                m_lvw1.Columns[0].Width = Convert.ToInt32(sWords[4]);
                m_lvw1.Columns[1].Width = Convert.ToInt32(sWords[5]);
                m_lvw1.Columns[2].Width = Convert.ToInt32(sWords[6]);
            }

            PropertyListRefresh();
            PropComboxPopulate();
        }
        private void PropertiesForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Bounds are stored only in the Normal state, so a minimized or maximized size is not
            // restored next time.
            if (this.WindowState == FormWindowState.Normal)
            {
                String str = String.Format("{0},{1},{2},{3},{4},{5},{6}",
                    this.Left, this.Top, this.Width, this.Height,
                    m_lvw1.Columns[0].Width, m_lvw1.Columns[1].Width, m_lvw1.Columns[2].Width);

                Globals.strPropXYWHCW = str;
            }
        }
        private void m_datim_ValueChanged(object sender, EventArgs e)
        {
            // Gives the EXIF date layout, e.g. 5 Nov 1997 at noon becomes "1997:11:05 12:00:00";
            // the picker sits over the text box, so the two swap visibility.
            m_tbxPropValue.Text = m_datim.Value.ToString("yyyy:MM:dd HH:mm:ss");
            m_datim.Visible = false;
            m_tbxPropValue.Visible = true;
        }
        private void m_btnApply_Click(object sender, EventArgs e)
        {
            Byte[] byArr = null;
            Int32 s32Siz = 0;
            Int32 s32Val = 0;
            String str;
            EXIFTypes typ;

            /***********************
            get propItem from the dialog 
            ***************************/
            str = m_tbxPropValue.Text;
            if (m_propItem == null)
            {
                m_lblStatusMsg.Text = "This bitmap has no property items to build from";
                return;
            }
            typ = (EXIFTypes)m_propItem.Type;
            switch (typ)
            {
                case EXIFTypes.STR:
                    // A string is stored as ASCII bytes plus a terminating zero, and Len counts
                    // that zero: "abc" gives 4 bytes 61 62 63 00.
                    ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                    s32Siz = str.Length + 1;
                    byArr = new byte[s32Siz];
                    asciiEncoding.GetBytes(str, 0, str.Length, byArr, 0);
                    byArr[str.Length] = 0;
                    break;
                // Little-endian, low byte first; text that does not parse is stored as 0. Example:
                // 300 = 0x012C gives {0x2C, 0x01}.
                case EXIFTypes.U16: case EXIFTypes.S16:
                    s32Siz = 2;
                    byArr = new byte[s32Siz];
                    if (!Int32.TryParse(str, out s32Val))
                        s32Val = 0;
                    byArr[0] = (byte)(s32Val & 0xFF);
                    byArr[1] = (byte)((s32Val >> 8) & 0xFF);
                    break;
                // Four bytes, low byte first, e.g. -1 gives FF FF FF FF; parsing goes through
                // Int32, so text above Int32.MaxValue fails and becomes 0.
                case EXIFTypes.U32: case EXIFTypes.S32:
                    s32Siz = 4;
                    byArr = new byte[s32Siz];
                    if (!Int32.TryParse(str, out s32Val))
                        s32Val = 0;
                    byArr[0] = (byte)(s32Val & 0xFF);
                    byArr[1] = (byte)((s32Val >> 8) & 0xFF);
                    byArr[2] = (byte)((s32Val >> 16) & 0xFF);
                    byArr[3] = (byte)((s32Val >> 24) & 0xFF);
                    break;
                // For these types the bitmap is left untouched and only the status label changes.
                case EXIFTypes.URational: case EXIFTypes.SRational:
                    m_lblStatusMsg.Text = "Rationals not implemented";
                    return;
                default:
                    m_lblStatusMsg.Text = "Type not implemented";
                    return;
            }
            // Value and Len are set together so they agree; SetPropertyItem then adds or replaces
            // the item with this Id.
            m_propItem.Value = byArr;
            m_propItem.Len = s32Siz;
            m_bmap.SetPropertyItem(m_propItem);
            // Any change to the bitmap enables Save.
            cmnuPropsSave.Enabled = true;

            // Records the applied text in the cmnuDate history.
            HistoryMenuManage();
            m_lblStatusMsg.Text = "OK";
        }
        private void m_btnViewList_Click(object sender, EventArgs e)
        {
            PropertyListRefresh();
            m_panEdit.Visible = false;
            m_lvw1.Visible = true;
        }
        private void m_lvw1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_lvw1.SelectedItems.Count == 1)
            {
                cmnuProperties.Enabled = true;
                // Tag holds the boxed Int32 id stored by PropertyListRefresh; the menu is disabled
                // unless exactly one row is selected.
                Int32 propId = (Int32)m_lvw1.SelectedItems[0].Tag;
                m_ynStandardProp = Enum.IsDefined(typeof(EXIF_IDS), propId);
                m_propItem = m_bmap.GetPropertyItem(propId);
            }
            else
                cmnuProperties.Enabled = false;
        }
        private void PropertyListRefresh()
        {
            if (m_bmap.Tag != null)
                this.Text = "Properties of " + m_bmap.Tag.ToString();

            m_lvw1.Items.Clear();
            // -1 clears the sort state, so the rebuilt rows carry no stale sort marker.
            m_compLvwItms.SortByColumn(-1);         /* Remove any sorting indication from lvw*/

            System.Drawing.Imaging.PropertyItem[] pitems = m_bmap.PropertyItems;
            String str;
            foreach (System.Drawing.Imaging.PropertyItem pi in pitems)
            {
                str = pi.Id.ToString();

                // The numeric id is looked up in the s32Number column; the first match's strName
                // replaces it, otherwise the number itself is shown.
                String query = String.Format("s32Number = {0}", str);
                DataRow[] foundRows = Globals.g_clsExif.m_dsetExif.tblExifs.Select(query);
                ExifDataSet.tblExifsRow tblRow;
                if (foundRows.Length != 0)
                {
                    tblRow = (ExifDataSet.tblExifsRow)foundRows[0];
                    str = tblRow.strName;
                }
                else
                    tblRow = null;

                ListViewItem lvi = new ListViewItem(str);
                lvi.Tag = pi.Id;

                try
                {
                    // Shows the type name plus an element count when above one: U16 with Len 6
                    // gives "U16[ 3 ]". STR is not divided, so a 12-byte string shows "STR[ 12 ]".
                    str = ((EXIFTypes)pi.Type).ToString();
                    Int32 lenArr = pi.Len;
                    EXIFTypes EXIFtype = (EXIFTypes)pi.Type;
                    switch (EXIFtype)
                    {
                        case EXIFTypes.U16:
                        case EXIFTypes.S16:
                            lenArr /= 2;
                            break;
                        case EXIFTypes.U32:
                        case EXIFTypes.S32:
                            lenArr /= 4;
                            break;
                        case EXIFTypes.URational:
                        case EXIFTypes.SRational:
                            lenArr /= 8;
                            break;
                    }
                    if (lenArr > 1)
                        str += String.Format("[ {0} ]", lenArr.ToString());
                }
                catch
                {
                    str = pi.Type.ToString();
                }
                lvi.SubItems.Add(str);

                try
                {
                    // An exception is shown in the Value cell, so one unreadable item does not
                    // stop the list from loading.
                    str = Globals.g_clsExif.PropValueGet_str(pi);
                }
                catch(Exception exc)
                {
                    str = "Exception: " + exc.Message;
                }
                lvi.SubItems.Add(str);

                m_lvw1.Items.Add(lvi);
            }
        }
        /// <summary>
        /// Handles the comparer's request to drop the sort marker; ColumnClick appended it, and
        /// this trims the header's last two characters. An index below zero means no column was
        /// sorted, and the empty catch covers a header shorter than two characters.
        /// </summary>
        private void SortIndex_Remove_Event(object sender, EventArgs e)
        {
            try
            {
                ColumnHeader hdr;
                Int32 index = m_compLvwItms.ColumnActivelySortingIX;

                if (index >= 0)
                {
                    hdr = m_lvw1.Columns[index];
                    hdr.Text = hdr.Text.Substring(0, hdr.Text.Length - 2);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Turns the working item into an empty ImageDescription; nothing is written to the bitmap
        /// until Apply.
        /// </summary>
        private void cmnuPropsAdd_Click(object sender, EventArgs e)
        {
            EXIFTypes typ;
            Byte[] byArr = new Byte[1];
            m_panEdit.Visible = true;
            m_lvw1.Visible = false;
            m_cbxPropList.SelectedText = "ImageDescription";
            m_ynStandardProp = true;

            // Same fallback as the constructor; with no items it returns with the edit panel shown
            // and nothing loaded.
            if (m_propItem == null)
            {
                try
                {
                    m_propItem = m_bmap.GetPropertyItem((int)EXIF_IDS.ImageDescription);
                }
                catch
                {
                    PropertyItem[] pitems = m_bmap.PropertyItems;
                    if (pitems.Length < 1)
                        return;

                    m_propItem = pitems[0];
                }
            }

            m_propItem.Id = (int)EXIF_IDS.ImageDescription;             /* Make ImageDescription tag */
            typ = Globals.g_clsExif.TypeOfCode_typ(EXIF_IDS.ImageDescription);
            m_propItem.Type = (short)typ;
            // The new one-byte array holds a single zero, i.e. an empty terminated string.
            m_propItem.Len = 1;
            m_propItem.Value = byArr;                           /* Have a real array set up */

            m_tbxPropValue.Text = "";
            m_tbxPropValue.Focus();

            PropValueRefresh();
        }
        private void cmnuPropsModify_Click(object sender, EventArgs e)
        {
            m_panEdit.Visible = true;
            m_lvw1.Visible = false;

            if (m_propItem == null)
                return;

            // Standard ids are shown by enum name in the combo box; other ids appear only as a
            // number in m_lblId.
            if (m_ynStandardProp)
            {
                String str = ((EXIF_IDS)m_propItem.Id).ToString();
                m_cbxPropList.SelectedText = str;
                m_cbxPropList.Visible = true;
                m_lblId.Visible = false;
            }
            else
            {
                m_lblId.Text = m_propItem.Id.ToString();
                m_cbxPropList.Visible = false;
                m_lblId.Visible = true;
            }
            PropValueRefresh();
        }
        /// <summary>
        /// Fills the type label and the value box from m_propItem, which must not be null here. STR
        /// is forced to a count of 1 so strings never show a bracketed length; U32 with Len 8 shows
        /// "U32[ 2 ]".
        /// </summary>
        private void PropValueRefresh()
        {
            String strVal = "";
            String strType = "Unknown";

            strVal = Globals.g_clsExif.PropValueGet_str(m_propItem);
            strType = Enum.GetName(typeof(EXIFTypes), m_propItem.Type);
            Int32 lenArr = m_propItem.Len;
            switch ((EXIFTypes)m_propItem.Type)
            {
                case EXIFTypes.STR:
                    lenArr = 1;                 /* Don't scale length for string types */
                    break;
                case EXIFTypes.U16:
                case EXIFTypes.S16:
                    lenArr /= 2;
                    break;
                case EXIFTypes.U32:
                case EXIFTypes.S32:
                    lenArr /= 4;
                    break;
                case EXIFTypes.URational:
                case EXIFTypes.SRational:
                    lenArr /= 8;
                    break;
            }

            if (lenArr < 2)
                m_lblValueType.Text = strType;
            else
                m_lblValueType.Text = strType + "[ " + lenArr.ToString() + " ]";

            m_tbxPropValue.Text = strVal;
        }
        /// <summary>
        /// Lists every EXIF_IDS name except UnknownCode, each item carrying its numeric id; Sorted
        /// then orders them by the displayed name.
        /// </summary>
        private void PropComboxPopulate()
        {
            int index;
            foreach (Int32 item in Enum.GetValues(typeof(EXIF_IDS)))    /* Get the integer value of the constant */
            {
                string name = Enum.GetName(typeof(EXIF_IDS), item);   /* Get the string */
                if (name != "UnknownCode")      /* Exclude this special association */
                {
                    StrAndIntClass z_obj = new StrAndIntClass(name, item);
                    index = m_cbxPropList.Items.Add(z_obj);
                }
            }
            m_cbxPropList.Sorted = true;
        }
        private void m_lvw1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            m_compLvwItms.SortByColumn(e.Column);
            m_lvw1.Sort();

            // The marker appended here is what SortIndex_Remove_Event removes later by cutting two
            // characters.
            m_lvw1.Columns[e.Column].Text += m_compLvwItms.SortingFlag_str;
        }
        /// <summary>
        /// Keeps up to eight recent values, newest first, and skips text already present. Trace:
        /// items [A,B] and new value C; count 2 &lt; 8 adds a placeholder giving [A,B,New],
        /// shifting gives [A,A,B], then the top becomes C: [C,A,B]. At eight items the last text
        /// drops off.
        /// </summary>
        private void HistoryMenuManage()
        {
            Int32 i;

            /* Don't add another if likely already in list */
            foreach (ToolStripItem itm in cmnuDate.Items)
            {
                if (itm.Text == m_tbxPropValue.Text)
                    return;
            }

            if (cmnuDate.Items.Count < 8)
            {
                ToolStripItem tItem = new ToolStripMenuItem("New item");
                cmnuDate.Items.Add(tItem);
            }

            i = cmnuDate.Items.Count - 1;
            for (; i > 0; i--)
            {
                cmnuDate.Items[i].Text = cmnuDate.Items[i - 1].Text;
            }
            cmnuDate.Items[i].Text = m_tbxPropValue.Text;
        }
        private void cmnuDateM1_Click(object sender, EventArgs e)
        {
            m_tbxPropValue.Text = "1997:11:05 12:00:00";
        }
        private void m_btnDate_Click(object sender, EventArgs e)
        {
            // The text box and the picker share a spot; m_datim_ValueChanged swaps them back.
            m_tbxPropValue.Visible = false;

            m_datim.Visible = true;
        }
        private void m_btnViewList_Click_1(object sender, EventArgs e)
        {
            PropertyListRefresh();
            m_lvw1.Visible = true;
        }
        /// <summary>
        /// Loads the chosen tag from the bitmap, or builds it from the first item with that id, its
        /// type from g_clsExif and a single zero byte as value.
        /// </summary>
        private void m_cbxPropList_SelectedIndexChanged(object sender, EventArgs e)
        {
            EXIFTypes typ;
            Byte[] byArr = new Byte[1];
            m_ynStandardProp = true;

            StrAndIntClass sai = (StrAndIntClass)m_cbxPropList.SelectedItem;
            try
            {
                m_propItem = m_bmap.GetPropertyItem(sai.m_s32Val);
            }
            catch
            {
                PropertyItem[] pitems = m_bmap.PropertyItems;
                if (pitems.Length < 1)
                {
                    m_lblStatusMsg.Text = "This bitmap has no property items to build from";
                    return;
                }
                m_propItem = pitems[0];               /* For access to constructor */
                typ = Globals.g_clsExif.TypeOfCode_typ((EXIF_IDS)sai.m_s32Val);
                m_propItem.Id = sai.m_s32Val;
                m_propItem.Type = (short)typ;
                m_propItem.Len = 1;
                m_propItem.Value = byArr;
            }
            PropValueRefresh();
        }
        private void cmnuPropsDelete_Click(object sender, EventArgs e)
        {
            // Relies on a selected row; the context menu is disabled unless exactly one is
            // selected. The list is rebuilt only when removal succeeds.
            Int32 id = (Int32)m_lvw1.SelectedItems[0].Tag;
            try
            {
                m_bmap.RemovePropertyItem(id);
                cmnuPropsSave.Enabled = true;
            }
            catch (Exception exc)
            {
                m_lblStatusMsg.Text = "Property delete failed - " + exc.Message;
                return;
            }

            m_lblStatusMsg.Text = "OK";
            PropertyListRefresh();
        }
        /// <summary>
        /// Writes the fixed text into the Manufacturer tag: 23 ASCII characters plus the zero give
        /// Len 24. When the tag is missing, the first item is renamed and retyped to serve as it.
        /// </summary>
        private void m_btnScannedFromPic_Click(object sender, EventArgs e)
        {
            EXIFTypes typ;
            Byte[] byArr = null;
            PropertyItem[] pitems;
            String str = "Scanned in from picture";

            m_ynStandardProp = true;
            try
            {
                m_propItem = m_bmap.GetPropertyItem((int)EXIF_IDS.Manufacturer);
            }
            catch
            {
                pitems = m_bmap.PropertyItems;
                if (pitems.Length < 1)
                {
                    m_lblStatusMsg.Text = "Bitmap has no properties to build from";
                    return;
                }

                m_propItem = pitems[0];
                m_propItem.Id = (int)EXIF_IDS.Manufacturer;
                typ = Globals.g_clsExif.TypeOfCode_typ(EXIF_IDS.Manufacturer);
                m_propItem.Type = (short)typ;
            }

            Int32 s32Siz;
            ASCIIEncoding asciiEncoding = new ASCIIEncoding();
            s32Siz = str.Length + 1;
            byArr = new byte[s32Siz];
            asciiEncoding.GetBytes(str, 0, str.Length, byArr, 0);
            byArr[str.Length] = 0;

            m_propItem.Len = s32Siz;
            m_propItem.Value = byArr;

            m_bmap.SetPropertyItem(m_propItem);
            cmnuPropsSave.Enabled = true;

            PropertyListRefresh();
            m_lblStatusMsg.Text = "OK";

        }
        private void cmnuPropsSave_Click(object sender, EventArgs e)
        {
            // Returns OK to the caller, whose bitmap already holds the changes.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void m_lvw1_DoubleClick(object sender, EventArgs e)
        {
            // Double-click acts like Modify on the item loaded by m_lvw1_SelectedIndexChanged.
            cmnuPropsModify_Click(null, null);
        }
    }

    /// <summary>
    /// Pairs a display name with an integer id; ToString supplies the combo box text, and m_s32Val
    /// is the id read back on selection.
    /// </summary>
    public class StrAndIntClass
    {
        public String m_strVal;
        public Int32 m_s32Val;

        public StrAndIntClass(String strVal, Int32 s32Val)
        {
            m_strVal = strVal;
            m_s32Val = s32Val;
        }
        public override string ToString()
        {
            return m_strVal;
        }
    }
}
