// Stand-in for DevExpress.Utils (a commercial UI suite that no registry here serves):
// only the members that Welbetor.RTT.FAM3 calls, written from its callers.
using System.Collections.Generic;

namespace DevExpress.Utils
{
	/// <summary>
	/// Tooltip of a bar item.
	/// </summary>
	public class SuperToolTip
	{
		private ToolTipItems m_oItems = new ToolTipItems();

		public ToolTipItems Items
		{
			get { return m_oItems; }
		}
	}

	/// <summary>
	/// The texts of a tooltip, in the order they were added.
	/// </summary>
	public class ToolTipItems : List<string>
	{
		/// <summary>
		/// Adds the title text.
		/// </summary>
		public void AddTitle(string sTitle)
		{
			Add(sTitle);
		}
	}
}
