/*
 * Fills an About dialog with the product, company, title, description and version details, the
 * host's first IPv4 address and the HTTP port from settings, then keeps its layout centred as the
 * form is resized. The labels are filled at load before they are laid out, because centring
 * depends on their auto-sized widths. Escape closes the form. Clicking the labels opens the local
 * HTTP page in the default handler or copies the address and port to the clipboard. The System
 * Info button starts the program whose path is stored in the registry.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net.Sockets;
using System.Net;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace LumaView
{
    public partial class AboutForm : Form
    {

        #region Variables
        #endregion
        private string m_strIPLink = String.Empty;

        #region Constructors

        public AboutForm()
        {
            InitializeComponent();
        }
        #endregion

        private void AboutForm_Load(object sender, EventArgs e)
        {
            this.Text = String.Format("{0}  V{1}", Application.ProductName, Application.ProductVersion);
            // AssemblyInfoGet must run before LabelsCenter, since the labels auto-size to their
            // new text and centring reads those widths.
            AssemblyInfoGet();
            LabelsCenter();

            m_lblHttpInterface.Text = "Http Interface:" + LumaView.Properties.Settings.Default.strHttpPort;

            #region IPAddress
            // Only the first InterNetwork (IPv4) address is used and IPv6 entries are skipped;
            // with none, the label keeps "No network adapters".
            System.Net.IPAddress[] addresses = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());
            m_lblIPAddress.Text = "No network adapters";
            foreach (System.Net.IPAddress ipA in addresses)
            {
                if (ipA.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    m_lblIPAddress.Text = "IP Address = " + ipA.ToString();
                    m_strIPLink = ipA.ToString() + ":" + LumaView.Properties.Settings.Default.strHttpPort;
                    break;
                }
            }
            #endregion IPAddress

            Bitmap bitmap;
            bitmap = (Bitmap)m_pic1.Image;
            // MakeTransparent alters the displayed bitmap itself, turning its white pixels
            // transparent.
            bitmap.MakeTransparent(Color.White);

            m_btnOK.Focus();
        }

        private void AboutForm_KeyDown(object sender, KeyEventArgs eventArgs)
        {
            Keys keyCode = eventArgs.KeyCode;
            Keys keyData = eventArgs.KeyData;
            Keys keyModifiers = eventArgs.Modifiers;

            // Any held modifier, e.g. Shift+Escape, makes the key ignored; KeyPreview on the form
            // lets it see keys before the focused control does.
            if (keyModifiers != Keys.None) return;

            switch (keyCode)
            {
                case Keys.Escape:
                    Close();
                    break;
            }
        }
        private void LabelsCenter()
        {
            // Centres each label in the panel, e.g. panel width 348 and label width 34 give Left =
            // 157.
            m_lblCompany.Left = (m_pan1.Width - m_lblCompany.Width) / 2;
            m_lblTitle.Left = (m_pan1.Width - m_lblTitle.Width) / 2;
            m_lblVersion.Left = (m_pan1.Width - m_lblVersion.Width) / 2;

            m_btnOK.Left = this.Width - 100;

            // The release text box is shown only if the form is taller than its top plus 50, e.g.
            // top 182 and height 300 give a box 300 - 222 = 78 high.
            if (this.Height > m_tbxReleaseInfo.Top + 50)
            {
                m_tbxReleaseInfo.Visible = true;
                m_tbxReleaseInfo.Height = this.Height - (m_tbxReleaseInfo.Top + 40);
                m_tbxReleaseInfo.Width = this.Width - 30;
            }
            else m_tbxReleaseInfo.Visible = false;

        }



        private void AboutForm_Resize(object sender, EventArgs e)
        {
            // The panel is stretched to the form's width first, so that LabelsCenter centres
            // against the new width.
            m_pan1.Width = this.Width - (m_pan1.Left + 2);
            LabelsCenter();
        }

        private void m_btnSysInfo_Click(object sender, EventArgs e)
        {
            string path = String.Empty;
            try
            {
                // If the MSInfo key or value cannot be read, the exception is caught and the
                // method returns without starting anything.
                RegistryKey localMachine = Registry.LocalMachine;
                RegistryKey key1 = localMachine.OpenSubKey("SOFTWARE\\Microsoft\\Shared Tools\\MSInfo");
                path = (string)key1.GetValue("Path");
            }
            catch
            {
                return;
            }
            if (path == "")
            {
                return;
            }

            Process p = new Process();

            try
            {
                p.StartInfo.FileName = path;
                p.StartInfo.Verb = String.Empty;
                p.StartInfo.CreateNoWindow = false;

                p.Start();

            }
            catch (Win32Exception win32Exception)
            {
                // Native error 2 (file not found) and 5 (access denied) are logged with separate
                // codes; other Win32 errors return without logging.
                if (win32Exception.NativeErrorCode == 2) Program.Log(4200, win32Exception.Message + ". Check the path.");
                else if (win32Exception.NativeErrorCode == 5) Program.Log(4210, win32Exception.Message + ". Access Denied.");
                return;
            }
        }

        private void AssemblyInfoGet()
        {
            // Version and company come from Application. Title, description and trademark come
            // from the executing assembly's attributes, and any attribute that is absent leaves
            // the designer text in place.
            m_lblVersion.Text = Application.ProductVersion;
            m_lblCompany.Text = Application.CompanyName;

            Assembly assembly = Assembly.GetExecutingAssembly();
            object[] attributes = assembly.GetCustomAttributes(false);
            Type objectType;

            foreach (object attribute in attributes)
            {
                objectType = attribute.GetType();

                if (objectType == typeof(AssemblyTitleAttribute))
                {
                    AssemblyTitleAttribute titleInfo =
                        (AssemblyTitleAttribute)attribute;

                    m_lblTitle.Text = titleInfo.Title;
                }
                else
                    if (objectType == typeof(AssemblyDescriptionAttribute))
                    {
                        AssemblyDescriptionAttribute descInfo =
                            (AssemblyDescriptionAttribute)attribute;
                        m_lblDescription.Text = descInfo.Description;

                    }
                    else
                        if (objectType == typeof(AssemblyTrademarkAttribute))
                        {
                            AssemblyTrademarkAttribute releaseInfo =
                                (AssemblyTrademarkAttribute)attribute;
                            // The trademark attribute text is what appears in the release
                            // information box.
                            m_tbxReleaseInfo.Text = releaseInfo.Trademark;

                        }
            }
        }

        private void m_lblHttpInterface_Click(object sender, EventArgs e)
        {
            // Opens the local page through the shell's default handler, using the port from
            // Globals rather than the settings value shown in the label.
            string strHttpLink = "http://localhost:" + Globals.strHttpPort;

            try
            {
                System.Diagnostics.Process.Start(strHttpLink);
            }

            catch (Win32Exception win32Exception)
            {
                if (win32Exception.NativeErrorCode == 2) Program.Log(4300, win32Exception.Message + strHttpLink);
                else Program.Log(4310, "Error on Start.Process " + strHttpLink);
            }

        }

        private void m_lblIPAddress_Click(object sender, EventArgs e)
        {
            // The clipboard is cleared first, so it then holds only the address and port text.
            Clipboard.Clear();
            Clipboard.SetText(m_strIPLink);

        }




    }
}
