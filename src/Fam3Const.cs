using System;
using System.Text;
using Welbetor.FAM3.Library;

namespace Welbetor.FAM3
{
	#region Fa-M3 CPU 各定数
	/// <summary>
	/// Fa-M3 constants.
	/// </summary>
	public class Fam3Const
	{
		#region Fa-M3 UNIR Unit No Const
		/// <summary>
		///  Each Fa-M3 Unit No Const class.
		/// </summary>
		public class UnitNo
		{
			public const Int16 Min = 0;
			public const Int16 Max = 7;
			/// <summary>
			/// Base Unit No max number.
			/// </summary>
			public const Int16 Num = 8;
			public const Int16 Main = 0;
			/// <summary>
			/// Invalid unit no.
			/// </summary>
			public const Int16 Unknown = -1;
			/// <summary>
			/// Judgment Unit No is valid or not.
			/// </summary>
			/// <param name="nValue">judgment target value.</param>
			/// <returns>true:Unit No valid, false:Unit No invalid</returns>
			public static bool IsValid(Int16 nValue)
			{
				return LibNumber<Int16>.IsWithin(nValue, UnitNo.Min, UnitNo.Max);
			}
			/// <summary>
			/// Judgment Unit No is main unit number.
			/// </summary>
			/// <param name="nValue">judgment target value.</param>
			/// <returns>true:main unit number, false:not main unit number</returns>
			public static bool IsMain(Int16 nValue)
			{
				return nValue.Equals(UnitNo.Main);
			}
			/// <summary>
			/// Judgment Unit No is sub unit number.
			/// </summary>
			/// <param name="nValue">judgment target value.</param>
			/// <returns>true:sub unit number, false:not sub unit number</returns>
			public static bool IsSub(Int16 nValue)
			{
				if (!IsValid(nValue))
				{
					return false;
				}
				//
				return !IsMain(nValue);
			}
		}
		#endregion

		#region Fa-M3 UNIT Slot No Const
		/// <summary>
		/// Each Fa-M3 Slot No Const class.
		/// </summary>
		public class SlotNo
		{
			public const Int16 Min = 1;
			public const Int16 Max = 16;
			public const Int16 Num = 16;
			/// <summary>
			/// Invalid Unit Slot No.
			/// </summary>
			public const Int16 Unknown = 0;
			/// <summary>
			/// Judgment Slot No is valid or not.
			/// </summary>
			/// <param name="nValue">judgment target value.</param>
			/// <returns>true:Slot No valid, false:Slot No invalid</returns>
			public static bool IsValid(Int16 nValue)
			{
				return LibNumber<Int16>.IsWithin(nValue, SlotNo.Min, SlotNo.Max);
			}
		}
		#endregion

