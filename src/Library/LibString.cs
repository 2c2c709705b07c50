using System;
using System.Collections.Specialized;
using System.Text;

namespace Welbetor.FAM3.Library
{
	#region LibString
	/// <summary>
	/// String helpers: checks, parsing, byte-based parts (Shift_JIS), access keys and CSV lines.
	/// </summary>
	public class LibString
	{
		#region Const
		private class Const
		{
			/// <summary>
			/// Shift_JIS: a full-width character counts two bytes, as the model names are counted.
			/// </summary>
			public const int CodePage = 932;
			public const char Mnemonic = '&';
			public const char CsvSeparator = ',';
			public const char CsvQuote = '"';
		}
		#endregion

		#region Check
		/// <summary>
		/// Judgment string is null or "".
		/// </summary>
		/// <param name="sText">judgment target string.</param>
		/// <returns>true:empty, false:not empty</returns>
		public static bool IsEmpty(string sText)
		{
			return String.IsNullOrEmpty(sText);
		}
		/// <summary>
		/// Judgment string is not empty and has digits 0-9 only.
		/// </summary>
		/// <param name="sText">judgment target string.</param>
		/// <returns>true:numeric, false:not numeric</returns>
		public static bool IsNumeric(string sText)
		{
			if (IsEmpty(sText))
			{
				return false;
			}
			foreach (char cChar in sText)
			{
				if (cChar < '0' || cChar > '9')
				{
					return false;
				}
			}
			return true;
		}
		#endregion

		#region Parse
		/// <summary>
		/// String data is converted to a number within the range.
		/// </summary>
		/// <param name="sText">converted string data.</param>
		/// <param name="nDefault">value given when the text is empty or wrong.</param>
		/// <param name="nMin">minimum.</param>
		/// <param name="nMax">maximum.</param>
		/// <param name="nValue">number (as 'out' parameter).</param>
		/// <returns>OK:a number within the range, Empty:no text, Error:not a number or out of range</returns>
		public static EnumCheckParamResult TryParse(string sText, short nDefault, short nMin, short nMax, out short nValue)
		{
			nValue = nDefault;
			if (IsEmpty(sText))
			{
				return EnumCheckParamResult.Empty;
			}
			short nTemp;
			if (!Int16.TryParse(sText, out nTemp) || !LibNumber<short>.IsWithin(nTemp, nMin, nMax))
			{
				return EnumCheckParamResult.Error;
			}
			nValue = nTemp;
			return EnumCheckParamResult.OK;
		}
		/// <summary>
		/// String data is converted to a member of the enum by its name.
		/// </summary>
		/// <param name="sText">member name.</param>
		/// <param name="oEnumType">enum type.</param>
		/// <param name="oDefault">value given when the text names no member.</param>
		/// <param name="oValue">member (as 'ref' parameter).</param>
		/// <returns>true:a member name, false:not a member name</returns>
		public static bool TryParse(string sText, Type oEnumType, object oDefault, ref object oValue)
		{
			if (sText != null && Enum.IsDefined(oEnumType, sText))
			{
				oValue = Enum.Parse(oEnumType, sText);
				return true;
			}
			oValue = oDefault;
			return false;
		}
		#endregion

		#region Byte string
		/// <summary>
		/// Byte length of the string.
		/// </summary>
		/// <param name="sText">string (null counts as "").</param>
		/// <returns>byte length.</returns>
		public static int LenB(string sText)
		{
			return GetEncoding().GetByteCount(ToText(sText));
		}
		/// <summary>
		/// Left part of the string by bytes.
		/// </summary>
		/// <param name="sText">string.</param>
		/// <param name="iLength">byte length.</param>
		/// <returns>left part.</returns>
		public static string LeftB(string sText, int iLength)
		{
			return MidB(sText, 1, iLength);
		}
		/// <summary>
		/// Right part of the string by bytes.
		/// </summary>
		/// <param name="sText">string.</param>
		/// <param name="iLength">byte length.</param>
		/// <returns>right part.</returns>
		public static string RightB(string sText, int iLength)
		{
			int iStart = LenB(sText) - iLength + 1;
			return MidB(sText, (iStart < 1) ? 1 : iStart, iLength);
		}
		/// <summary>
		/// Part of the string from the byte position to the end.
		/// </summary>
		/// <param name="sText">string.</param>
		/// <param name="iStart">byte position (the first is 1).</param>
		/// <returns>part of the string.</returns>
		public static string MidB(string sText, int iStart)
		{
			return MidB(sText, iStart, LenB(sText));
		}
		/// <summary>
		/// Part of the string by byte position and byte length; a part past the end gives what
		/// is there, or "".
		/// </summary>
		/// <param name="sText">string.</param>
		/// <param name="iStart">byte position (the first is 1).</param>
		/// <param name="iLength">byte length.</param>
		/// <returns>part of the string.</returns>
		public static string MidB(string sText, int iStart, int iLength)
		{
			Encoding oEncoding = GetEncoding();
			byte[] oBytes = oEncoding.GetBytes(ToText(sText));
			int iIndex = iStart - 1;
			iLength = Math.Min(iLength, oBytes.Length - iIndex);
			if (iLength <= 0)
			{
				return "";
			}
			return oEncoding.GetString(oBytes, iIndex, iLength);
		}
		#endregion

