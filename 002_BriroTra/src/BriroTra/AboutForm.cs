using System;
using Microsoft.Win32;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Net;
using System.Net.Sockets;

namespace BriroTra
{
    public partial class AboutForm : Form
    {
        /// <summary>
        /// Stays empty when no IPv4 address is found, and is then what the IP label click copies.
        /// </summary>
        String          m_strIPLink = String.Empty;     //The static IP link of the machine.

        //-----------------------------------------------------------------------------------
        // Custom Functions
        //-----------------------------------------------------------------------------------

        public AboutForm()
        {
            InitializeComponent();
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
            descriptionLabel.Text = string.Format("Lumaview -Series v{0}", Application.ProductVersion);
            lblProcessBitness.Text = "Running in a " + (Environment.Is64BitProcess ? "64" : "32") + " bit process.";

            AssemblyInfoGet();                              // Print the assembly information.
            LabelsCenter();                                 // Center the labels in the panel.
            m_lblHttpInterface.Text = "Http Interface:" + Globals.strHttpPort;

            // A host can have several adapters. Only the first IPv4 address is shown. If there are
            // only IPv6 addresses, the label keeps "No network adapters".
            IPAddress[] ips = Dns.GetHostAddresses(Dns.GetHostName());          // multiple network adapters.
            m_lblIPAddress.Text = "No network adapters";        // none were found.
            foreach (IPAddress ip in ips)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)            // Examine only IPv4 (not IPv6) addresses.
                {
                    m_lblIPAddress.Text = "IP Address = " + ip.ToString();
                    m_strIPLink = ip.ToString() + ":" + Globals.strHttpPort;    //This variable is use to copy the value to the clipboard.
                    break;
                }
            }

