// Stand-in for the Crad Actions library (Crad.Windows.Forms.Actions), which no package registry serves.
// Written from TFMain's designer calls: an action raises Execute when its control or menu item is clicked,
// keeps their Enabled equal to its own, and its list raises every action's Update when the application is idle.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Crad.Windows.Forms.Actions
{
	public class ActionList : Component, ISupportInitialize
	{
		public List<Action> Actions { get; } = new();
		public ContainerControl ContainerControl { get; set; }
		public ImageList ImageList { get; set; }

		public void SetAction(Component p_Target, Action p_Action)
		{
			if (p_Target is Control Control)
				Control.Click += (Sender, args) => p_Action.DoExecute();
			else if (p_Target is ToolStripItem Item)
				Item.Click += (Sender, args) => p_Action.DoExecute();
			p_Action.AddTarget(p_Target);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			Application.Idle += ApplicationIdle;
			ContainerControl.Disposed += (Sender, args) => Application.Idle -= ApplicationIdle;
		}

		private void ApplicationIdle(object Sender, EventArgs args)
		{
			foreach (Action Action in Actions)
				Action.DoUpdate();
		}
	}

	public class Action : Component
	{
		private readonly List<Component> FTargets = new();
		private bool FbEnabled = true;

		public ActionList ActionList { get; set; }
		public bool AutoCheck { get; set; }
		public string Category { get; set; }
		public int GroupIndex { get; set; }
		public int ImageIndex { get; set; }
		public ImageList ImageList { get; set; }
		public string Name { get; set; }
		public object Tag { get; set; }
		public string Text { get; set; }
		public string ToolTipText { get; set; }
		public bool VisibleSet { get; set; }

		public event EventHandler Execute;
		public event EventHandler Update;

		public bool Enabled
		{
			get => FbEnabled;
			set
			{
				FbEnabled = value;
				foreach (Component Target in FTargets)
				{
					if (Target is Control Control)
						Control.Enabled = value;
					else if (Target is ToolStripItem Item)
						Item.Enabled = value;
				}
			}
		}

		internal void AddTarget(Component p_Target)
		{
			FTargets.Add(p_Target);
			Enabled = FbEnabled;
		}

		internal void DoUpdate() => Update?.Invoke(this, EventArgs.Empty);

		public void DoExecute() => Execute?.Invoke(this, EventArgs.Empty);
	}
}