		#region Mnemonic
		/// <summary>
		/// Drops the access-key marks: "&amp;Edit" gives "Edit", "Copy(&amp;C)" gives "Copy";
		/// "&amp;&amp;" stands for one "&amp;".
		/// </summary>
		/// <param name="sText">text with access keys.</param>
		/// <returns>text without access keys.</returns>
		public static string TrimMnemonic(string sText)
		{
			sText = ToText(sText);
			int iIndex = sText.IndexOf("(" + Const.Mnemonic);
			if (iIndex >= 0 && iIndex + 3 < sText.Length && sText[iIndex + 3] == ')')
			{
				sText = sText.Remove(iIndex, 4);
			}
			StringBuilder oBuilder = new StringBuilder();
			for (int i = 0; i < sText.Length; i++)
			{
				// The mark is dropped and the character after it is kept, so "&&" keeps one "&".
				if (sText[i] == Const.Mnemonic && ++i == sText.Length)
				{
					break;
				}
				oBuilder.Append(sText[i]);
			}
			return oBuilder.ToString();
		}
		#endregion

		#region StringCollection
		/// <summary>
		/// New collection with the same strings.
		/// </summary>
		/// <param name="oSource">source collection (null gives an empty one).</param>
		/// <returns>new collection.</returns>
		public static StringCollection NewStringCollection(StringCollection oSource)
		{
			StringCollection oCollection = new StringCollection();
			if (oSource != null)
			{
				foreach (string sText in oSource)
				{
					oCollection.Add(sText);
				}
			}
			return oCollection;
		}
		#endregion

		#region CSV
		/// <summary>
		/// Makes one CSV line; a field holding a comma, a double quote or a line break is quoted,
		/// with inner quotes doubled.
		/// </summary>
		/// <param name="oFields">fields (null counts as none, a null field as "").</param>
		/// <returns>CSV line.</returns>
		public static string MakeCsvText(StringCollection oFields)
		{
			StringBuilder oBuilder = new StringBuilder();
			if (oFields == null)
			{
				return "";
			}
			for (int i = 0; i < oFields.Count; i++)
			{
				if (i > 0)
				{
					oBuilder.Append(Const.CsvSeparator);
				}
				string sField = ToText(oFields[i]);
				if (sField.IndexOfAny(new char[] { Const.CsvSeparator, Const.CsvQuote, '\r', '\n' }) >= 0)
				{
					string sQuote = Const.CsvQuote.ToString();
					sField = sQuote + sField.Replace(sQuote, sQuote + sQuote) + sQuote;
				}
				oBuilder.Append(sField);
			}
			return oBuilder.ToString();
		}
		/// <summary>
		/// Splits one CSV line made by MakeCsvText into its fields.
		/// </summary>
		/// <param name="sText">CSV line (null or "" gives no fields).</param>
		/// <returns>fields.</returns>
		public static StringCollection AnalyzeCsvText(string sText)
		{
			StringCollection oFields = new StringCollection();
			if (IsEmpty(sText))
			{
				return oFields;
			}
			StringBuilder oField = new StringBuilder();
			bool bQuoted = false;
			for (int i = 0; i < sText.Length; i++)
			{
				char cChar = sText[i];
				if (bQuoted)
				{
					if (cChar != Const.CsvQuote)
					{
						oField.Append(cChar);
					}
					else if (i + 1 < sText.Length && sText[i + 1] == Const.CsvQuote)
					{
						// A doubled quote stands for one quote.
						oField.Append(cChar);
						i++;
					}
					else
					{
						bQuoted = false;
					}
				}
				else if (cChar == Const.CsvQuote)
				{
					bQuoted = true;
				}
				else if (cChar == Const.CsvSeparator)
				{
					oFields.Add(oField.ToString());
					oField.Length = 0;
				}
				else
				{
					oField.Append(cChar);
				}
			}
			oFields.Add(oField.ToString());
			return oFields;
		}
		#endregion

		#region Private
		private static Encoding GetEncoding()
		{
			return Encoding.GetEncoding(Const.CodePage);
		}
		private static string ToText(string sText)
		{
			return (sText == null) ? "" : sText;
		}
		#endregion
	}
	#endregion
}
