// Stand-in for DevExpress.XtraBars.Docking (a commercial UI suite that no registry here serves):
// only the members that Welbetor.RTT.FAM3 calls, written from its callers, on a Windows Forms panel.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
	/// <summary>
	/// Visibility of a dock panel.
	/// </summary>
	public enum DockVisibility
	{
		Visible,
		Hidden,
		AutoHide,
	}

	/// <summary>
	/// Event of a dock panel.
	/// </summary>
	public class DockPanelEventArgs : EventArgs
	{
	}

	public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);

	/// <summary>
	/// Panel that docks; a dock panel that holds other dock panels shows one of them, the active
	/// child.
	/// </summary>
	public class DockPanel : Panel
	{
		private DockVisibility m_eVisibility = DockVisibility.Visible;
		private int m_iActiveChildIndex = -1;

		/// <summary>
		/// Shows (Visible, AutoHide) or hides (Hidden) the panel.
		/// </summary>
		public DockVisibility Visibility
		{
			get { return m_eVisibility; }
			set
			{
				m_eVisibility = value;
				Visible = (value != DockVisibility.Hidden);
			}
		}

		/// <summary>
		/// The dock panel that holds this one, else null.
		/// </summary>
		public DockPanel ParentPanel
		{
			get { return Parent as DockPanel; }
		}

		/// <summary>
		/// Place among the dock panels of the parent panel, else -1.
		/// </summary>
		public int Index
		{
			get
			{
				if (ParentPanel == null)
				{
					return -1;
				}
				int iIndex = 0;
				foreach (Control oControl in ParentPanel.Controls)
				{
					if (oControl == this)
					{
						return iIndex;
					}
					if (oControl is DockPanel)
					{
						iIndex++;
					}
				}
				return -1;
			}
		}

		/// <summary>
		/// Index of the active child panel; a new value raises ActiveChildChanged.
		/// </summary>
		public int ActiveChildIndex
		{
			get { return m_iActiveChildIndex; }
			set
			{
				if (m_iActiveChildIndex == value)
				{
					return;
				}
				m_iActiveChildIndex = value;
				if (ActiveChildChanged != null)
				{
					ActiveChildChanged(this, new DockPanelEventArgs());
				}
			}
		}

		public event DockPanelEventHandler ActiveChildChanged;

		public new void Show()
		{
			Visibility = DockVisibility.Visible;
		}

		public new void Hide()
		{
			Visibility = DockVisibility.Hidden;
		}
	}
}
