/*
 * Shows and edits the EXIF-style property items of one Bitmap in a WinForms window. The list view
 * is rebuilt from the bitmap's PropertyItems, and each row's Tag holds the item id. Selecting a
 * row, picking from the combo box, or using Add loads the shared m_propItem. The edit panel then
 * encodes the typed text into raw bytes, and Apply writes them back with SetPropertyItem. Delete,
 * Apply and the scanned-from-picture button enable the Save menu item. Save only closes the form
 * with DialogResult.OK, so the caller decides what to do with the changed bitmap.
 */
namespace LumaView
{
    using System;
    using System.Windows.Forms;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;

    public partial class PropertiesForm : Form
    {
        /// <summary>
        /// Orders the list view rows and keeps track of the column currently sorted.
        /// </summary>
        ListViewItemComparer m_compLvwItms;
        /// <summary>
        /// Static, so every open PropertiesForm reads and replaces the same item. It holds the
        /// property being shown or edited and stays null when the bitmap has no items at all.
        /// </summary>
        static PropertyItem m_propItem;
        /// <summary>
        /// True when the current item id is a member of EXIF_IDS. Modify uses it to choose between
        /// the name combo box and the raw numeric id label.
        /// </summary>
        bool m_ynStandardProp;
        Bitmap m_bmap;

        #region Initialization
        public PropertiesForm( Bitmap bmapView )
        {
            InitializeComponent();
            m_bmap = bmapView;
            m_compLvwItms = new ListViewItemComparer();
            m_compLvwItms.SortIndex_Remove +=new EventHandler(SortIndex_Remove_Event);
            m_lvw1.ListViewItemSorter = m_compLvwItms;

            // GetPropertyItem throws when the tag is missing. The catch then borrows the bitmap's
            // first item instead, because a PropertyItem cannot be built with a public
            // constructor.
            try { m_propItem = m_bmap.GetPropertyItem( 270 ); }
            catch
            {
                PropertyItem[] rProp = m_bmap.PropertyItems;
                if( rProp.Length < 1 ) 
                {
                    // m_propItem stays null here, and Apply checks for that before encoding
                    // anything.
                    m_lblStatusMsg.Text = "This bitmap has no property items to build from";
                    m_propItem = null;
                    return;
                }
                
                m_propItem = rProp[0];
            }
        }
        #endregion
        #region PropertiesForm

        private void PropertiesForm_Load( object sender, EventArgs e )
        {
            // The setting holds seven comma-separated integers: left, top, width, height and the
            // three column widths, for example "100,50,800,400,150,150,450". Each one is parsed by
            // position.
            string strParams = Properties.Settings.Default.strPropXYWHCW;
            if( strParams != null )
            {
                // Set XYWH and columns from settings
                string[] rstrParams = strParams.Split( ',' );
                this.Left = Convert.ToInt32( rstrParams[0] );
                this.Top = Convert.ToInt32( rstrParams[1] );
                this.Width = Convert.ToInt32( rstrParams[2] );
                this.Height = Convert.ToInt32( rstrParams[3] );
                m_lvw1.Columns[0].Width = Convert.ToInt32( rstrParams[4] );
                m_lvw1.Columns[1].Width = Convert.ToInt32( rstrParams[5] );
                m_lvw1.Columns[2].Width = Convert.ToInt32( rstrParams[6] );
            }
            // The list is filled before the combo box, so the window opens on the property list.
            PropertyListRefresh();
            PropComboxPopulate();
        }
        private void PropertiesForm_FormClosed( object sender, FormClosedEventArgs e )
        {
            // Bounds are recorded only in the Normal state, so a minimized or maximized size never
            // replaces the stored layout. The string is assigned to the setting and not saved
            // here.
            if( WindowState == FormWindowState.Normal )
            {
                string strParam = String.Format( "{0},{1},{2},{3},{4},{5},{6}",
                    Left, Top, Width, Height,
                    m_lvw1.Columns[0].Width, m_lvw1.Columns[1].Width, m_lvw1.Columns[2].Width );
                Properties.Settings.Default.strPropXYWHCW = strParam;
            }
        }
        #endregion

        private void m_datim_ValueChanged( object sender, EventArgs e )
        {
            // Uses the EXIF colon-separated timestamp layout, so a chosen date becomes text such
            // as 2005:03:07 14:05:09. The picker then hides and the text box returns to the same
            // spot.
            m_tbxPropValue.Text = m_datim.Value.ToString( "yyyy:MM:dd HH:mm:ss" );
            m_datim.Visible = false;
            m_tbxPropValue.Visible = true;
        }

