using Welbetor.FAM3.Framework;

namespace Welbetor.FAM3
{
	/// <summary>
	/// eMDC Initilization Parameter interface
	/// </summary>
	public interface IInitializeParam
	{
		/// <summary>
		/// framework object interface.
		/// </summary>
		IFramework Framework
		{
			// Supplied by the host at start-up; implementers expose it read-only.
			get;
		}
		/// <summary>
		/// language parameter.
		/// </summary>
		ILanguageParam Language
		{
			get;
		}
	}
}
