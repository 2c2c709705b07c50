namespace Welbetor.FAM3
{
	/// <summary>
	/// Fam3 compare result.
	/// </summary>
	public enum EnumFam3CpuCompareResult
	{
		/// <summary>
		/// result is warning.
		/// </summary>
		Warning = 1,
		/// <summary>
		/// result is error.
		/// </summary>
		Error = 2
	}
}
