using System;

namespace Welbetor.FAM3.Library
{
	#region LibNumber
	/// <summary>
	/// Number helpers for the value types the library counts in (short, uint).
	/// </summary>
	/// <typeparam name="T">number type</typeparam>
	public class LibNumber<T> where T : IComparable<T>
	{
		/// <summary>
		/// Judgment value is within the range, both ends included.
		/// </summary>
		/// <param name="nValue">judgment target value.</param>
		/// <param name="nMin">minimum.</param>
		/// <param name="nMax">maximum.</param>
		/// <returns>true:nMin &lt;= nValue &lt;= nMax, false:outside</returns>
		public static bool IsWithin(T nValue, T nMin, T nMax)
		{
			return (nValue.CompareTo(nMin) >= 0 && nValue.CompareTo(nMax) <= 0);
		}
	}
	#endregion
}