		#region Fa-M3 UNIT Unit Slot No Const
		/// <summary>
		/// Each Fa-M3 Unit Slot No Const class.
		/// </summary>
		public class UnitSlotNo
		{
			public const Int16 Min = 1;
			/// <summary>
			/// Unit and slot pack as unit*100+slot, so the largest value is 7*100+16 = 716.
			/// </summary>
			public const Int16 Max = Fam3Const.UnitNo.Max * ToSlotNoMultiplier + Fam3Const.SlotNo.Max;
			/// <summary>
			/// Base Unit Slot max number.
			/// </summary>
			public const Int16 Num = Fam3Const.UnitNo.Num * Fam3Const.SlotNo.Num;
			/// <summary>
			/// Invalid Unit Slot No.
			/// </summary>
			public const Int16 Unknown = 0;
			private const Int16 ToSlotNoMultiplier = 100;
			private const string ToStringFormat = "000";
			/// <summary>
			/// Return Unit Slot No.
			/// </summary>
			/// <param name="nUnitNo">Unit No.</param>
			/// <param name="nSlotNo">Slot No.</param>
			/// <returns>unit slot number<returns>
			public static Int16 GetUnitSlotNo(Int16 nUnitNo, Int16 nSlotNo)
			{
				// Example: unit 2, slot 5 gives 205. No range check is made; slot must stay below
				// 100 or it carries into the unit part.
				return (Int16)((nUnitNo * ToSlotNoMultiplier) + nSlotNo);
			}
			/// <summary>
			/// Judgment Unit Slot No is Unit No.
			/// </summary>
			/// <param name="nUnitSlotNo">Unit Slot No.</param>
			/// <returns>unit number<returns>
			public static Int16 GetUnitNo(Int16 nUnitSlotNo)
			{
				// Integer division drops the slot part: 205 / 100 = 2.
				return (Int16)(nUnitSlotNo / Fam3Const.UnitSlotNo.ToSlotNoMultiplier);
			}
			/// <summary>
			/// Judgment Unit Slot No is Slot No.
			/// </summary>
			/// <param name="nUnitSlotNo">Unit Slot No.</param>
			/// <returns>unit slot number<returns>
			public static Int16 GetSlotNo(Int16 nUnitSlotNo)
			{
				// 205 % 100 = 5. Negative input gives a negative remainder, which SlotNo.IsValid
				// then rejects.
				return (Int16)(nUnitSlotNo % Fam3Const.UnitSlotNo.ToSlotNoMultiplier);
			}
			public static Int16 GetCpuNo(Int16 nUnitNo, Int16 nSlotNo)
			{
				// A CPU sits only in the main unit, so its slot number doubles as the CPU number.
				if (!IsValidCpu(nUnitNo, nSlotNo))
				{
					return Fam3Const.CpuNo.Unknown;
				}
				//
				return nSlotNo;
			}
			/// <summary>
			/// Judgment if valid Unit Slot No.
			/// </summary>
			/// <param name="nUnitSlotNo">Unit Slot No.</param>
			/// <returns>true:valid Unit Slot No, false:invalid Unit Slot No</returns>
			public static bool IsValid(Int16 nUnitSlotNo)
			{
				// Splitting first means 0 (Unknown) fails, since slot 0 is below SlotNo.Min.
				return IsValid(GetUnitNo(nUnitSlotNo), GetSlotNo(nUnitSlotNo));
			}
			/// <summary>
			/// Judgment if valid Unit Slot No.
			/// </summary>
			/// <param name="nUnitNo">Unit No.</param>
			/// <param name="nSlotNo">Slot No.</param>
			/// <returns>true:valid Unit Slot No, false:invalid Unit Slot No</returns>
			public static bool IsValid(Int16 nUnitNo, Int16 nSlotNo)
			{
				if (!UnitNo.IsValid(nUnitNo))
				{
					return false;
				}
				return SlotNo.IsValid(nSlotNo);
			}
			/// <summary>
			/// Judgment if valid CPU Unit Slot No.
			/// </summary>
			/// <param name="nUnitSlotNo">Unit Slot No.</param>
			/// <returns>true:valid CPU Unit Slot No, false:invalid CPU Unit Slot No</returns>
			public static bool IsValidCpu(Int16 nUnitSlotNo)
			{
				return IsValidCpu(GetUnitNo(nUnitSlotNo), GetSlotNo(nUnitSlotNo));
			}
			/// <summary>
			/// Judgment if valid CPU Unit Slot No.
			/// </summary>
			/// <param name="nUnitNo">Unit No.</param>
			/// <param name="nSlotNo">Slot No.</param>
			/// <returns>true:valid CPU Unit Slot No, false:invalid CPU Unit Slot No</returns>
			public static bool IsValidCpu(Int16 nUnitNo, Int16 nSlotNo)
			{
				// Only unit 0 may hold CPUs, and only in slots 1 to 4.
				if (!nUnitNo.Equals(UnitNo.Main))
				{
					return false;
				}
				return CpuNo.IsValid(nSlotNo);
			}
			/// <summary>
			/// Return String from Unit Slot No.
			/// </summary>
			/// <param name="nUnitSlotNo">Unit Slot No.</param>
			/// <returns>formatted specified Unit Slot No.</returns>
			public static string ToString(Int16 nUnitSlotNo)
			{
				// Pads to three digits, so unit 0 slot 3 shows as "003".
				return nUnitSlotNo.ToString(ToStringFormat);
			}
			/// <summary>
			/// Return String from Unit No and Slot No.
			/// </summary>
			/// <param name="nUnitNo">Unit No.</param>
			/// <param name="nSlotNo">Slot No.</param>
			/// <returns>formatted specified Unit Slot No.</returns>
			public static string ToString(Int16 nUnitNo, Int16 nSlotNo)
			{
				return UnitSlotNo.ToString(GetUnitSlotNo(nUnitNo, nSlotNo));
			}
			/// <summary>
			/// Try Unit Slot No from string.
			/// </summary>
			/// <param name="sText">Try target string.</param>
			/// <param name="nUnitSlotNo">Return Unit Slot No.</param>
			/// <returns>true:Valid Unit Slot No, false:Invalid Unit Slot No</returns>
			public static bool TryParse(string sText, out Int16 nUnitSlotNo)
			{
				// Text that is not a 16-bit integer fails before any range check; the out value is
				// then 0.
				if (!Int16.TryParse(sText, out nUnitSlotNo))
				{
					return false;
				}
				return IsValid(nUnitSlotNo);
			}
		}
		#endregion

