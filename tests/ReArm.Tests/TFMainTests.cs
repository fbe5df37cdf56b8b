using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mivenix.DatabaseUnit;
using Mivenix.GlobalUnit;
using Mivenix.Support.Controls;
using Xunit;

namespace Mivenix.ReArm.Tests
{
	public class TFMainTests
	{
		[Fact]
		public void StartListsTheInstallationsAndReadsTheSettings()
		{
			string sConnectionString = TTestHelper.NewWorkFolder("");
			File.WriteAllText("server.ini", "[Installation_1]\r\nConnectionString=" + sConnectionString +
				"\r\n[Options]\r\nConnectionString=skipped\r\n[Installation_2]\r\nConnectionString=second\r\n");
			File.WriteAllText("MivenixUtilities.ini", "[Settings]\r\nConnectionTimeout=7\r\nCommandTimeout=9\r\n");
			TTestHelper.ReloadSettings();
			TFMain Form = TTestHelper.NewForm();
			try
			{
				Assert.True(Form.Visible);
				Assert.Equal("Mivenix Utilities", Form.Text);
				Assert.Equal(new[] {sConnectionString, "second"}, Form.cbConnection.Strings.Cast<string>());
				Assert.Equal(0, Form.cbConnection.ItemIndex);
				Assert.Equal("Disconnected", Form.StatusBar.Items[0].Text);
				Assert.False(Form.btnStart.Enabled);
				Assert.False(Form.Disconnect1.Enabled);
				Assert.Equal(7, Form.ADOConnection.ConnectionTimeout);
				Assert.Equal(9, Form.ADOConnection.CommandTimeout);
			}
			finally { Form.Dispose(); }
		}

		[Fact]
		public void ConnectOpensTheDatabaseOrShowsWhyNot()
		{
			TTestHelper.NewWorkFolder("");
			TFMain Form = TTestHelper.NewConnectedForm();
			try
			{
				Assert.Equal("Connected: main", Form.StatusBar.Items[0].Text);
				Assert.True(UnitDatabaseUnit.Connection.Connected);
				Assert.True(Form.btnStart.Enabled);
				Assert.True(Form.Disconnect1.Enabled);

				string sMessage = null;
				Action<Form> Close = MessageBox => { sMessage = TTestHelper.MessageText(MessageBox); MessageBox.Close(); };
				TTestHelper.Answer(Close, Close);
				Form.cbConnection.Text = "Provider=Mono.Data.Sqlite;Data Source=/no/such/folder/mivenix.db";
				Form.btnConnection.PerformClick();
				Assert.False(string.IsNullOrEmpty(sMessage));
				Assert.Equal("Disconnected", Form.StatusBar.Items[0].Text);
				Form.cbConnection.Text = "Provider=SQLOLEDB;Data Source=localhost";
				Form.btnConnection.PerformClick();
				Assert.DoesNotContain("Data Provider", sMessage);
			}
			finally { Form.Dispose(); }
		}

		[Fact]
		public void DisconnectFromTheSplitButtonsDropDown()
		{
			TTestHelper.NewWorkFolder("");
			TFMain Form = TTestHelper.NewConnectedForm();
			try
			{
				typeof(TButton).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(Form.btnConnection, new object[] {new MouseEventArgs(MouseButtons.Left, 1, Form.btnConnection.Width - 4, 4, 0)});
				Assert.True(Form.pmConnection.Visible);
				Form.Disconnect1.PerformClick();
				TTestHelper.Pump();
				Assert.Equal("Disconnected", Form.StatusBar.Items[0].Text);
				Assert.False(Form.btnStart.Enabled);
			}
			finally { Form.Dispose(); }
		}

		[Fact]
		public void ClosingTheWindowClosesTheUnitsConnection()
		{
			TTestHelper.NewWorkFolder("");
			TFMain Form = TTestHelper.NewConnectedForm();
			Form.Close();
			Assert.True(Form.IsDisposed);
			Assert.False(UnitDatabaseUnit.Connection.Connected);
		}

		[Fact]
		public void SavedSettingsAreReadAtTheNextStart()
		{
			TTestHelper.NewWorkFolder("");
			TGlobal.nConnectionTimeout = 21;
			TGlobal.nCommandTimeout = 42;
			TGlobal.bShowInstructions = false;
			TGlobal.Save();
			TTestHelper.ReloadSettings();
			Assert.Equal(21, TGlobal.nConnectionTimeout);
			Assert.Equal(42, TGlobal.nCommandTimeout);
			Assert.False(TGlobal.bShowInstructions);
		}
	}
}
