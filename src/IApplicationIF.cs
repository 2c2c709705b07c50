/*
 * Declares value sets only: trace severity and class, solution open state, operation result and
 * user authority, with no behaviour of their own.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using Welbetor.FAM3.Framework;
using Welbetor.FAM3.Library;

namespace Welbetor.FAM3
{
#region IApplicationIF
	/// <summary>
	/// Trace type.
	/// </summary>
	public enum EnumTraceType
	{
		Information,
		Warning,
		Error
	};
	public enum EnumTraceClass
	{
		Operation,
		Process
	};

	
	public enum EnumSolutionState
	{
		Closed,
		Opened,
		OpenedTemporary,
	}
	public enum EnumResult
	{
		OK = 0,
		Cancel = 1,
		/// <summary>
		/// Error follows Cancel, so its value is 2.
		/// </summary>
		Error
	}
	/// <summary>
	/// User authority.
	/// </summary>
	public enum EnumUserAuthority
	{
		Admin = 0,
		User = 1,
		Reference = 2
	}
}
#endregion // IApplicationIF.