            //Print the image with transparency set on white.
            Bitmap bmp = (Bitmap)m_pic1.Image;
            // Changes the picture box's own bitmap in place, so white pixels show the form
            // background.
            bmp.MakeTransparent(System.Drawing.Color.White);
            m_btnOK.Focus();
        }

        private void AboutForm_KeyDown(object sender, KeyEventArgs eventArgs)
        {
            Keys keyCode = eventArgs.KeyCode;         // The key code for the key event.
            Keys keyData = eventArgs.KeyData;         // The key code combined with any modifiers.
            Keys keyModifiers = eventArgs.Modifiers;  // An int representing any modifiers. Use the & operator to determine if a specific modifier was pressed.

            // No modifiers and the escape key
            if ((keyModifiers == 0) && (keyCode == Keys.Escape))
            {
                Close();
            }
        }

        /// <summary>
        /// Labels are centred in m_pan1. For example, panel width 348 and label width 100 gives
        /// Left 124. The OK button and text box use the form's outer Width and Height. The release
        /// text box is shown only when the form is more than 50 px taller than the box's Top. Its
        /// height is then Height minus Top minus 40.
        /// </summary>
        private void LabelsCenter()
        {
            m_lblCompany.Left = (m_pan1.Width - m_lblCompany.Width) / 2;
            m_lblTitle.Left = (m_pan1.Width - m_lblTitle.Width) / 2;
            m_lblVersion.Left = (m_pan1.Width - m_lblVersion.Width) / 2;
            m_btnOK.Left = Width - 150;

            if (Height > m_tbxReleaseInfo.Top + 50)
            {
                m_tbxReleaseInfo.Visible = true;
                m_tbxReleaseInfo.Height = Height - (m_tbxReleaseInfo.Top + 40);
                m_tbxReleaseInfo.Width = Width - 30;
            }
            else
            {
                m_tbxReleaseInfo.Visible = false;
            }
        }

        private void AboutForm_Resize(object sender, EventArgs e)
        {
            // Keeps the panel's right edge 2 px inside the form's width before the labels are
            // re-centred against it.
            m_pan1.Width = Width - (m_pan1.Left + 2);       // Adjust the width of the panel with the form
            LabelsCenter();                                 // Center the labels in the panel.
        }

        // The System Info button event handler
        private void m_btnSysInfo_Click(object sender, EventArgs e)
        {
            RegistryKey rk;
            String strRKName = String.Empty;
            Process sysInfoProcess;

            try
            {
                rk = Registry.LocalMachine;
                // A missing key makes rkSub null. The resulting exception is caught below, and the
                // click then does nothing.
                RegistryKey rkSub = rk.OpenSubKey(@"SOFTWARE\Microsoft\Shared Tools\MSInfo");
                strRKName = (String)rkSub.GetValue("Path");
            }
            catch
            {
                return;
            }

            // If no path name then return
            if (String.IsNullOrEmpty(strRKName))
            {
                return;
            }

            sysInfoProcess = new Process();
            try
            {
                sysInfoProcess.StartInfo.FileName = strRKName;
                sysInfoProcess.StartInfo.Verb = "";
                sysInfoProcess.StartInfo.CreateNoWindow = false;
                sysInfoProcess.Start();
            }
            catch (System.ComponentModel.Win32Exception win32ExceptionInstance)
            {
                // Win32 error 2 is file not found and 5 is access denied. Other codes are not
                // logged.
                if (win32ExceptionInstance.NativeErrorCode == 2)
                {
                    Program.Log(4200, win32ExceptionInstance.Message + ". Check the path.");
                }
                else if (win32ExceptionInstance.NativeErrorCode == 5)
                {
                    Program.Log(4210, win32ExceptionInstance.Message + ". Access Denied.");
                }
            }
        }

        // Get the assembly information
        private void AssemblyInfoGet()
        {
            m_lblVersion.Text = Application.ProductVersion;    // Print the version found in the assemblyInfo.cs file.
            m_lblCompany.Text = Application.CompanyName;        // Print the company name found in the project.
            Assembly assy = Assembly.GetExecutingAssembly();    // Assembly information functions

            // Types are compared exactly, so only these attribute classes match. The trademark
            // text becomes the release information shown in the text box.
            object[] attributes = assy.GetCustomAttributes(false);

            foreach (Object attr in attributes)
            {
                Type attrType = attr.GetType();
                if (attrType == typeof(AssemblyTitleAttribute))
                {
                    AssemblyTitleAttribute titleAttr = (AssemblyTitleAttribute)attr;
                    m_lblTitle.Text = titleAttr.Title;
                }
                else if (attrType == typeof(AssemblyDescriptionAttribute))
                {
                    AssemblyDescriptionAttribute descAttr = (AssemblyDescriptionAttribute)attr;
                }
                else if (attrType == typeof(AssemblyTrademarkAttribute))
                {
                    AssemblyTrademarkAttribute tradeAttr = (AssemblyTrademarkAttribute)attr;
                    m_tbxReleaseInfo.Text = tradeAttr.Trademark;
                }
            }
        }

        //Hyperlink label mouse click event handler
        private void m_lblHttpInterface_Click(object sender, EventArgs e)
        {
            // Always opens the local machine's port, not the IP shown, through the default handler
            // for http links.
            String strLabelLink = "http://localhost:" + Globals.strHttpPort;

            try
            {
                System.Diagnostics.Process.Start(strLabelLink);
            }
            catch (System.ComponentModel.Win32Exception win32ExceptionInstance)
            {
                if (win32ExceptionInstance.NativeErrorCode == 2)
                {
                    Program.Log(4300, win32ExceptionInstance.Message + strLabelLink);
                }
                else
                {
                    Program.Log(4310, "Error on Start.Process " + strLabelLink);
                }
            }
        }

        // On the mouse click, copy the label contents to the clipboard, provided it contains an IPAddress.
        private void m_lblIPAddress_Click(object sender, EventArgs e)
        {
            if (m_strIPLink.Length == 0)
            {
                return;
            }
            Clipboard.Clear();
            Clipboard.SetText(m_strIPLink);
        }  
    }
}