		#region Fa-M3 CPU CPU No Const
		/// <summary>
		/// Each Fa-M3 CPU No Const class.
		/// In addition, Judgment of CPU No is performed.
		/// </summary>
		public class CpuNo
		{
			/// <summary>
			/// CPU No default.
			/// Default: Main CPU No.
			/// </summary>
			public const Int16 Default = CpuNo.Main;
			public const Int16 Min = 1;
			public const Int16 Max = 4;
			/// <summary>
			/// CPU No max number.
			/// </summary>
			public const Int16 Num = CpuNo.Max;
			/// <summary>
			/// Invalid CPU.
			/// </summary>
			public const Int16 Unknown = 0;
			//Main CPU No.
			public const Int16 Main = CpuNo.Min;
			/// <summary>
			/// Add-On CPU number of first.
			/// </summary>
			public const Int16 AddonMin = CpuNo.Min + 1;
			/// <summary>
			/// Add-On CPU number of last.
			/// </summary>
			public const Int16 AddonMax = CpuNo.Max;
			/// <summary>
			/// Add-On CPU count.
			/// </summary>
			public const Int16 AddonCount = CpuNo.AddonMax - CpuNo.AddonMin + 1;
			/// <summary>
			/// Judgment CPU No is valid or not.
			/// </summary>
			/// <param name="nValue">judgment target value.</param>
			/// <returns>true:CPU No valid, false:CPU No invalid</returns>
			public static bool IsValid(Int16 nValue)
			{
				return LibNumber<Int16>.IsWithin(nValue, CpuNo.Min, CpuNo.Max);
			}
			/// <summary>
			/// Convert cpu no to unit slot no.
			/// </summary>
			/// <param name="nCpuNo">cpu no.</param>
			/// <returns>unit slot no.</returns>
			public static Int16 GetUnitSlotNo(Int16 nCpuNo)
			{
				// Invalid CPU numbers map to 0, which GetUnitSlotNo(out, out) uses as its failure
				// marker.
				if (!CpuNo.IsValid(nCpuNo))
				{
					return Fam3Const.UnitSlotNo.Unknown;
				}
				//
				return Fam3Const.UnitSlotNo.GetUnitSlotNo(Fam3Const.UnitNo.Main, nCpuNo);
			}
			/// <summary>
			/// Convert cpu no to unit no and slot no.
			/// </summary>
			/// <param name="nCpuNo">cpu no.</param>
			/// <param name="nUnitNo">unit no.</param>
			/// <param name="nSlotNo">slot no.</param>
			/// <returns>unit no and slot no.</returns>
			public static bool GetUnitSlotNo(Int16 nCpuNo, out Int16 nUnitNo, out Int16 nSlotNo)
			{
				Int16 nUnitSlotNo = GetUnitSlotNo(nCpuNo);
				if (nUnitSlotNo == Fam3Const.UnitSlotNo.Unknown)
				{
					// On failure both outputs get their Unknown values (-1 and 0), not zero.
					nUnitNo = Fam3Const.UnitNo.Unknown;
					nSlotNo = Fam3Const.SlotNo.Unknown;
					return false;
				}
				//
				nUnitNo = Fam3Const.UnitSlotNo.GetUnitNo(nUnitSlotNo);
				nSlotNo = Fam3Const.UnitSlotNo.GetSlotNo(nUnitSlotNo);
				return true;
			}
			///<summary>
			///  String data is converted to Fa-M3 CPU No ( Int16 ).
			/// Judgment also is performed. 
			///</summary>
			/// <param name="sText">converted string data.</param>
			/// <param name="nCpuNo">Fa-M3 CPU No (as 'out' parameter).</param>
			/// <returns>convert result</returns>
			public static EnumCheckParamResult TryParse(string sText, out Int16 nCpuNo)
			{
				// The result is a three-way check code; Default (the main CPU) is handed in for
				// LibString to use.
				return LibString.TryParse(sText, CpuNo.Default, CpuNo.Min, CpuNo.Max, out nCpuNo);
			}
		}
		#endregion

