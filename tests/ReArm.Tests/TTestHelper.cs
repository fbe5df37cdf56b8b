using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mivenix.DatabaseUnit;
using Mivenix.GlobalUnit;
using Mivenix.Support;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mivenix.ReArm.Tests
{
	public static class TTestHelper
	{
		// A new temporary working folder: a SQLite database made from Mivenix.sql and p_sSeedSql, and a server.ini naming it.
		public static string NewWorkFolder(string p_sSeedSql)
		{
			string sFolder = Path.Combine(Path.GetTempPath(), "ReArm-" + Guid.NewGuid());
			string sSchema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mivenix.sql"));
			Directory.CreateDirectory(sFolder);
			Directory.SetCurrentDirectory(sFolder);
			string sConnectionString = "Provider=Mono.Data.Sqlite;Data Source=" + Path.Combine(sFolder, "mivenix.db");
			var Connection = new TADOConnection {ConnectionString = sConnectionString};
			try
			{
				Connection.Open();
				new TADOCommand {Connection = Connection, CommandText = sSchema + p_sSeedSql}.Execute();
			}
			finally { Connection.Close(); }
			File.WriteAllText("server.ini", "[Installation_1]\r\nConnectionString=" + sConnectionString + "\r\n");
			return sConnectionString;
		}

		// What the next start reads: TGlobal's static constructor again.
		public static void ReloadSettings() => typeof(TGlobal).TypeInitializer.Invoke(null, null);

		public static TFMain NewForm()
		{
			var Form = new TFMain();
			Form.Show();
			Pump();
			return Form;
		}

		public static TFMain NewConnectedForm()
		{
			TFMain Form = NewForm();
			Form.btnConnection.PerformClick();
			Pump();
			return Form;
		}

		public static void Pump()
		{
			Application.DoEvents();
			Application.RaiseIdle(EventArgs.Empty);
		}

		// Answers the modal forms that open next, one answer each, from a WinForms Timer.
		public static Timer Answer(params Action<Form>[] p_Answers)
		{
			int nAnswer = 0;
			Form LastForm = null;
			var Timer = new Timer {Interval = 100};
			Timer.Tick += (Sender, args) =>
			{
				Form Modal = Application.OpenForms.Cast<Form>().FirstOrDefault(Form => Form.Modal && Form != LastForm);
				if (Modal == null)
					return;
				LastForm = Modal;
				if (++nAnswer == p_Answers.Length)
					Timer.Dispose();
				p_Answers[nAnswer - 1](Modal);
			};
			Timer.Start();
			return Timer;
		}

		public static string MessageText(Form p_MessageBox) =>
			(string)p_MessageBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p_MessageBox);

		// Types p_sText into the subscription dialog and presses p_sButton.
		public static void Submit(Form p_Dialog, string p_sText, string p_sButton)
		{
			All(p_Dialog).OfType<TextBox>().Single().Text = p_sText;
			All(p_Dialog).OfType<Button>().Single(Button => Button.Text == p_sButton).PerformClick();
		}

		private static IEnumerable<Control> All(Control p_Parent) => p_Parent.Controls.Cast<Control>().SelectMany(Control => All(Control).Prepend(Control));

		public static string Read(string p_sSql)
		{
			var qry = new TMivenixQuery(null);
			try
			{
				qry.AddSql(p_sSql);
				qry.Open();
				return qry.FieldByName("value").AsString;
			}
			finally { qry.Dispose(); }
		}
	}
}
