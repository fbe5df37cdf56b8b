/*
 * Shows a modal dialog where the user pastes subscription JSON, and returns its InstallationId
 * property. The string is computed whether or not the dialog was confirmed, so callers must check
 * p_bCanceled. That flag is true for any result but OK, including closing the window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Mivenix.Support;

namespace Mivenix.NewSubscriptionUnit
{
	public static class UnitNewSubscriptionUnit
	{
		public static string AskForNewSubscriptionData(ref bool p_bCanceled, bool p_bShowInstructions)
		{
			var Form = new TForm {Text = "New subscription", ClientSize = new Size(480, 240), FormBorderStyle = FormBorderStyle.FixedDialog,
				StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false};
			try
			{
				var memData = new TextBox {Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill};
				var pnlButtons = new FlowLayoutPanel {Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft};
				var btnCancel = new Button {Text = "Cancel", DialogResult = DialogResult.Cancel};
				// The RightToLeft flow puts Cancel, added first, at the right edge with OK to its
				// left.
				pnlButtons.Controls.AddRange(new Control[] {btnCancel, new Button {Text = "OK", DialogResult = DialogResult.OK}});
				// Docking lays out later-added controls first, so the Bottom panel and Top label
				// take their edges and the Fill text box gets the rest.
				Form.Controls.AddRange(new Control[] {memData, pnlButtons});
				if (p_bShowInstructions)
					Form.Controls.Add(new Label {Text = "Paste the subscription data (JSON) from the Portal and press OK.", Dock = DockStyle.Top});
				Form.CancelButton = btnCancel;
				p_bCanceled = Form.ShowDialog() != DialogResult.OK;
				return ReadInstallationId(memData.Text);
			}
			finally { Form.Dispose(); }
		}

		private static string ReadInstallationId(string p_sData)
		{
			try
			{
				// DeserializeObject yields a dictionary only for a JSON object. An array, a plain
				// value, or an object without an exact-case InstallationId key returns "";
				// {"InstallationId":"abc"} gives "abc".
				return new JavaScriptSerializer().DeserializeObject(p_sData) is Dictionary<string, object> Data && Data.TryGetValue("InstallationId", out object oId)
					? Convert.ToString(oId) : "";
			}
			catch (ArgumentException)
			{
				// Malformed JSON throws ArgumentException and becomes an empty result.
				return "";
			}
		}
	}
}