		#region LINK No Const
		/// <summary>
		/// Each Fa-M3 Link No Const class.
		/// </summary>
		public class LinkNo
		{
			public const Int16 Min = 1;
			public const Int16 Max = 8;
			public const Int16 Num = 8;
			/// <summary>
			/// Judgment Link No is valid or not.
			/// </summary>
			/// <param name="nValue">judgment target value.</param>
			/// <returns>true:Link No valid, false:Link No invalid</returns>
			public static bool IsValid(Int16 nValue)
			{
				// 範囲指定オーバーロード
				return LibNumber<Int16>.IsWithin(nValue, LinkNo.Min, LinkNo.Max);
			}
		}
		#endregion

		#region Model Const
		/// <summary>
		/// Each Fa-M3 Model Const class.
		/// </summary>
		public class Model
		{
			/// <summary>
			/// Length of full model string.
			/// </summary>
			private const Int32 FullLength = 9;
			/// <summary>
			/// Length of short model string.
			/// </summary>
			private const Int32 ShortLength = 7;
			/// <summary>
			/// Main model offset.
			/// </summary>
			private const Int32 MainOffset = 3;
			/// <summary>
			/// Main model length.
			/// </summary>
			private const Int32 MainLength = 4;
			/// <summary>
			/// Sub model length.
			/// </summary>
			private const Int32 SubLength = 2;
			/// <summary>
			/// Default Model.
			/// </summary>
			private const string Default = "";
			/// <summary>
			/// Prefix string.
			/// </summary>
			private const string Prefix = "F3";
			/// <summary>
			/// Kugiri string.
			/// </summary>
			private const string Kugiri = "-";
			/// <summary>
			/// Kugiri offset.
			/// </summary>
			private const Int32 KugiriOffset = Model.MainOffset + Model.MainLength;
			/// <summary>
			/// Valid model name(full model or short model) ?
			/// </summary>
			/// <param name="sModel"></param>
			/// <returns></returns>
			public static bool IsValid(string sModel)
			{
				// Only the byte length and the "F3" prefix are checked; the "-" position and the
				// characters are not.
				Int32 iLength = LibString.LenB(sModel);
				if (iLength == FullLength)
				{
					// F3xxxx-xx
					string sTemp = LibString.LeftB(sModel, Prefix.Length);
					if (sTemp != Prefix)
					{
						return false;
					}
					return true;
				}
				else if (iLength == ShortLength)
				{
					// xxxx-xx
					return true;
				}
				// Any other length, including a bare four-character main model, is not a valid
				// model.
				return false;
			}
			/// <summary>
			/// Valid model name(full model) ?
			/// </summary>
			/// <param name="sModel"></param>
			/// <returns></returns>
			public static bool IsValidFullModel(string sModel)
			{
				Int32 iLength = LibString.LenB(sModel);
				if (iLength != FullLength)
				{
					// 9文字以外は不可 F3xxxx-xx
					return false;
				}
				// 最初の二文字が「F3」
				string sTemp = LibString.LeftB(sModel, Prefix.Length);
				if (sTemp != Prefix)
				{
					return false;
				}
				//
				return true;
			}
			/// <summary>
			/// Valid model name(main model) ?
			/// </summary>
			/// <param name="sModel"></param>
			/// <returns></returns>
			public static bool IsMainModel(string sModel)
			{
				Int32 iLength = LibString.LenB(sModel);
				// Length alone decides; "BP32" qualifies, and so does any other four-byte text.
				return iLength == Model.MainLength;
			}
			/// <summary>
			/// Get main model from "F3BP32-00"
			/// </summary>
			/// <param name="sModel"></param>
			/// <returns></returns>
			public static string GetMainModel(string sModel)
			{
				int iLength = LibString.LenB(sModel);

				// Example: "F3BP32-00" gives "BP32" from offset 3, length 4 (LibString offsets
				// start at 1).
				if (iLength == Model.FullLength)
				{
					// F3xxxx-xx は、"BP32"
					return LibString.MidB(sModel, Model.MainOffset, Model.MainLength);
				}
				else if (iLength == Model.ShortLength)
				{
					// xxxx-xx は、"BP32"
					return LibString.LeftB(sModel, Model.MainLength);
				}
				else if (iLength == Model.MainLength)
				{
					// Already a main model; returned as is.
					return sModel;
				}
				//
				return Default;
			}
			/// <summary>
			/// Get sub model from "F3BP32-00"
			/// </summary>
			/// <param name="sModel"></param>
			/// <returns></returns>
			public static string GetSubModel(string sModel)
			{
				Int32 iLength = LibString.LenB(sModel);
				// Both the full and short forms end in the two sub-model characters.
				if (iLength == Model.FullLength
					|| iLength == Model.ShortLength)
				{
					// "00"
					return LibString.RightB(sModel, Model.SubLength);
				}
				//
				return Default;
			}
			/// <summary>
			/// Get model from main and sub model.
			/// </summary>
			/// <param name="sMainModel">main model</param>
			/// <param name="sSubModel">sub model</param>
			/// <returns>Get model from main and sub model.</returns>
			public static string GetModel(string sMainModel, string sSubModel)
			{
				// The inputs are not checked; GetModel("BP32","00") gives "F3BP32-00" only when
				// both have the expected lengths.
				System.Text.StringBuilder sb = new System.Text.StringBuilder(Model.Prefix);
				// "F3"
				sb.Append(sMainModel);
				// "F3BP32"
				sb.Append(Model.Kugiri);
				// "F3BP32-"
				sb.Append(sSubModel);
				// "F3BP32-00"
				return sb.ToString();
			}
			/// <summary>
			/// Compare model(not case-sensitive)
			/// </summary>
			/// <param name="sModelA">comparative string A</param>
			/// <param name="sModelB">comparative string B</param>
			/// <returns>equals string</returns>
			public static bool EqualsModel(String sModelA, String sModelB)
			{
				// The true argument makes the comparison ignore case.
				return String.Compare(sModelA, sModelB, true) == 0;
			}
			/// <summary>
			/// Compare main model(not case-sensitive)
			/// </summary>
			/// <param name="sModelA">comparative string A</param>
			/// <param name="sModelB">comparative string B</param>
			/// <returns>equals string</returns>
			public static bool EqualsMainModel(String sModelA, String sModelB)
			{
				string sMainModelA = GetMainModel(sModelA);
				string sMainModelB = GetMainModel(sModelB);
				// Two unrecognised lengths both reduce to "" and so compare equal.
				return String.Compare(sMainModelA, sMainModelB, true) == 0;
			}
			/// <summary>
			/// Add profix "F3" to model
			/// </summary>
			/// <param name="sModel">Model string.</param>
			/// <returns>add string.</returns>
			public static string AddPrefix(string sModel)
			{
				// "BP32-00"
				System.Text.StringBuilder sb = new System.Text.StringBuilder(Model.Prefix);
				// "F3"
				sb.Append(sModel);
				// "F3BP32-00"
				return sb.ToString();
			}
		}
		#endregion
	}
	#endregion
}
