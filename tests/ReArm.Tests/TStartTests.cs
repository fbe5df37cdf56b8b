using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Mivenix.MivenixInstallationUnit;
using Xunit;

namespace Mivenix.ReArm.Tests
{
	public class TStartTests
	{
		private const string OldId = "6f1c2a3e-7d41-4b8a-9c55-2e0d8b7a1f30";
		private const string NewId = "0b7e4a52-93c1-4f6d-8a2e-5d1f3c9b7e64";

		// A licence service on 127.0.0.1 that refuses the one request it gets, and the installation that points at it.
		private static TcpListener NewRefusingPortal(out Task<string> p_RequestLine)
		{
			var Listener = new TcpListener(IPAddress.Loopback, 0);
			Listener.Start();
			TTestHelper.NewWorkFolder(
				"INSERT INTO InstallationID (iid_installationId, iid_name, iid_portalUrl) VALUES ('" + OldId + "', 'North', 'http://127.0.0.1:" +
				((IPEndPoint)Listener.LocalEndpoint).Port + "/licence');" +
				"INSERT INTO Product (pro_tag, pro_activated) VALUES ('c1d2e3f4-a5b6-4c7d-8e9f-0a1b2c3d4e5f', 1);" +
				"INSERT INTO SyncQueue (syq_type, syq_operation, syq_data) VALUES ('Shipment', 'Insert', '{}');");
			p_RequestLine = Task.Run(() =>
			{
				TcpClient Client = Listener.AcceptTcpClient();
				try
				{
					var Reader = new StreamReader(Client.GetStream());
					string sRequestLine = Reader.ReadLine();
					while (Reader.ReadLine() != "") { }
					var Writer = new StreamWriter(Client.GetStream());
					Writer.Write("HTTP/1.1 403 Forbidden\r\nContent-Type: text/plain\r\nContent-Length: 22\r\nConnection: close\r\n\r\nRegistered elsewhere.\n");
					Writer.Flush();
					return sRequestLine;
				}
				finally { Client.Close(); }
			});
			return Listener;
		}

		[Fact]
		public void StartSavesTheNewIdQueuesItAndStopsAtTheRefusedLicence()
		{
			TcpListener Listener = NewRefusingPortal(out Task<string> RequestLine);
			TFMain Form = TTestHelper.NewConnectedForm();
			try
			{
				string sMessage = null;
				TTestHelper.Answer(Dialog => TTestHelper.Submit(Dialog, "{\"InstallationId\": \"" + NewId + "\"}", "OK"),
					MessageBox => { sMessage = TTestHelper.MessageText(MessageBox); MessageBox.Close(); });
				Form.btnStart.PerformClick();

				Assert.Contains("The provided product key is already in use.", sMessage);
				Assert.Contains("Error details: \r\n\"Registered elsewhere.\"", sMessage);
				Assert.Contains("/licence?applicationId=" + NewId + " ", RequestLine.Result);
				Assert.Equal(NewId, TTestHelper.Read("SELECT iid_installationId AS value FROM InstallationID"));
				Assert.Equal(NewId, TInstallationOptions.sInstallationId);
				Assert.Equal("1 Installation", TTestHelper.Read("SELECT count(*) || ' ' || max(syq_type) AS value FROM SyncQueue"));
				Assert.Equal("Canceled due to invalid JSON", Form.StatusBar.Items[1].Text);
			}
			finally { Form.Dispose(); Listener.Stop(); }
		}

		[Fact]
		public void StartKeepsTheOldIdWhenTheDataIsNotAnIdOrTheDialogIsCanceled()
		{
			TcpListener Listener = NewRefusingPortal(out Task<string> RequestLine);
			TFMain Form = TTestHelper.NewConnectedForm();
			try
			{
				foreach (var Answer in new System.Action<Form>[] {
					Dialog => TTestHelper.Submit(Dialog, "not JSON", "OK"),
					Dialog => TTestHelper.Submit(Dialog, "{\"InstallationId\": \"North\"}", "OK"),
					Dialog => TTestHelper.Submit(Dialog, "{\"InstallationId\": \"" + NewId + "\"}", "Cancel")})
				{
					string sMessage = null;
					Timer Answers = TTestHelper.Answer(Answer, MessageBox => { sMessage = TTestHelper.MessageText(MessageBox); MessageBox.Close(); });
					try { Form.btnStart.PerformClick(); }
					finally { Answers.Dispose(); }
					Assert.Null(sMessage);
					Assert.Equal("Canceled due to invalid JSON", Form.StatusBar.Items[1].Text);
					Assert.Equal(OldId, TTestHelper.Read("SELECT iid_installationId AS value FROM InstallationID"));
					Assert.Equal("0", TTestHelper.Read("SELECT count(*) AS value FROM SyncQueue"));
					Assert.False(RequestLine.IsCompleted);
				}
			}
			finally { Form.Dispose(); Listener.Stop(); }
		}
	}
}