        private void m_btnApply_Click( object sender, EventArgs e )
        {
            byte[] abRaw = null;
            int u32PercivalLen = 0;
            int s32integer = 0;
            string strValTxtBox = m_tbxPropValue.Text;

            if( m_propItem == null )
            {
                m_lblStatusMsg.Text = "This bitmap has no property items to build from";
                return;
            }
            // Encodes the text box according to the type of the item being edited. The Value/Len
            // pair is set afterwards only if a case produced bytes.
            switch( m_propItem.Type )
            {
                case (int)EXIFTypes.STR:
                    System.Text.ASCIIEncoding encodeA = new System.Text.ASCIIEncoding();
                    // Holds one byte per character plus a terminating zero, so "abc" gives a Len
                    // of 4. ASCIIEncoding turns characters outside ASCII into '?'.
                    u32PercivalLen = strValTxtBox.Length + 1;
                    abRaw = new byte[u32PercivalLen];
                    encodeA.GetBytes( strValTxtBox, 0, strValTxtBox.Length, abRaw, 0 );
                    abRaw[strValTxtBox.Length] = (byte)'\0';
                    break;

                case (int)EXIFTypes.U16:
                case (int)EXIFTypes.S16:
                    u32PercivalLen = 2;
                    abRaw = new byte[u32PercivalLen];
                    // Text that does not parse becomes 0.
                    if( !int.TryParse( strValTxtBox, out s32integer ) ) s32integer = 0;
                    // Written low byte first, so 300 (0x012C) is stored as 0x2C then 0x01. Only
                    // the low 16 bits are kept, so 70000 is stored as 0x70, 0x11, and -1 as 0xFF,
                    // 0xFF.
                    abRaw[0] = (byte)(((s32integer >> 0) & 0x00ff));
                    abRaw[1] = (byte)(((s32integer >> 8) & 0x00ff));
                    break;

                case (int)EXIFTypes.U32:
                case (int)EXIFTypes.S32:
                    u32PercivalLen = 4;
                    abRaw = new byte[u32PercivalLen];
                    if( !int.TryParse( strValTxtBox, out s32integer ) ) s32integer = 0;
                    // The same little-endian layout over four bytes, so 300 becomes 0x2C, 0x01,
                    // 0x00, 0x00.
                    abRaw[0] = (byte)(((s32integer >> 0) & 0x00ff));
                    abRaw[1] = (byte)(((s32integer >> 8) & 0x00ff));
                    abRaw[2] = (byte)(((s32integer >> 16) & 0x00ff));
                    abRaw[3] = (byte)(((s32integer >> 24) & 0x00ff));
                    break;

                case (int)EXIFTypes.URational:
                case (int)EXIFTypes.SRational:
                    m_lblStatusMsg.Text = "Rationals not implemented";
                    return;

                default:
                    m_lblStatusMsg.Text = "Type not implemented";
                    return;
            }
            // m_propItem itself is not part of the bitmap until SetPropertyItem is called below.
            m_propItem.Value = abRaw;
            m_propItem.Len = u32PercivalLen;
            m_bmap.SetPropertyItem( m_propItem );
            cmnuPropsSave.Enabled = (m_bmap != null);
            // Adds the applied text to the top of the history menu.
            HistoryMenuManage();
            m_lblStatusMsg.Text = "OK";
        }

        private void m_btnViewList_Click( object sender, EventArgs e )
        {
            PropertyListRefresh();
            m_panEdit.Visible = false;
            m_lvw1.Visible = true;
        }

        private void m_lvw1_SelectedIndexChanged( object sender, EventArgs e )
        {
            // The context menu is enabled only while exactly one row is selected. This is what
            // lets Delete and Modify read SelectedItems[0] and m_propItem.
            if( m_lvw1.SelectedItems.Count == 1 )
            {
                cmnuProperties.Enabled = true;
                // Tag holds the PropertyItem.Id that PropertyListRefresh stored for the row.
                int i32EnumInt = (int)m_lvw1.SelectedItems[0].Tag;
                m_ynStandardProp = Enum.IsDefined( typeof( EXIF_IDS ),i32EnumInt );
                m_propItem = m_bmap.GetPropertyItem( i32EnumInt );
            }
            else
            {
                cmnuProperties.Enabled = false;
            }
        }

