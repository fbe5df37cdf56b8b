/*
 * Shows a message box above other windows by owning it with a temporary topmost form.
 */
using System.Windows.Forms;

namespace Mivenix.ExtDialogsUnit
{
	public static class UnitExtDialogsUnit
	{
		public static void TopMessageBox(string p_sText, int p_nFlags)
		{
			var Owner = new Form {TopMost = true};
			try
			{
				// The low four bits pick the buttons and the next four the icon: 0x34 gives Yes/No
				// with the exclamation icon.
				MessageBox.Show(Owner, p_sText, Application.ProductName, (MessageBoxButtons)(p_nFlags & 0x0F), (MessageBoxIcon)(p_nFlags & 0xF0));
			}
			finally { Owner.Dispose(); }
		}
	}
}
