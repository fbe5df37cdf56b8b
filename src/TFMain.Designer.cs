namespace Mivenix.ReArm
{
	using System;
	using System.Windows.Forms;
	using Crad.Windows.Forms.Actions;
	using System.ComponentModel;
	using System.Drawing;
	using Mivenix.Support;
	using Mivenix.Support.Controls;
	using Mivenix.DBGlobalsUnit;
	/// <summary>
	/// Description of TFMain.
	/// </summary>
	public partial class TFMain
	{
		private System.Windows.Forms.Label label1;
		public Mivenix.Support.Controls.TPanel pnl;
		public Mivenix.Support.TADOConnection ADOConnection;
		public Mivenix.Support.TADOCommand ADOCommand;
		public Mivenix.Support.TADODataSet ADODataSet;
		public Crad.Windows.Forms.Actions.ActionList ActionList;
		public object LinkControlToPropertyChecked;
		public object LinkControlToPropertyChecked2;
		public object LinkControlToPropertyChecked3;
		public object LinkControlToPropertyChecked4;
		public object LinkControlToPropertyChecked5;
		public object LinkControlToPropertyChecked6;
		public object LinkControlToPropertyEnabled;
		public object LinkControlToPropertyChecked7;
		public object LinkControlToPropertyEnabled2;
		public object LinkControlToPropertyChecked8;
		public Crad.Windows.Forms.Actions.Action ActionStart;
		public Mivenix.Support.Controls.TButton btnStart;
		public object BindingsList;
		public object LinkControlToProperty1;
		public object LinkControlToProperty2;
		public object LinkControlToProperty3;
		public object LinkControlToProperty4;
		public object LinkControlToProperty5;
		public object LinkControlToProperty6;
		public object LinkControlToProperty7;
		public System.Windows.Forms.StatusStrip StatusBar;
		private System.Windows.Forms.ToolStripStatusLabel StatusBar_panel1;
		private System.Windows.Forms.ToolStripStatusLabel StatusBar_panel2;
		public Crad.Windows.Forms.Actions.Action ActionConnect;
		public Mivenix.Support.Controls.TPopupMenu pmConnection;
		public Crad.Windows.Forms.Actions.Action ActionDisconnect;
		public Mivenix.Support.Controls.TMenuItem Disconnect1;
		public object LinkControlToPropertyEnabled3;
		public object LinkControlToPropertyEnabled4;
		public object LinkControlToPropertyChecked9;
		public object LinkControlToPropertyEnabled5;
		public object LinkControlToPropertyChecked10;
		public object LinkControlToPropertyEnabled6;
		public object LinkControlToProperty8;
		public object LinkControlToProperty9;
		public object LinkControlToProperty10;
		public object LinkControlToProperty11;
		public object LinkControlToProperty12;
		public object LinkControlToProperty13;
		public object LinkControlToProperty14;
		public object LinkControlToProperty15;
		public object LinkControlToProperty17;
		public object LinkControlToProperty18;
		public object LinkControlToProperty19;
		public object LinkControlToProperty20;
		public object LinkControlToProperty21;
		public object LinkControlToProperty22;
		public Mivenix.Support.Controls.TPopupMenu pmSelectAll;
		public Mivenix.Support.Controls.TMenuItem DeselectAll1;
		public Mivenix.Support.Controls.TPanel pnlConnection;
		public Mivenix.Support.Controls.TComboBox cbConnection;
		public Mivenix.Support.Controls.TButton btnConnection;
		public Mivenix.Support.Controls.TLabel lblConnection;
		public Crad.Windows.Forms.Actions.Action ActionSelectAll;
		public Crad.Windows.Forms.Actions.Action ActionDeselectAll;

		private bool FbConnected;
		private bool FbLoaded;
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing == false)
			{
				DestructorUtils.Notify(this);
			}
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(TFMain));
			this.ADOConnection = new Mivenix.Support.TADOConnection();
			this.ADODataSet = new Mivenix.Support.TADODataSet();
			this.ActionConnect = new Crad.Windows.Forms.Actions.Action();
			this.ActionList = new Crad.Windows.Forms.Actions.ActionList();
			this.ActionDeselectAll = new Crad.Windows.Forms.Actions.Action();
			this.ActionSelectAll = new Crad.Windows.Forms.Actions.Action();
			this.ActionStart = new Crad.Windows.Forms.Actions.Action();
			this.ActionDisconnect = new Crad.Windows.Forms.Actions.Action();
			this.Disconnect1 = new Mivenix.Support.Controls.TMenuItem();
			this.DeselectAll1 = new Mivenix.Support.Controls.TMenuItem();
			this.pmConnection = new Mivenix.Support.Controls.TPopupMenu();
			this.pmSelectAll = new Mivenix.Support.Controls.TPopupMenu();
			this.StatusBar = new System.Windows.Forms.StatusStrip();
			this.StatusBar_panel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.StatusBar_panel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.pnlConnection = new Mivenix.Support.Controls.TPanel();
			this.lblConnection = new Mivenix.Support.Controls.TLabel();
			this.btnConnection = new Mivenix.Support.Controls.TButton();
			this.cbConnection = new Mivenix.Support.Controls.TComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnStart = new Mivenix.Support.Controls.TButton();
			this.pnl = new Mivenix.Support.Controls.TPanel();
			((System.ComponentModel.ISupportInitialize)(this.ActionList)).BeginInit();
			this.pmConnection.SuspendLayout();
			this.pmSelectAll.SuspendLayout();
			this.StatusBar.SuspendLayout();
			this.pnlConnection.SuspendLayout();
			this.pnl.SuspendLayout();
			this.SuspendLayout();
			// 
			// ADOConnection
			// 
			this.ADOConnection.ConnectionString = "";
			this.ADOConnection.ConnectionTimeout = 15;
			this.ADOConnection.KeepConnection = false;
			this.ADOConnection.LoginPrompt = false;
			this.ADOConnection.Provider = null;
			// 
			// ADODataSet
			// 
			this.ADODataSet.Active = false;
			this.ADODataSet.Bookmark = 1;
			this.ADODataSet.Connection = this.ADOConnection;
			this.ADODataSet.Filter = "";
			this.ADODataSet.Recordset = null;
			this.ADODataSet.Sort = "";
			this.ADODataSet.StoreDefs = false;
			// 
			// ActionConnect
			// 
			this.ActionConnect.ActionList = this.ActionList;
			this.ActionConnect.AutoCheck = false;
			this.ActionConnect.Category = null;
			this.ActionConnect.GroupIndex = 0;
			this.ActionConnect.ImageIndex = -1;
			this.ActionConnect.ImageList = null;
			this.ActionConnect.Name = null;
			this.ActionConnect.Tag = ((long)(0));
			this.ActionConnect.Text = "Connect";
			this.ActionConnect.ToolTipText = "Connect";
			this.ActionConnect.VisibleSet = false;
			this.ActionConnect.Execute += new System.EventHandler(this.ActionConnectExecute);
			this.ActionConnect.Update += new System.EventHandler(this.ActionConnectUpdate);
			// 
			// ActionList
			// 
			this.ActionList.Actions.Add(this.ActionDeselectAll);
			this.ActionList.Actions.Add(this.ActionSelectAll);
			this.ActionList.Actions.Add(this.ActionStart);
			this.ActionList.Actions.Add(this.ActionDisconnect);
			this.ActionList.Actions.Add(this.ActionConnect);
			this.ActionList.ContainerControl = this;
			this.ActionList.ImageList = null;
			// 
			// ActionDeselectAll
			// 
			this.ActionDeselectAll.ActionList = this.ActionList;
			this.ActionDeselectAll.AutoCheck = false;
			this.ActionDeselectAll.Category = null;
			this.ActionDeselectAll.GroupIndex = 0;
			this.ActionDeselectAll.ImageIndex = -1;
			this.ActionDeselectAll.ImageList = null;
			this.ActionDeselectAll.Name = null;
			this.ActionDeselectAll.Tag = ((long)(0));
			this.ActionDeselectAll.Text = "Deselect All";
			this.ActionDeselectAll.ToolTipText = "Deselect All";
			this.ActionDeselectAll.VisibleSet = false;
			this.ActionDeselectAll.Update += new System.EventHandler(this.ActionDeselectAllUpdate);
			// 
			// ActionSelectAll
			// 
			this.ActionSelectAll.ActionList = this.ActionList;
			this.ActionSelectAll.AutoCheck = false;
			this.ActionSelectAll.Category = null;
			this.ActionSelectAll.GroupIndex = 0;
			this.ActionSelectAll.ImageIndex = -1;
			this.ActionSelectAll.ImageList = null;
			this.ActionSelectAll.Name = null;
			this.ActionSelectAll.Tag = ((long)(0));
			this.ActionSelectAll.Text = "Select All";
			this.ActionSelectAll.ToolTipText = "Select All";
			this.ActionSelectAll.VisibleSet = false;
			this.ActionSelectAll.Update += new System.EventHandler(this.ActionSelectAllUpdate);
			// 
			// ActionStart
			// 
			this.ActionStart.ActionList = this.ActionList;
			this.ActionStart.AutoCheck = false;
			this.ActionStart.Category = null;
			this.ActionStart.GroupIndex = 0;
			this.ActionStart.ImageIndex = -1;
			this.ActionStart.ImageList = null;
			this.ActionStart.Name = null;
			this.ActionStart.Tag = ((long)(0));
			this.ActionStart.Text = "Start";
			this.ActionStart.ToolTipText = "Start";
			this.ActionStart.VisibleSet = false;
			this.ActionStart.Execute += new System.EventHandler(this.btnStart_Click);
			this.ActionStart.Update += new System.EventHandler(this.ActionStartUpdate);
			// 
			// ActionDisconnect
			// 
			this.ActionDisconnect.ActionList = this.ActionList;
			this.ActionDisconnect.AutoCheck = false;
			this.ActionDisconnect.Category = null;
			this.ActionDisconnect.GroupIndex = 0;
			this.ActionDisconnect.ImageIndex = -1;
			this.ActionDisconnect.ImageList = null;
			this.ActionDisconnect.Name = null;
			this.ActionDisconnect.Tag = ((long)(0));
			this.ActionDisconnect.Text = "Disconnect";
			this.ActionDisconnect.ToolTipText = "Disconnect";
			this.ActionDisconnect.VisibleSet = false;
			this.ActionDisconnect.Execute += new System.EventHandler(this.ActionDisconnectExecute);
			this.ActionDisconnect.Update += new System.EventHandler(this.ActionDisconnectUpdate);
			// 
			// Disconnect1
			// 
			this.ActionList.SetAction(this.Disconnect1, this.ActionDisconnect);
			this.Disconnect1.Name = "Disconnect1";
			this.Disconnect1.Size = new System.Drawing.Size(151, 24);
			this.Disconnect1.Text = "Disconnect";
			this.Disconnect1.ToolTipText = "Disconnect";
			// 
			// DeselectAll1
			// 
			this.ActionList.SetAction(this.DeselectAll1, this.ActionDeselectAll);
			this.DeselectAll1.Name = "DeselectAll1";
			this.DeselectAll1.Size = new System.Drawing.Size(157, 24);
			this.DeselectAll1.Text = "Deselect All";
			this.DeselectAll1.ToolTipText = "Deselect All";
			// 
			// pmConnection
			// 
			this.pmConnection.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.pmConnection.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
							this.Disconnect1});
			this.pmConnection.Name = "pmConnection";
			this.pmConnection.ShowItemToolTips = false;
			this.pmConnection.Size = new System.Drawing.Size(152, 28);
			// 
			// pmSelectAll
			// 
			this.pmSelectAll.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.pmSelectAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
							this.DeselectAll1});
			this.pmSelectAll.Name = "pmSelectAll";
			this.pmSelectAll.ShowItemToolTips = false;
			this.pmSelectAll.Size = new System.Drawing.Size(158, 28);
			// 
			// StatusBar
			// 
			this.StatusBar.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
							this.StatusBar_panel1,
							this.StatusBar_panel2});
			this.StatusBar.Location = new System.Drawing.Point(0, 274);
			this.StatusBar.Name = "StatusBar";
			this.StatusBar.Padding = new System.Windows.Forms.Padding(1, 0, 18, 0);
			this.StatusBar.Size = new System.Drawing.Size(1105, 24);
			this.StatusBar.SizingGrip = false;
			this.StatusBar.TabIndex = 2;
			// 
			// StatusBar_panel1
			// 
			this.StatusBar_panel1.Name = "StatusBar_panel1";
			this.StatusBar_panel1.Size = new System.Drawing.Size(0, 18);
			// 
			// StatusBar_panel2
			// 
			this.StatusBar_panel2.Name = "StatusBar_panel2";
			this.StatusBar_panel2.Size = new System.Drawing.Size(1086, 18);
			this.StatusBar_panel2.Spring = true;
			// 
			// pnlConnection
			// 
			this.pnlConnection.AlignWithMargins = true;
			this.pnlConnection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlConnection.BevelEdges = (Mivenix.Support.Controls.BevelEdge)(Mivenix.Support.Controls.BevelEdge.Bottom);
			this.pnlConnection.BevelInner = (Mivenix.Support.Controls.BevelCut)(Mivenix.Support.Controls.BevelCut.None);
			this.pnlConnection.BevelKind = (Mivenix.Support.Controls.BevelKind)(Mivenix.Support.Controls.BevelKind.Flat);
			this.pnlConnection.BevelOuter = (Mivenix.Support.Controls.BevelCut)(Mivenix.Support.Controls.BevelCut.None);
			this.pnlConnection.Controls.Add(this.cbConnection);
			this.pnlConnection.Controls.Add(this.btnConnection);
			this.pnlConnection.Controls.Add(this.lblConnection);
			this.pnlConnection.Cursor = System.Windows.Forms.Cursors.Default;
			this.pnlConnection.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlConnection.DoubleBuffered = false;
			this.pnlConnection.Location = new System.Drawing.Point(4, 4);
			this.pnlConnection.Margin = new System.Windows.Forms.Padding(4);
			this.pnlConnection.Name = "pnlConnection";
			this.pnlConnection.ShowCaption = false;
			this.pnlConnection.Size = new System.Drawing.Size(1089, 41);
			this.pnlConnection.TabIndex = 0;
			this.pnlConnection.Text = "pnlConnection";
			this.pnlConnection.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblConnection
			// 
			this.lblConnection.AlignWithMargins = true;
			this.lblConnection.AutoSize = true;
			this.lblConnection.BackColor = System.Drawing.Color.Transparent;
			this.lblConnection.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblConnection.FocusControl = null;
			this.lblConnection.Location = new System.Drawing.Point(4, 4);
			this.lblConnection.Margin = new System.Windows.Forms.Padding(4);
			this.lblConnection.Name = "lblConnection";
			this.lblConnection.Size = new System.Drawing.Size(81, 31);
			this.lblConnection.TabIndex = 2;
			this.lblConnection.Text = "Connection";
			this.lblConnection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblConnection.ToolTip = null;
			this.lblConnection.WordWrap = false;
			// 
			// btnConnection
			// 
			this.ActionList.SetAction(this.btnConnection, this.ActionConnect);
			this.btnConnection.AlignWithMargins = true;
			this.btnConnection.ContextMenuStrip = this.pmConnection;
			this.btnConnection.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnConnection.DoubleBuffered = true;
			this.btnConnection.Image = ((System.Drawing.Image)(resources.GetObject("btnConnection.Image")));
			this.btnConnection.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConnection.IsSplitButton = true;
			this.btnConnection.Location = new System.Drawing.Point(979, 4);
			this.btnConnection.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
			this.btnConnection.Name = "btnConnection";
			this.btnConnection.Size = new System.Drawing.Size(106, 31);
			this.btnConnection.TabIndex = 1;
			this.btnConnection.Text = "Connect";
			this.btnConnection.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnConnection.ToolTip = null;
			// 
			// cbConnection
			// 
			this.cbConnection.AlignWithMargins = true;
			this.cbConnection.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.cbConnection.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbConnection.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbConnection.HelpKeyword = null;
			this.cbConnection.HelpType = Mivenix.Support.HelpType.None;
			this.cbConnection.ItemIndex = -1;
			this.cbConnection.Location = new System.Drawing.Point(93, 6);
			this.cbConnection.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.cbConnection.Name = "cbConnection";
			this.cbConnection.Size = new System.Drawing.Size(882, 25);
			this.cbConnection.TabIndex = 0;
			this.cbConnection.TextHint = null;
			this.cbConnection.ToolTip = null;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(181, 63);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(920, 50);
			this.label1.TabIndex = 3;
			this.label1.Text = "Be aware that this tool will reset the identity of this database, remember to upd" +
			"ate the Portal user with the correct setup.\r\n\r\nShipments that has not yet been " +
			"uploaded will be queued for upload.";
			// 
			// btnStart
			// 
			this.ActionList.SetAction(this.btnStart, this.ActionStart);
			this.btnStart.AlignWithMargins = true;
			this.btnStart.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnStart.DoubleBuffered = true;
			this.btnStart.Location = new System.Drawing.Point(4, 53);
			this.btnStart.Margin = new System.Windows.Forms.Padding(4);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(164, 209);
			this.btnStart.TabIndex = 4;
			this.btnStart.Text = "Start";
			this.btnStart.ToolTip = null;
			// 
			// pnl
			// 
			this.pnl.AlignWithMargins = true;
			this.pnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnl.BevelEdges = (Mivenix.Support.Controls.BevelEdge)(Mivenix.Support.Controls.BevelEdge.None);
			this.pnl.BevelInner = (Mivenix.Support.Controls.BevelCut)(Mivenix.Support.Controls.BevelCut.None);
			this.pnl.BevelKind = (Mivenix.Support.Controls.BevelKind)(Mivenix.Support.Controls.BevelKind.None);
			this.pnl.BevelOuter = (Mivenix.Support.Controls.BevelCut)(Mivenix.Support.Controls.BevelCut.Lowered);
			this.pnl.Controls.Add(this.btnStart);
			this.pnl.Controls.Add(this.label1);
			this.pnl.Controls.Add(this.pnlConnection);
			this.pnl.Cursor = System.Windows.Forms.Cursors.Default;
			this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnl.DoubleBuffered = false;
			this.pnl.Location = new System.Drawing.Point(4, 4);
			this.pnl.Margin = new System.Windows.Forms.Padding(4);
			this.pnl.Name = "pnl";
			this.pnl.ShowCaption = false;
			this.pnl.Size = new System.Drawing.Size(1097, 266);
			this.pnl.TabIndex = 0;
			this.pnl.Text = "pnl";
			this.pnl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// TFMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.ClientSize = new System.Drawing.Size(1105, 298);
			this.Controls.Add(this.pnl);
			this.Controls.Add(this.StatusBar);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "TFMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Mivenix Utilities";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloseQuery);
			this.Load += new System.EventHandler(this.FormShow);
			this.Disposed += new System.EventHandler(this.FormDestroy);
			((System.ComponentModel.ISupportInitialize)(this.ActionList)).EndInit();
			this.pmConnection.ResumeLayout(false);
			this.pmSelectAll.ResumeLayout(false);
			this.StatusBar.ResumeLayout(false);
			this.StatusBar.PerformLayout();
			this.pnlConnection.ResumeLayout(false);
			this.pnlConnection.PerformLayout();
			this.pnl.ResumeLayout(false);
			this.pnl.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