        private void PropertyListRefresh()
        {
            if( m_bmap.Tag != null ) this.Text = "Properties of " + m_bmap.Tag.ToString();
            m_lvw1.Items.Clear();
            // The comparer is reset before the rows are re-added.
            m_compLvwItms.SortByColumn( -1 );

            PropertyItem[] rPropItm = m_bmap.PropertyItems;
            ListViewItem lvwItm;

            foreach( PropertyItem thisItem in rPropItm )
            {
                string strPropName = thisItem.Id.ToString();
                DataRow[] rdrows;
                ExifDataSet.tblExifsRow row = null;
                // Builds a DataTable filter such as "s32Number = 270", which looks up a readable
                // name for the id. The first matching row wins, and with no match the numeric id
                // is shown.
                string strSql = String.Format( "s32Number = {0}", strPropName );

                rdrows = Globals.g_clsExif.m_dsetExif.tblExifs.Select( strSql );
                if( rdrows.Length > 0 )
                {
                    row = (ExifDataSet.tblExifsRow)rdrows[0];
                    strPropName = row.strName;
                }
                else
                {
                    row = null;
                }
                lvwItm = new ListViewItem( strPropName );
                lvwItm.Tag = thisItem.Id;

                string strPercivalType;
                try
                {
                    strPercivalType = ((EXIFTypes)thisItem.Type).ToString();
                    // Turns the byte length into an element count for array display. For example,
                    // a U16 item with Len 6 shows as "U16[ 3 ]". Types not listed keep the raw
                    // byte length.
                    int xxx = (int)thisItem.Len;

                    switch( (EXIFTypes)thisItem.Type )
                    {
                        case EXIFTypes.U16:
                        case EXIFTypes.S16:
                            xxx /= 2;
                            break;

                        case EXIFTypes.U32:
                        case EXIFTypes.S32:
                            xxx /= 4;
                            break;

                        case EXIFTypes.URational:
                        case EXIFTypes.SRational:
                            xxx /= 8;
                            break;
                    }
                    if( xxx > 1 )
                    {
                        strPercivalType += String.Format( "[ {0} ]", xxx.ToString() );
                    }
                }
                catch
                {
                    // If formatting the type fails, the raw numeric type code is shown instead.
                    strPercivalType = thisItem.Type.ToString();
                }
                lvwItm.SubItems.Add( strPercivalType );

                string strPropVal;
                try
                {
                    strPropVal = Globals.g_clsExif.PropValueGet_str( thisItem );
                }
                catch( Exception ex )
                {
                    // A value that cannot be formatted is shown in the row instead of stopping the
                    // refresh.
                    strPropVal = "Exception: " + ex.Message;
                }
                
                lvwItm.SubItems.Add( strPropVal );
                m_lvw1.Items.Add( lvwItm );
            }
        }
        private void SortIndex_Remove_Event( object sender, EventArgs e )
        {
            try
            {
                // Strips the last two characters from the header of the column that is sorted.
                // These are the characters m_lvw1_ColumnClick appends with SortingFlag_str. The
                // empty catch ignores failures such as a header shorter than two characters.
                int ColNumCurrent = m_compLvwItms.ColumnActivelySortingIX;
                if( ColNumCurrent >= 0 )
                {
                    ColumnHeader colhdr = m_lvw1.Columns[ColNumCurrent];
                    colhdr.Text = colhdr.Text.Substring( 0, colhdr.Text.Length - 2 );
                }
            }
            catch { }
        }

        private void cmnuPropsAdd_Click( object sender, EventArgs e )
        {
            EXIFTypes typ;
            byte[] abData_bytes = new byte[1];
            PropertyItem[] propRs;

            m_panEdit.Visible = true;
            m_lvw1.Visible = false;
            // The combo box text is set for display only, and m_propItem is still reconfigured
            // below.
            m_cbxPropList.SelectedText = "ImageDescription";
            m_ynStandardProp = true;

            if( m_propItem == null )
            {
                try
                {
                    m_propItem = m_bmap.GetPropertyItem( 270 );
                }
                catch
                {
                    propRs = m_bmap.PropertyItems;
                    if( propRs.Length < 1 )
                    {
                        return;
                    }
                    m_propItem = propRs[0];
                }
            }

            // The existing item object is recast as an empty ImageDescription entry: its type
            // comes from TypeOfCode_typ, and its value is a single zero byte with Len 1. Nothing
            // changes in the bitmap until Apply.
            m_propItem.Id = (int)EXIF_IDS.ImageDescription;
            typ = Globals.g_clsExif.TypeOfCode_typ( EXIF_IDS.ImageDescription );
            m_propItem.Type = (short)typ;
            m_propItem.Len = 1;
            m_propItem.Value = abData_bytes;
            m_tbxPropValue.Text = "";
            m_tbxPropValue.Focus();
            PropValueRefresh();
        }

