namespace Welbetor.FAM3.Library
{
	/// <summary>
	/// Result of a parameter check from text.
	/// </summary>
	public enum EnumCheckParamResult
	{
		/// <summary>A valid value.</summary>
		OK = 0,
		/// <summary>No text; the default value is used.</summary>
		Empty,
		/// <summary>Not a number or out of range; the default value is used.</summary>
		Error,
	}
}
