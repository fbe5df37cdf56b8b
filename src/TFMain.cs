/*
 * Runs a one-window tool against a SQL Server database chosen in the combo box. It clears the sync
 * queue, asks for a new installation ID, gives fresh GUID tags to rows in many tables, stops and
 * then starts a Windows service, and inserts re-upload rows for shipments that have no upload
 * date. Connection strings are read from server.ini. Both the connect and start handlers open
 * ADOConnection from the combo text and restart the shared database environment with the same
 * string. Every change to bConnected goes through SetConnected, which updates the status bar and,
 * through the action Update handlers, enables or disables Start and Disconnect.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Mivenix.DatabaseUnit;
using Mivenix.DBGlobalsUnit;
using Mivenix.InitExitUnit;
using Mivenix.SyncQueueConfigHandlerUnit;
using Mivenix.SyncCommonUnit;
using Mivenix.Support;
using Mivenix.Support.Controls;
using Mivenix.MivenixInstallation;
using Mivenix.MivenixInstallationUnit;
using Mivenix.NewSubscriptionUnit;
using Mivenix.CommonFuncUnit;
using Mivenix.InstallationVerifierUnit;
using Mivenix.ExtDialogsUnit;
using Mivenix.WinServicesUnit;

namespace Mivenix.ReArm
{
	public partial class TFMain : TForm
	{
		/// <summary>
		/// Called from the constructor after InitializeComponent, so the combo box and status bar
		/// already exist. LoadDefaults runs last, so the status bar starts out showing
		/// "Disconnected".
		/// </summary>
		public virtual void FormCreate(object Sender)
		{
			LoadSettings();
			LoadConnections();
			LoadDefaults();
		}
		
		/// <summary>
		/// Wired to the form's Load event, so the Select All action runs once before the form first
		/// appears.
		/// </summary>
		public virtual void FormShow(object Sender, EventArgs args)
		{
			ActionSelectAll.DoExecute();
		}
		
		/// <summary>
		/// The action list calls this to refresh the action's state, so Start stays disabled until
		/// a connect or start attempt has opened the connection.
		/// </summary>
		public virtual void ActionStartUpdate(object Sender, EventArgs e)
		{
			((Crad.Windows.Forms.Actions.Action)Sender).Enabled = FbConnected;
		}
		
		/// <summary>
		/// The order matters: the environment is shut down before the new connection string is set,
		/// then started again with it. If any step throws, bConnected is set to false and the
		/// exception text is shown.
		/// </summary>
		public virtual void ActionConnectExecute(object Sender, EventArgs args)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				ADOConnection.Close();
				ADOConnection.ConnectionString = cbConnection.Text;
				ADOConnection.Open();
				bConnected = ADOConnection.Connected;
				UnitInitExitUnit.MivenixExit();
				UnitDatabaseUnit.setConnectionString(cbConnection.Text);
				UnitInitExitUnit.MivenixInit();
			}
			catch (Exception E)
			{
				bConnected = false;
				MessageBox.Show(E.Message);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		
		/// <summary>
		/// Sends a single batch inside one transaction that gives every tag column a new NEWID()
		/// value. Carrier, Subcarrier and Product rows are changed only where their conceptID is
		/// null; every other listed table has all its rows retagged.
		/// </summary>
		private void SetNewTags()
		{
			RunQuery(@"BEGIN TRANSACTION;" +
			         @"UPDATE IID SET IID.iid_tag = NEWID() FROM InstallationID IID;" +
			         @"UPDATE VL SET VL.vlo_tag = NEWID() FROM VirtualLocation VL;" +
			         @"UPDATE A SET A.act_tag = NEWID() FROM Actor A;" +
			         @"UPDATE L SET L.loc_tag = NEWID() FROM Location L;" +
			         @"UPDATE P SET P.pac_tag = NEWID() FROM Package P;" +
			         @"UPDATE L SET L.lin_tag = NEWID() FROM Line L;" +
			         @"UPDATE GC SET GC.gcl_tag = NEWID() FROM GenericCollection GC;" +
			         @"UPDATE S SET S.shi_tag = NEWID() FROM Shipment S;" +
			         @"UPDATE SED SET SED.sed_tag = NEWID() FROM ShipmentExternalDocument SED;" +
			         @"UPDATE SD SET SD.shd_tag = NEWID() FROM ShipmentDocument SD;" +
			         @"UPDATE C SET C.car_tag = NEWID() FROM Carrier C WHERE C.car_conceptID IS NULL;" +
			         @"UPDATE S SET S.sub_tag = NEWID() FROM Subcarrier S WHERE S.sub_conceptID IS NULL;" +
			         @"UPDATE P SET P.pro_tag = NEWID() FROM Product P WHERE P.pro_conceptID IS NULL;" +
			         @"UPDATE ShipmentDocumentLabel SET sdl_tag = NEWID();" +
			         @"UPDATE PackageStatus SET pas_tag = NEWID();" +
			         @"UPDATE ConfigTree SET ctr_tag = NEWID();" +
			         @"UPDATE ShipmentStatus SET shs_tag = NEWID();" +
			         @"IF @@ERROR = 0 COMMIT TRANSACTION ELSE ROLLBACK TRANSACTION;");
		}

		
		/// <summary>
		/// Needs ADOCommand to have been created and attached to an open connection. Only
		/// btnStart_Click does this, so the method works only within that sequence.
		/// </summary>
		private void RunQuery(string sql)
		{
			ADOCommand.CommandType = CommandType.Text;
			ADOCommand.CommandText = sql;
			ADOCommand.Execute();
		}
		
		/// <summary>
		/// Connect is always enabled, so the user can reconnect even while connected.
		/// </summary>
		public virtual void ActionConnectUpdate(object Sender, EventArgs e)
		{
			((Crad.Windows.Forms.Actions.Action)Sender).Enabled = true;
		}
		
		/// <summary>
		/// Hard exits return straight away; in every other case the close goes ahead, because
		/// Cancel is always set to false.
		/// </summary>
		public virtual void FormCloseQuery(object Sender, FormClosingEventArgs args)
		{
			if (WindowsUtils.IsHardExit(args.CloseReason))
				return;
			args.Cancel = false;
		}
		
		public virtual void ActionDisconnectExecute(object Sender, EventArgs args)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				ADOConnection.Close();
				bConnected = ADOConnection.Connected;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		
		public virtual void ActionDisconnectUpdate(object Sender, EventArgs e)
		{
			((Crad.Windows.Forms.Actions.Action)Sender).Enabled = bConnected;
		}
		
		public virtual void ActionSelectAllUpdate(object Sender, EventArgs e)
		{
			((Crad.Windows.Forms.Actions.Action)Sender).Enabled = true;
		}
		
		public virtual void ActionDeselectAllUpdate(object Sender, EventArgs e)
		{
			((Crad.Windows.Forms.Actions.Action)Sender).Enabled = true;
		}
		
		public void ApplicationEventsException(object Sender, Exception E)
		{
			MessageBox.Show(E.Message);
		}
		
		/// <summary>
		/// Wired to Disposed, so the shared environment is shut down when the form is released.
		/// </summary>
		public virtual void FormDestroy(object Sender, EventArgs args)
		{
			UnitInitExitUnit.MivenixExit();
		}
		
		/// <summary>
		/// The status bar's first item shows either "Connected: " followed by the connection's
		/// default database name, or "Disconnected".
		/// </summary>
		private void SetConnected(bool p_bConnected)
		{
			string sCaption = "";
			FbConnected = p_bConnected;
			if (FbConnected)
				sCaption = SysUtils.Format("Connected: %s", new object[] {ADOConnection.DefaultDatabase}, null);
			else
				sCaption = "Disconnected";
			StatusBar.Items[0].Text = sCaption;
		}
		
		private void LoadSettings()
		{
			// Timeouts come from global settings and are applied before any connection is opened.
			ADOConnection.ConnectionTimeout = Mivenix.GlobalUnit.TGlobal.nConnectionTimeout;
			ADOConnection.CommandTimeout = Mivenix.GlobalUnit.TGlobal.nCommandTimeout;
		}
		
		private void LoadConnections()
		{
			// The relative path is resolved against the process's current directory. Only sections
			// whose names start with "Installation_" are used, and a section without a
			// ConnectionString key adds an empty entry. When at least one entry is loaded, the
			// first one is selected.
			if (File.Exists("server.ini"))
			{
				var ini = new TMemIniFile("server.ini");
				var sections = new TStringList();
				try
				{
					ini.ReadSections(sections);
					foreach (string section in sections)
					{
						if (section.StartsWith("Installation_"))
							cbConnection.Strings.Add(ini.ReadString(section, "ConnectionString", ""));
					}
					if (cbConnection.Strings.Count != 0)
						cbConnection.ItemIndex = 0;
				}
				finally
				{
					ini.Dispose();
					sections = null;
				}
			}
		}
		
		private void LoadDefaults()
		{
			bConnected = false;
			bLoaded = false;
		}
		
		/// <summary>
		/// The work runs on the UI thread, so DoEvents lets the status bar repaint between steps.
		/// </summary>
		private void UpdateProgress(string p_sText)
		{
			StatusBar.Items[1].Text = p_sText;
			Application.DoEvents();
		}
		
		private void RunScripts()
		{
			var sQuerys = new DArray<string>();
			var sl = new TStringList();
			sl.Text = "\r\n-\r\nSET NOCOUNT ON\r\n* /rep\r\nsp_bindrule\r\nsp_bindexec\r\nsp_bindmsg\r\nsp_bindefault\r\nsp_unbindrule\r\nsp_unbindefault\r\nsp_help\r\nsp_helptext\r\nsp_helpindex\r\nsp_helpconstraint\r\nsp_rename\r\nsp_renamedb\r\n* Clear Registry\r\nsp_bindrule\r\nsp_bindexec\r\nsp_bindmsg\r\nsp_bindefault\r\nsp_unbindrule\r\nsp_unbindefault\r\nsp_help\r\nsp_helptext\r\nsp_helpindex\r\nsp_helpconstraint\r\nsp_addsrvrolemember\r\n* Object permissions\r\n* grant execute on dbo.UID_Check to Public\r\ninsert into Registry (cast(XmlDocument as varchar(max))) values ('xmlns:s=\"uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882\""
			
			;
			// Splits the script at every occurrence of the exact text "GO" and drops empty pieces.
			// Each piece is then trimmed and run in order. Running stops at the first piece that
			// throws.
			sQuerys = sl.Text.Trim().Split( new string[] {"GO"}, System.StringSplitOptions.RemoveEmptyEntries);
			
			try
			{
				foreach(string query in sQuerys)
				{
					ADOCommand.CommandType = CommandType.Text;
					ADOCommand.CommandText = query.Trim();
					ADOCommand.Execute();
				}
			}
			finally
			{
				sQuerys.Clear();
			}
		}

		/// <summary>
		/// The setter goes through SetConnected, so every assignment also rewrites the status bar.
		/// </summary>
		public bool bConnected
		{
			get
			{
				return FbConnected;
			}
			set
			{
				SetConnected(value);
			}
		}
		
		public bool bLoaded
		{
			get
			{
				return FbLoaded;
			}
			set
			{
				FbLoaded = value;
			}
		}


		/// <summary>
		/// The runtime environment is set before FormCreate, so any environment work that follows
		/// sees this setting.
		/// </summary>
		public TFMain()
		{
			InitializeComponent();
			UnitDBGlobalsUnit.SetRuntimeEnvironment(TERunningAsClientOrService.BothClientAndService, true);
			FormCreate(this);
		}

		/// <summary>
		/// A new TADOCommand is created here on each run and bound to the freshly opened
		/// connection, which is what RunQuery needs. After an invalid ID or a cancelled prompt, the
		/// method returns early. By then SyncQueue has already been emptied, and nothing is rolled
		/// back. Any exception marks the form as disconnected and shows the message.
		/// </summary>
		private void btnStart_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				ADOConnection.Close();
				ADOConnection.ConnectionString = cbConnection.Text;
				ADOConnection.Open();
				bConnected = ADOConnection.Connected;
				ADOCommand = new TADOCommand();
				ADOCommand.Connection = ADOConnection;
				ADOCommand.ParamCheck = false;
				UnitInitExitUnit.MivenixExit();
				UnitDatabaseUnit.setConnectionString(cbConnection.Text);
				UnitInitExitUnit.MivenixInit();

				UpdateProgress("2. Delete everything in SyncQueue");
				RunQuery("DELETE FROM SyncQueue");
				
				UpdateProgress("3. Update Installation ID with whats specified in UI(run regular validation as normal InstallationID), Update Installation Tag from JSON, Update installation hash");
				if (!ChangeInstalationID())
				{
					UpdateProgress("Canceled due to invalid JSON");
					return;
				}

				UpdateProgress("1. Stop Mivenixserver");
				// The service is stopped only if it is running. It is started again further down
				// in all cases.
				if(TWinServicesHelper.ServiceRunning("MivenixServer"))
					TWinServicesHelper.ServiceStop("MivenixServer");

				UpdateProgress("4. Set new tags on all Locations, Actors, Custom Carriers, Custom Subcarriers, Custom Products(use 1st actor tag and 1st Location tag from json entered in UI.- rest is brand new..5.Set new Package Tags, Line Tags, Shipment Tags on all shipments that has not yet been uploaded.");
				SetNewTags();
				
				UpdateProgress("6. Start Mivenixserver again");
				TWinServicesHelper.ServiceStart("MivenixServer");
				
				UpdateProgress("7. Reserialize ConfigComplete");
				RunQuery("INSERT INTO SyncReupload (syr_fk_syt) VALUES (3)");
				RunQuery("INSERT INTO SyncReupload (syr_fk_syt) VALUES (3)");

				UpdateProgress("8. Wait for SyncQueue to be empty");
				// Checks once a second and keeps the UI responsive in between. The loop ends only
				// when both queue counts reach zero.
				while(EntriesInSyncQueue())
				{
					Thread.Sleep(1000);
					Application.DoEvents();
				}
				
				UpdateProgress("9. Reserialize all shipments that has not yet been uploaded to Portal.");
				// Adds one re-upload row for each shipment with no upload date. Its filter is a
				// JSON object holding that shipment's tag, which SetNewTags has just replaced.
				RunQuery("Insert into SyncReupload(syr_fk_syt, syr_filter) select '1', '{\"TagFilter\": [\"' + convert(nvarchar(50), shi_tag) + '\"]}' from Shipment where shi_dateUploaded IS NULL");
				
				UpdateProgress("10. Process completed.");
				MessageBox.Show("Process completed");
			}
			catch (Exception E)
			{
				bConnected = false;
				MessageBox.Show(E.Message);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		
		/// <summary>
		/// Returns false if the prompt is cancelled or the ID is rejected, and nothing is saved in
		/// either case. Once the ID has been saved, a later licensing failure returns false but
		/// leaves the saved ID and reloaded options as they are.
		/// </summary>
		private bool ChangeInstalationID()
		{
			var bCanceled = false;
			string Errors = "";
			IMivenixInstallation installation = new TMivenixInstallation();
			string newID = NewSubscriptionUnit.UnitNewSubscriptionUnit.AskForNewSubscriptionData(ref bCanceled, false);
			if (bCanceled)
				return false;
			if (CommonFuncUnit.UnitCommonFuncUnit.IsInstallationId(newID))
			{
				installation.sInstallationId = newID;
				installation.Save();
				TInstallationOptions.Reload();
			}
			else
				return false;
			
			// The installation is pushed to the sync queue as an update only when at least one
			// product is activated.
			if (TSyncQueueConfigHandler.InstallationProductsActivated() > 0)
			{
				TSyncQueueConfigHandler.SyncInstallation(installation.sName, "", "", "", 1, TESyncOperation.Update);
			}
			
			// licensing
			if (CommonFuncUnit.UnitCommonFuncUnit.IsInstallationId(installation.sInstallationId) &&
			    !TInstallationVerifier.CheckApplicationID(ref Errors))
			{
				var sText = "The provided product key is already in use.\r\nPortal will be disabled.\r\nPlease contact zalvoVia support.\r\n\r\n";
				if (Errors.Length > 0)
					sText = sText + "Error details: \r\n\"" + Errors + "\"";
				ExtDialogsUnit.UnitExtDialogsUnit.TopMessageBox(sText, 48);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true while SyncQueue has rows with a null reason, or while SyncReupload has any
		/// rows at all. For example, queue counts of 0 and 2 still return true.
		/// </summary>
		private bool EntriesInSyncQueue()
		{
			var qry = new TMivenixQuery(null);
			qry.AddSql("SELECT count(*) as cnt FROM SyncQueue WHERE syq_reason IS NULL");
			qry.Open();
			var resultQueue = qry.FieldByName("cnt").AsInteger > 0;
			
			var qry2 = new TMivenixQuery(null);
			qry2.AddSql("SELECT count(*) as cnt FROM SyncReupload");
			qry2.Open();
			
			return resultQueue || qry2.FieldByName("cnt").AsInteger > 0;
		}
	}
}