        private void cmnuPropsModify_Click( object sender, EventArgs e )
        {
            m_panEdit.Visible = true;
            m_lvw1.Visible = false;
            if( m_propItem == null ) return;

            // Ids defined in EXIF_IDS are shown by name in the combo box. Any other id appears as
            // a plain number in m_lblId.
            if( m_ynStandardProp )
            {
                string strSelItm = ((EXIF_IDS)m_propItem.Id).ToString();
                m_cbxPropList.SelectedText = strSelItm;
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
        private void PropValueRefresh()
        {
            string strPropVal = "";
            string strType = "Unknown";

            strPropVal = Globals.g_clsExif.PropValueGet_str( m_propItem );
            strType = Enum.GetName( typeof( EXIFTypes ), m_propItem.Type );

            // For STR the count is forced to 1, so a string's byte length is never shown as an
            // array size. An S32 item with Len 8 shows as "S32[ 2 ]".
            int cItems = m_propItem.Len;
            switch( (EXIFTypes)m_propItem.Type )
            {
                case EXIFTypes.STR:
                    cItems = 1;
                    break;
                case EXIFTypes.U16:
                case EXIFTypes.S16:
                    cItems /= 2;
                    break;
                case EXIFTypes.U32:
                case EXIFTypes.S32:
                    cItems /= 4;
                    break;
                case EXIFTypes.URational:
                case EXIFTypes.SRational:
                    cItems /= 8;
                    break;
            }
            if( cItems < 2 )
            {
                m_lblValueType.Text = strType;
            }
            else
            {
                m_lblValueType.Text = strType + "[ " + cItems.ToString() + " ]";
            }
            m_tbxPropValue.Text = strPropVal;
        }
        private void PropComboxPopulate()
        {
            string strEnumDesc;
            StrAndIntClass cls;

            foreach( int thisId in Enum.GetValues( typeof( EXIF_IDS ) ) )
            {
                strEnumDesc = Enum.GetName( typeof( EXIF_IDS ), thisId );
                // Every EXIF_IDS value except UnknownCode is added. Setting Sorted afterwards
                // orders the items already added.
                if( strEnumDesc != "UnknownCode" )
                {
                    cls = new StrAndIntClass( strEnumDesc, thisId );
                    m_cbxPropList.Items.Add( cls );
                }
            }
            m_cbxPropList.Sorted = true;
        }

        private void m_lvw1_ColumnClick( object sender, ColumnClickEventArgs e )
        {
            // The new sort column is set before Sort runs. The sort marker is then appended to
            // that column's header, and SortIndex_Remove_Event later takes it off again.
            m_compLvwItms.SortByColumn( e.Column );
            m_lvw1.Sort();
            m_lvw1.Columns[e.Column].Text += m_compLvwItms.SortingFlag_str;
        }

        private void HistoryMenuManage()
        {
            int ii7;
            ToolStripMenuItem newItem;
            // Identical text already in the menu leaves the history unchanged.
            foreach( ToolStripItem menu in cmnuDate.Items )
            {
                if( menu.Text == m_tbxPropValue.Text ) return;
            }
            // The history grows by one entry until it holds eight items.
            if( cmnuDate.Items.Count < 8 )
            {
                newItem = new ToolStripMenuItem( "New item" );
                cmnuDate.Items.Add( newItem );
            }
            // Each caption moves down one slot, so the oldest text falls off the end when the menu
            // is full. The loop ends with ii7 at 0, and the new text becomes the top entry.
            for( ii7 = cmnuDate.Items.Count - 1; ii7 > 0; ii7-- )
            {
                cmnuDate.Items[ii7].Text = cmnuDate.Items[ii7 - 1].Text;
            }
            cmnuDate.Items[ii7].Text = m_tbxPropValue.Text;
        }

        private void cmnuDateM1_Click( object sender, EventArgs e )
        {
            // Only the text box changes. The bitmap is updated when Apply is pressed.
            m_tbxPropValue.Text = "1997:11:05 12:00:00";
        }

        private void m_btnDate_Click( object sender, EventArgs e )
        {
            // The date picker sits on top of the value text box, so only one of the two is visible
            // at a time.
            m_tbxPropValue.Visible = false;
            m_datim.Visible = true;
        }

        private void m_btnViewList_Click_1( object sender, EventArgs e )
        {
            PropertyListRefresh();
            // The list view fills the same panel as the edit controls, so showing it covers them
            // again.
            m_lvw1.Visible = true;
        }

        private void m_cbxPropList_SelectedIndexChanged( object sender, EventArgs e )
        {
            EXIFTypes typ;
            byte[] abData_bytes = new byte[1];

            m_ynStandardProp = true;
            // Loads the chosen tag from the bitmap when it exists. Otherwise the first existing
            // item is recast as that tag, with its expected type and a one-byte zero value, ready
            // for Apply.
            StrAndIntClass cls = (StrAndIntClass)m_cbxPropList.SelectedItem;

            try
            {
                m_propItem = m_bmap.GetPropertyItem( cls.m_s32Val );
            }
            catch
            {
                PropertyItem[] propRs = m_bmap.PropertyItems;
                if( propRs.Length < 1 )
                {
                    m_lblStatusMsg.Text = "Bitmap has no properties to build from";
                    return;
                }
                m_propItem = propRs[0];
                typ = Globals.g_clsExif.TypeOfCode_typ( (EXIF_IDS)cls.m_s32Val );
                m_propItem.Id = cls.m_s32Val;
                m_propItem.Type = (short)typ;
                m_propItem.Len = 1;
                m_propItem.Value = abData_bytes;
            }
            PropValueRefresh();
        }

        private void cmnuPropsDelete_Click( object sender, EventArgs e )
        {
            // Reached through the context menu, which is enabled only when exactly one row is
            // selected.
            int k_s32EnumInt = (int)m_lvw1.SelectedItems[0].Tag;

            try
            {
                // RemovePropertyItem throws when the id is not present. The catch shows the
                // message and skips the refresh.
                m_bmap.RemovePropertyItem( k_s32EnumInt );
                cmnuPropsSave.Enabled = (m_bmap != null);
            }
            catch( Exception ex )
            {
                m_lblStatusMsg.Text = "Property delete failed - " + ex.Message;
                return;
            }
            m_lblStatusMsg.Text = "OK";
            PropertyListRefresh();
        }

        private void m_btnScannedFromPic_Click( object sender, EventArgs e )
        {
            EXIFTypes typ;
            byte[] abRaw = null;
            string strMkr = "Scanned in from picture";
            m_ynStandardProp = true;
            PropertyItem[] propRs;
            try
            {
                // Sets tag 271, the id the fallback pairs with the Manufacturer type, to a fixed
                // text. If the bitmap lacks that tag, its first item is recast as tag 271.
                m_propItem = m_bmap.GetPropertyItem( 271 );
            }
            catch
            {
                propRs = m_bmap.PropertyItems;
                if( propRs.Length < 1 )
                {
                    m_lblStatusMsg.Text = "Bitmap has no properties to build from";
                    return;
                }
                m_propItem = propRs[ 0 ];
                m_propItem.Id = 271;
                typ = Globals.g_clsExif.TypeOfCode_typ( EXIF_IDS.Manufacturer );
                m_propItem.Type = (short)typ;
            }
            int u32PercivalLen;
            System.Text.ASCIIEncoding encodeA = new System.Text.ASCIIEncoding();
            // The 23 characters plus a terminating zero give a Len of 24.
            u32PercivalLen = strMkr.Length + 1;
            abRaw = new byte[u32PercivalLen];
            encodeA.GetBytes( strMkr, 0, strMkr.Length, abRaw, 0 );
            abRaw[strMkr.Length] = (byte)'\0';
            m_propItem.Len = u32PercivalLen;
            m_propItem.Value = abRaw;
            m_bmap.SetPropertyItem( m_propItem );
            cmnuPropsSave.Enabled = (m_bmap != null);
            PropertyListRefresh();
            m_lblStatusMsg.Text = "OK";
        }

        private void cmnuPropsSave_Click( object sender, EventArgs e )
        {
            // Setting DialogResult marks the edit as accepted for the code that opened the form.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void m_lvw1_DoubleClick( object sender, EventArgs e )
        {
            // A double-click opens the same edit view as the Modify menu item, for the row that
            // was just selected.
            cmnuPropsModify_Click( null, null );
        }
    }
}
