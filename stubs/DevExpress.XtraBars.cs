// Stand-in for DevExpress.XtraBars (a commercial UI suite that no registry here serves):
// only the members that Welbetor.RTT.FAM3 calls, written from its callers.
using System.Collections.ObjectModel;
using System.ComponentModel;

using DevExpress.Utils;

namespace DevExpress.XtraBars
{
	/// <summary>
	/// Holds the bars, the bar items and the image source of a form.
	/// </summary>
	public class BarManager : Component
	{
		private Bars m_oBars = new Bars();
		private BarItems m_oItems = new BarItems();
		private object m_oImages;

		public Bars Bars
		{
			get { return m_oBars; }
		}

		public BarItems Items
		{
			get { return m_oItems; }
		}

		public object Images
		{
			get { return m_oImages; }
			set { m_oImages = value; }
		}
	}

	/// <summary>
	/// The bars of a bar manager.
	/// </summary>
	public class Bars
	{
	}

	/// <summary>
	/// The items of a bar manager.
	/// </summary>
	public class BarItems : Collection<BarItem>
	{
	}

	/// <summary>
	/// One bar item with its texts and tooltip.
	/// </summary>
	public class BarItem
	{
		private string m_sName = "";
		private string m_sCaption = "";
		private string m_sDescription = "";
		private SuperToolTip m_oSuperTip;

		public string Name
		{
			get { return m_sName; }
			set { m_sName = value; }
		}

		public string Caption
		{
			get { return m_sCaption; }
			set { m_sCaption = value; }
		}

		public string Description
		{
			get { return m_sDescription; }
			set { m_sDescription = value; }
		}

		public SuperToolTip SuperTip
		{
			get { return m_oSuperTip; }
			set { m_oSuperTip = value; }
		}
	}
}
