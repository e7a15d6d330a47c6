/*
 * Dialog showing one fixed label that asks for the device to be plugged in.
 */
using System.Windows.Forms;

namespace LumaView
{
	public partial class UsbInstallForm : Form
	{
		public UsbInstallForm()
		{
			InitializeComponent();
		}
	}
}
