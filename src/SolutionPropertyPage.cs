using System.ComponentModel;
using System.Windows.Forms;

namespace Welbetor.FAM3
{
	/// <summary>
	/// Property Page Control base class.
	/// </summary>
	public class SolutionPropertyPage : UserControl
	{
		/// <summary>
		/// Category of property.
		/// </summary>
		public string TreeCategory
		{
			get
			{
				return m_sTreeCategory;
			}
			set
			{
				m_sTreeCategory = value;
			}
		}
		/// <summary>
		/// Name of property sheet.
		/// </summary>
		public string TreeItem
		{
			get
			{
				return m_sTreeItem;
			}
			set
			{
				m_sTreeItem = value;
			}
		}
		/// <summary>
		/// Help ID of this control.
		/// </summary>
		public string HelpID
		{
			get
			{
				return m_sHelpID;
			}
			set
			{
				m_sHelpID = value;
			}
		}
		/// <summary>
		/// Inspect parameter of this control.
		/// </summary>
		/// <returns></returns>
		public virtual bool CheckParameter()
		{
			// The base page accepts everything; derived pages override this to veto a page change
			// or save with false.
			return true;
		}
		/// <summary>
		/// Update parameter.
		/// </summary>
		/// <returns></returns>
		public virtual bool UpdateParameter()
		{
			// Derived pages write their edited values back here; the base has nothing to write, so
			// it reports success.
			return true;
		}
		//member variables.
		private string m_sTreeCategory = "";
		/// <summary>
		/// Empty strings rather than null, so callers can compare or concatenate without a null
		/// check.
		/// </summary>
		private string m_sTreeItem = "";
		private string m_sHelpID = "";
	}
}
