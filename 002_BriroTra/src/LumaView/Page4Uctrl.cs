/*
 * Shows device rows in a master grid and, through the dataset's first relation, the register rows
 * of the selected device in a detail grid. When the control is hidden it saves the splitter
 * position and all column widths to one settings string, and when shown it rebinds the grids and
 * restores them. Cells formatted "X2" are parsed from hex on edit, and the context menu writes the
 * dataset to XML.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Globalization;

namespace LumaView
{
   public partial class Page4Uctrl : System.Windows.Forms.UserControl
      {
         public bool m_ynSuspendLayout = true; // assume until all fields are in control

         public Page4Uctrl()
            {
            InitializeComponent();
            } // end Page4Uctrl constructor


         private void Page4Uctrl_VisibleChanged(object sender, EventArgs e)
            {
            string strCols;
            string[] strarray;
            int u32,u32a;
            DataRelation relation;

            // The field starts true and nothing here clears it, so other code must set it false
            // before showing or hiding has any effect.
            if (m_ynSuspendLayout) return; //Prevent execution during construction

            if(this.Visible==false)
               {
               var strbldr = new StringBuilder(100);  //Sufficiently large to avoid reallocation in most cases.

               // Saved format is the splitter distance, then each master width, then each detail
               // width, comma separated; with 11 master and 7 detail columns that is 19 numbers.
               strbldr.Append(m_spltr.SplitterDistance.ToString());
               u32=0;
               while(u32<m_dgvwMaster.Columns.Count)
                  {
                  strbldr.AppendFormat(",{0}", m_dgvwMaster.Columns[u32++].Width);
                  }

               u32=0;
               while(u32<m_dgvwDetail.Columns.Count)
                  {
                  strbldr.AppendFormat(",{0}", m_dgvwDetail.Columns[u32++].Width);
                  }

               LumaView.Properties.Settings.Default.strRegisterDataSpltrCols = strbldr.ToString();
               
               return;
               }

            Program.Log(1240, "Options Page 3 visible");
            
            m_bsrcMaster.DataSource = Globals.dsetList;
            m_bsrcMaster.DataMember = "tblDevices";
            m_dgvwMaster.DataSource = m_bsrcMaster;
            m_dgvwMaster.Refresh();
            
            // Binding the detail source to the master source with the relation name as DataMember
            // shows only the child rows of the current master row.
            m_bsrcDetails.DataSource = m_bsrcMaster;
            relation = Globals.dsetList.Relations[0];
            m_bsrcDetails.DataMember = relation.ToString();
            m_dgvwDetail.DataSource = m_bsrcDetails;
            m_dgvwDetail.Refresh();

            // set splitter positions and column widths from defaults
            strCols = LumaView.Properties.Settings.Default.strRegisterDataSpltrCols;
            // An empty setting means no saved layout, so the designer sizes stay.
            if (strCols.Length < 1) { return; }
            strarray = strCols.Split(',');

            // u32 keeps counting across both loops, so detail widths are read right after the
            // master widths; the string must hold at least that many integers.
            u32 = 0;
            m_spltr.SplitterDistance = int.Parse(strarray[u32++]);

            u32a = 0;
            while(u32a < m_dgvwMaster.Columns.Count)
               {
               m_dgvwMaster.Columns[u32a++].Width = int.Parse(strarray[u32++]);
               }

            u32a = 0;
            while (u32a < m_dgvwDetail.Columns.Count)
               {
               m_dgvwDetail.Columns[u32a++].Width = int.Parse(strarray[u32++]);
               }
            
            }

         private void cmnuPg4Save_Click(object sender, EventArgs e)
            {
            Globals.dsetList.WriteXml(Globals.strDsetPathFilename);
            }

      /**************************************************************************/
      // Hex to Dec parsing
      /**************************************************************************/
            private void m_dgvwDetail_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
            {
                // Only columns styled "X2" take hex input, so typing "1F" stores 31; if TryParse
                // fails, ParsingApplied stays false and the grid does its own parsing.
                if (e.InheritedCellStyle.Format == "X2")
                {
                    var strValue = e.Value.ToString();
                    int s32Value;
                    bool ynDone;

                    ynDone = int.TryParse(strValue, NumberStyles.HexNumber, null, out s32Value);
                    if (ynDone == true)
                    {
                        e.Value = s32Value;
                        e.ParsingApplied = true;
                    }
                }
            } // end method 
      } //end Class
}// end Namespace
