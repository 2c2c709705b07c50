/*
 * Converts CPU device strings such as D00012 or /D00012 to a device type and address and back,
 * maps type, signal type and data type names, and checks an address against global and local
 * address maps. Parsing runs from GetDevice through GetDeviceAddress and GetDeviceType, and both
 * of those call IsDeviceType to read the type letter, so the text is scanned more than once. E and
 * R addresses above their limits are promoted to ExE and ExR, while ToDeviceTypeString folds those
 * back to the plain letters. Most methods catch every exception and return an empty string,
 * Unknown, 0 or false instead. The nested Const class holds the address layout.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Welbetor.FAM3.Library;

namespace Welbetor.FAM3.Tag.Fam3
{
	#region Library
	/// <summary>
	/// FAM3 confirmation of device and conversion process.
	/// </summary>
	public class Library
	{
		/// <summary>
		/// Minimum of relay address(Global-High).
		/// </summary>
		public const uint ExE_MinAddress = Const.E_Limits + 1;
		/// <summary>
		/// Minimum of resister address(Global-High).
		/// </summary>
		public const uint ExR_MinAddress = Const.R_Limits + 1;

		/// <summary>
		/// Return device string from device type and address.
		/// </summary>
		/// <param name="eDeviceType"></param>
		/// <param name="iAddress"></param>
		/// <returns></returns>
		public static string ToDeviceString(EnumCpuDeviceType eDeviceType, uint iAddress)
		{
			// Builds the text only when the type has a name and the address is at least 1; either
			// failure, or any exception, yields an empty string.
			try
			{
				// Convert device KIND.
				string sDeviceType = Library.ToDeviceTypeString(eDeviceType);
				// Check
				if (sDeviceType.Equals(""))
				{
					return "";
				}
				else if (iAddress < Const.MinAddress)
				{
					return "";
				}
				// Convert address.
				string sAddressDec = String.Format("{0:D5}", iAddress);
				// Make device string.
				System.Text.StringBuilder sbDevice = new System.Text.StringBuilder(sDeviceType);
				// The address is zero-padded to at least five digits, so D with 12 gives D00012
				// and LocalD with 12 gives /D00012; an address above 99999 simply gets more
				// digits.
				sbDevice.Append(sAddressDec);
				return sbDevice.ToString();
			}
			catch
			{
				return "";
			}
		}
		/// <summary>
		/// Convert enum of device type.
		/// </summary>
		/// <param name="eDeviceType">Device type enum.</param>
		/// <returns>Device type string.</returns>
		public static string ToDeviceTypeString(EnumCpuDeviceType eDeviceType)
		{
			string sDeviceType;
			//
			try
			{
				// Unknown and the Num end marker have no text; the empty result is what
				// ToDeviceString checks to reject them.
				if (eDeviceType == EnumCpuDeviceType.Unknown
					|| eDeviceType == EnumCpuDeviceType.Num)
				{
					sDeviceType = "";
				}
				else if (eDeviceType == EnumCpuDeviceType.ExE)
				{
					// ExE and ExR are written with the plain E and R letters, so ExE with 2049
					// becomes E02049 and is told apart again only by the address limit when
					// parsed.
					sDeviceType = Const.DeviceType.E;
				}
				else if (eDeviceType == EnumCpuDeviceType.ExR)
				{
					sDeviceType = Const.DeviceType.R;
				}
				else if (eDeviceType == EnumCpuDeviceType.LocalI)
				{
					// Local types get the slash form, for example LocalD becomes /D, which
					// GetDeviceAddress later skips as a two-character prefix.
					sDeviceType = Const.DeviceType.LocalI;
				}
				else if (eDeviceType == EnumCpuDeviceType.LocalD)
				{
					sDeviceType = Const.DeviceType.LocalD;
				}
				else if (eDeviceType == EnumCpuDeviceType.LocalF)
				{
					sDeviceType = Const.DeviceType.LocalF;
				}
				else if (eDeviceType == EnumCpuDeviceType.LocalB)
				{
					sDeviceType = Const.DeviceType.LocalB;
				}
				else if (eDeviceType == EnumCpuDeviceType.LocalT)
				{
					sDeviceType = Const.DeviceType.LocalT;
				}
				else if (eDeviceType == EnumCpuDeviceType.LocalC)
				{
					sDeviceType = Const.DeviceType.LocalC;
				}
				else
				{
					// Every remaining type is written as its enum name, so X gives X and D gives
					// D.
					sDeviceType = eDeviceType.ToString();
				}
			}
			catch
			{
				return "";
			}
			return sDeviceType;
		}
		/// <summary>
		/// Convert string to EnumDeviceType.
		/// </summary>
		/// <param name="sDeviceType">device type</param>
		/// <param name="iAddress">address</param>
		/// <returns>EnumCpuDeviceType</returns>
		public static EnumCpuDeviceType ToDeviceType(string sDeviceType, uint iAddress)
		{
			EnumCpuDeviceType eDevice;
			//
			try
			{
				// The match is exact and case-sensitive, unlike IsDeviceType, so x gives Unknown
				// here; a null string also falls to the default branch.
				switch (sDeviceType)
				{
					case Const.DeviceType.X:
						eDevice = EnumCpuDeviceType.X;
						break;
					case Const.DeviceType.Y:
						eDevice = EnumCpuDeviceType.Y;
						break;
					case Const.DeviceType.I:
						eDevice = EnumCpuDeviceType.I;
						break;
					case Const.DeviceType.E:
					case Const.DeviceType.ExE:
						// E and ExE are chosen by the address, not the text: ExE with 100 gives E
						// and E with 2049 gives ExE, since E_Limits is 2048.
						if (iAddress <= Const.E_Limits)
						{
							eDevice = EnumCpuDeviceType.E;
						}
						else
						{
							eDevice = EnumCpuDeviceType.ExE;
						}
						break;
					case Const.DeviceType.L:
						eDevice = EnumCpuDeviceType.L;
						break;
					case Const.DeviceType.M:
						eDevice = EnumCpuDeviceType.M;
						break;
					case Const.DeviceType.T:
						eDevice = EnumCpuDeviceType.T;
						break;
					case Const.DeviceType.C:
						eDevice = EnumCpuDeviceType.C;
						break;
					case Const.DeviceType.D:
						eDevice = EnumCpuDeviceType.D;
						break;
					case Const.DeviceType.F:
						eDevice = EnumCpuDeviceType.F;
						break;
					case Const.DeviceType.B:
						eDevice = EnumCpuDeviceType.B;
						break;
					case Const.DeviceType.R:
					case Const.DeviceType.ExR:
						// Same rule with R_Limits 1024: R with 1024 stays R, R with 1025 becomes
						// ExR.
						if (iAddress <= Const.R_Limits)
						{
							eDevice = EnumCpuDeviceType.R;
						}
						else
						{
							eDevice = EnumCpuDeviceType.ExR;
						}
						break;
					case Const.DeviceType.W:
						eDevice = EnumCpuDeviceType.W;
						break;
					case Const.DeviceType.Z:
						eDevice = EnumCpuDeviceType.Z;
						break;
					case Const.DeviceType.V:
						eDevice = EnumCpuDeviceType.V;
						break;
					case Const.DeviceType.LocalI:
						eDevice = EnumCpuDeviceType.LocalI;
						break;
					case Const.DeviceType.LocalD:
						eDevice = EnumCpuDeviceType.LocalD;
						break;
					case Const.DeviceType.LocalF:
						eDevice = EnumCpuDeviceType.LocalF;
						break;
					case Const.DeviceType.LocalB:
						eDevice = EnumCpuDeviceType.LocalB;
						break;
					case Const.DeviceType.LocalT:
						eDevice = EnumCpuDeviceType.LocalT;
						break;
					case Const.DeviceType.LocalC:
						eDevice = EnumCpuDeviceType.LocalC;
						break;
					case Const.DeviceType.H:
						eDevice = EnumCpuDeviceType.H;
						break;
					case Const.DeviceType.A:
						eDevice = EnumCpuDeviceType.A;
						break;
					case Const.DeviceType.U:
						eDevice = EnumCpuDeviceType.U;
						break;
					// Any other text, such as a lower-case letter or an empty string, gives
					// Unknown.
					default:
						eDevice = EnumCpuDeviceType.Unknown;
						break;
				}
			}
			catch
			{
				eDevice = EnumCpuDeviceType.Unknown;
			}
			//
			return eDevice;
		}
		/// <summary>
		/// convert string to device type(relay) regardless of address.
		/// </summary>
		/// <param name="sRelayType">relay device type.</param>
		/// <returns>relay device string or unknown.</returns>
		public static EnumCpuDeviceType ToRelayType(string sRelayType)
		{
			EnumCpuDeviceType eDevice;
			
			try
			{
				// Only X and Y are recognised; every other type, even a valid one, gives Unknown.
				switch (sRelayType)
				{
					case Const.DeviceType.X:
						eDevice = EnumCpuDeviceType.X;
						break;
					case Const.DeviceType.Y:
						eDevice = EnumCpuDeviceType.Y;
						break;
					default:
						eDevice = EnumCpuDeviceType.Unknown;
						break;
				}
			}
			catch
			{
				eDevice = EnumCpuDeviceType.Unknown;
			}
			//
			return eDevice;
		}
		/// <summary>
		/// Convert string to EnumBlockType.
		/// </summary>
		/// <param name="sBlockType"></param>
		/// <returns></returns>
		public static EnumSigType ToSigType(string sBlockType)
		{
			EnumSigType eBlockType;
			//
			try
			{
				// The names must match exactly, case included; anything else, null too, gives
				// Unknown.
				switch (sBlockType)
				{
					case Const.SignalType.Common:
						eBlockType = EnumSigType.Common;
						break;
					case Const.SignalType.Block:
						eBlockType = EnumSigType.Block;
						break;
					case Const.SignalType.Macro:
						eBlockType = EnumSigType.Macro;
						break;
					default:
						eBlockType = EnumSigType.Unknown;
						break;
				}
			}
			catch
			{
				eBlockType = EnumSigType.Unknown;
			}
			//
			return eBlockType;
		}
		/// <summary>
		/// Convert enum to string of data type.
		/// </summary>
		/// <param name="eDataType">data type enum</param>
		/// <returns>string of data type</returns>
		public static string ToRegisterDataTypeString(EnumDataType eDataType)
		{
			string sDataType = "";

			// Types without an entry here give an empty string rather than an exception.
			switch (eDataType)
			{
				case EnumDataType.WordDEC:
					sDataType = Const.DataType.IntD;
					break;
				case EnumDataType.WordHEX:
					sDataType = Const.DataType.IntH;
					break;
				case EnumDataType.LWordDEC:
					sDataType = Const.DataType.LongD;
					break;
				case EnumDataType.LWordHEX:
					sDataType = Const.DataType.LongH;
					break;
				case EnumDataType.Float:
					sDataType = Const.DataType.Float;
					break;
				case EnumDataType.Char:
					sDataType = Const.DataType.Char;
					break;
				case EnumDataType.Bin:
					sDataType = Const.DataType.BIN;
					break;
				default:
					sDataType = "";
					break;
			}

			return sDataType;
		}
		/// <summary>
		/// Judgment and return device type and address for device string.
		/// </summary>
		/// <param name="sDeviceString">device string.</param>
		/// <param name="eDeviceType">device type(out).</param>
		/// <param name="iAddress">address(out).</param>
		/// <returns>assertion result.</returns>
		public static bool GetDevice(string sDeviceString, out EnumCpuDeviceType eDeviceType, out uint iAddress)
		{
			// Both outputs are set first, so every false return leaves Unknown and 0.
			eDeviceType = EnumCpuDeviceType.Unknown;
			iAddress = 0;
			//
			try
			{
				// Get devide address.
				if ((iAddress = Library.GetDeviceAddress(sDeviceString)) == 0)
				{
					// Address 0 doubles as the failure value because valid addresses start at
					// MinAddress 1.
					return false;
				}
				// Get devide type.
				if ((eDeviceType = Library.GetDeviceType(sDeviceString)) == EnumCpuDeviceType.Unknown)
				{
					// The address is cleared too, so on failure the caller never gets an address
					// without its type.
					iAddress = 0;
					return false;
				}
			}
			catch
			{
				return false;
			}
			//
			return true;
		}
		/// <summary>
		/// Retrun device type of device string.
		/// </summary>
		/// <param name="sDeviceString">device string.</param>
		/// <returns>device type</returns>
		public static EnumCpuDeviceType GetDeviceType(string sDeviceString)
		{
			EnumCpuDeviceType eDevice = EnumCpuDeviceType.Unknown;
			uint iAddress = 0;
			//
			try
			{
				// Get devide address.
				if ((iAddress = Library.GetDeviceAddress(sDeviceString)) == 0)
				{
					// A string without a usable address is rejected even when its type letter is
					// known.
					return EnumCpuDeviceType.Unknown;
				}
				// Get devide type.
				if (Library.IsDeviceType(sDeviceString, out eDevice))
				{
					// IsDeviceType only yields the plain letter, so extended types come from the
					// address: E02049 gives ExE and R01025 gives ExR, while E02048 stays E.
					if (eDevice == EnumCpuDeviceType.E
						&& iAddress > Const.E_Limits)
					{
						// ExE
						eDevice = EnumCpuDeviceType.ExE;
					}
					else if (eDevice == EnumCpuDeviceType.R
						&& iAddress > Const.R_Limits)
					{
						// ExR
						eDevice = EnumCpuDeviceType.ExR;
					}
				}
			}
			catch
			{
				return EnumCpuDeviceType.Unknown;
			}
			//
			return eDevice;
		}
		/// <summary>
		/// Retrun address of device string.
		/// </summary>
		/// <param name="sDeviceString">device string.</param>
		/// <returns>device address.</returns>
		public static uint GetDeviceAddress(string sDeviceString)
		{
			string sAddress;
			EnumCpuDeviceType eDeviceType;
			UInt32 iAddress = 0;
			//
			try
			{
				// Verification assertion device type.
				if (!Library.IsDeviceType(sDeviceString, out eDeviceType))
				{
					// IsDeviceType also rejects empty and null strings by catching the indexing
					// failure, so the character check below always has a first character.
					return iAddress;
				}
				// Get string that be include address.
				if (sDeviceString[0].Equals(Const.ReverseSlash))
				{
					// Delete "/%"(pointer with local relay).
					// Local relay?
					sAddress = LibString.MidB(sDeviceString, 3);
				}
				else
				{
					// Delete D％.
					sAddress = LibString.MidB(sDeviceString, 2);
				}
				// String text to uint.
				if (LibString.IsNumeric(sAddress))
				{
					// The address text follows the two-character local prefix or the single type
					// letter, so /D00012 and D00012 both give 12. Text that is not numeric leaves
					// 0; the TryParse result is not checked, so text beyond the UInt32 range also
					// leaves 0, and D00000 fails the MinAddress check.
					UInt32.TryParse(sAddress, out iAddress);
					if (iAddress < Const.MinAddress)
					{
						// Mistake of conversion.
						iAddress = 0;
					}
				}
			}
			catch
			{
				// Mistake of Exception.
				return iAddress = 0;
			}
			//
			return iAddress;
		}
		/// <summary>
		/// Judgment double slash while judging device type.
		/// </summary>
		/// <param name="sDeviceString"></param>
		/// <param name="eDeviceType"></param>
		/// <returns></returns>
		private static bool IsDeviceType(string sDeviceString, out EnumCpuDeviceType eDeviceType)
		{
			// The outputs start at Unknown so any failure path, including a caught exception,
			// reports Unknown with false.
			eDeviceType = EnumCpuDeviceType.Unknown;
			string sDeviceNameString = "";
			//
			try
			{
				// Get string of device type name. 
				//
				if (sDeviceString[0].Equals(Const.ReverseSlash))
				{
					// Local relay?
					sDeviceNameString = string.Format(Const.LocalString, LibString.MidB(sDeviceString, 2, 1));
				}
				else
				{
					// Otherwise only the first character names the type, so X00305 yields X; a
					// slash string yields Local plus its second character, for example /D00012
					// gives LocalD.
					sDeviceNameString = LibString.MidB(sDeviceString, 1, 1);
				}
				// Search device type.
				for (EnumCpuDeviceType i = EnumCpuDeviceType.X; i < EnumCpuDeviceType.Num; ++i)
				{
					// Each enum value from X up to, not including, Num is compared by name
					// ignoring case, so x matches X and /d gives Locald, which matches LocalD.
					// Only types declared in that range can be found, and ExE and ExR never match
					// since the candidate is one letter or Local plus one.
					if (String.Compare(sDeviceNameString, i.ToString(), true) == 0)
					{
						eDeviceType = i;
						// Return normal answer.
						return true;
					}
				}
			}
			catch
			{
				// Mistake of Exception.
			}
			//
			return false;
		}
		/// <summary>
		/// Judge valid of bit or word.
		/// </summary>
		/// <param name="eDeviceType"></param>
		/// <returns></returns>
		public static bool GetBitType(EnumCpuDeviceType eDeviceType)
		{
			// Only the types listed below count as bit devices; every other type, Unknown and Num
			// included, gives false.
			switch (eDeviceType)
			{
				case EnumCpuDeviceType.X:
				case EnumCpuDeviceType.Y:
				case EnumCpuDeviceType.I:
				case EnumCpuDeviceType.E:
				case EnumCpuDeviceType.ExE:
				case EnumCpuDeviceType.L:
				case EnumCpuDeviceType.M:
				case EnumCpuDeviceType.T:
				case EnumCpuDeviceType.C:
				case EnumCpuDeviceType.LocalI:
				case EnumCpuDeviceType.LocalT:
				case EnumCpuDeviceType.LocalC:
				case EnumCpuDeviceType.H:
					return true;
				default:
					return false;
			}
		}
		/// <summary>
		/// Judgment local device type.
		/// </summary>
		/// <param name="eDeviceType">device type</param>
		/// <returns>assertion result</returns>
		public static bool IsLocalDevice(EnumCpuDeviceType eDeviceType)
		{
			bool bReturn;
			try
			{
				// True only for the six Local types; IsValidDevice uses this to decide between a
				// local block or macro map and the global map.
				switch (eDeviceType)
				{
					case EnumCpuDeviceType.LocalI:
					case EnumCpuDeviceType.LocalD:
					case EnumCpuDeviceType.LocalF:
					case EnumCpuDeviceType.LocalB:
					case EnumCpuDeviceType.LocalT:
					case EnumCpuDeviceType.LocalC:
						bReturn = true;
						break;
					default:
						bReturn = false;
						break;
				}
			}
			catch
			{
				bReturn = false;
			}
			return bReturn;
		}
		/// <summary>
		/// Judgment if valid device in block or macro.
		/// </summary>
		/// <param name="eSigType">Signal type</param>
		/// <param name="sBlockName">Block or Macro name</param>
		/// <param name="eDeviceType">device type</param>
		/// <param name="nAddress">Address</param>
		/// <param name="oMap">Map object</param>
		/// <returns>assertion result</returns>
		public static bool IsValidDevice(EnumSigType eSigType, string sBlockName, EnumCpuDeviceType eDeviceType, UInt32 nAddress, Fam3CpuAddressMap oMap)
		{
			try
			{
				// Without a map nothing can be checked, so the answer is false.
				if (oMap == null)
				{
					return false;
				}
				Fam3CpuLocalAddressMap oLocal;
				if (Library.IsLocalDevice(eDeviceType))
				{
					// Local devices belong to one block or macro, so the signal type chooses which
					// kind of local map to look up by sBlockName.
					switch (eSigType)
					{
						case EnumSigType.Block:
							oLocal = oMap.GetLocalMap(EnumBlockType.Block, sBlockName);
							// A null local map from GetLocalMap makes the local overload return
							// false.
							return Library.IsValidDevice(eDeviceType, nAddress, oLocal);
						case EnumSigType.Macro:
							oLocal = oMap.GetLocalMap(EnumBlockType.Macro, sBlockName);
							return Library.IsValidDevice(eDeviceType, nAddress, oLocal);
						// Common signals have no local map, so a local device under Common is
						// never valid.
						default:
							return false;
					}
				}
				else
				{
					// Every non-local type is checked against the global map whatever the signal
					// type is.
					return Library.IsValidDevice(eDeviceType, nAddress, oMap.Global);
				}
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// Judgment if valid device in global device.
		/// </summary>
		/// <param name="eDeviceType">device type</param>
		/// <param name="nAddress">Address</param>
		/// <param name="oMap">Map object</param>
		/// <returns>assertion result</returns>
		public static bool IsValidDevice(EnumCpuDeviceType eDeviceType, uint nAddress, Fam3CpuGlobalAddressMap oMap)
		{
			try
			{
				if (oMap == null)
				{
					return false;
				}
				//
				switch (eDeviceType)
				{
					case EnumCpuDeviceType.X:
					case EnumCpuDeviceType.Y:
						//
						Int16 nUnitSlotNo = (Int16)(nAddress / Const.XYOffsetAddress);
						// An X/Y address packs the unit slot number in the hundreds and the
						// terminal in the last two digits: 305 gives unit slot 3, which is unit 0
						// slot 3, and terminal 5. The unit slot must have unit 0 to 7 and slot 1
						// to 16, so 1705 (slot 17) fails.
						if (!Fam3Const.UnitSlotNo.IsValid(nUnitSlotNo))
						{
							return false;
						}
						//
						if (nUnitSlotNo.Equals(Fam3Const.UnitSlotNo.Min))
						{
							// Recognize memory units by UnitSlotNo==1
							return false;
						}
						else
						{
							// Terminal No.
							UInt32 nTerminalNo = nAddress % Const.XYOffsetAddress;
							// Terminals 1 to 64 are valid, so 305 passes while 365 and 300 fail.
							return LibNumber<UInt32>.IsWithin(nTerminalNo, Const.MinAddress, Const.XYMaxAddress);
						}
					case EnumCpuDeviceType.I:
						return LibNumber<UInt32>.IsWithin(nAddress, Const.MinAddress, oMap.I);
					case EnumCpuDeviceType.E:
						// Plain E runs from 1 to the map's CountE, separate from the E_Limits
						// value used for classification.
						return LibNumber<UInt32>.IsWithin(nAddress, Const.MinAddress, oMap.CountE);
					case EnumCpuDeviceType.ExE:
						// Extended E starts at ExE_MinAddress 2049 and spans CountExE addresses,
						// so a CountExE of 1024 allows 2049 to 3072.
						return LibNumber<UInt32>.IsWithin(nAddress, Library.ExE_MinAddress, (Library.ExE_MinAddress + oMap.CountExE - 1));
					case EnumCpuDeviceType.L:
						//
						foreach (KeyValuePair<Int16, UInt32> p in oMap.L)
						{
							if (p.Value != 0)
							{
								// Each link number in the map owns a block of 10000 addresses
								// starting at (link - 1) × 10000 + 1, and its value is how many
								// are used: link 2 with 512 allows 10001 to 10512. Links with a
								// count of 0 are skipped, and the first block that holds the
								// address returns true.
								UInt32 nLinkFrom = (UInt32)(((p.Key - 1) * Const.LinkOffsetAddress) + 1);
								UInt32 nLinkTo = (UInt32)(nLinkFrom + p.Value - 1);
								//
								if (LibNumber<UInt32>.IsWithin(nAddress, nLinkFrom, nLinkTo))
								{
									return true;
								}
							}
						}
						// No configured link block holds the address.
						return false;
					case EnumCpuDeviceType.M:
						return LibNumber<UInt32>.IsWithin(nAddress, Const.MinAddress, oMap.M);
					case EnumCpuDeviceType.T:
						return LibNumber<UInt32>.IsWithin(nAddress, Const.MinAddress, oMap.CountT);
					case EnumCpuDeviceType.C:
						return LibNumber<UInt32>.IsWithin(nAddress, Const.MinAddress, oMap.C);
					case EnumCpuDeviceType.D:
						return LibNumber<UInt32>.IsWithin(nAddress, Const.MinAddress, oMap.D);
					case EnumCpuDeviceType.F:
						return LibNumber<UInt32>.IsWithin(nAddress, Const.MinAddress, oMap.F);
					case EnumCpuDeviceType.B:
						return LibNumber<UInt32>.IsWithin(nAddress, Const.MinAddress, oMap.B);
					case EnumCpuDeviceType.R:
						return LibNumber<UInt32>.IsWithin(nAddress, Const.MinAddress, oMap.CountR);
					case EnumCpuDeviceType.ExR:
						// Extended R starts at 1025 and spans CountExR addresses.
						return LibNumber<UInt32>.IsWithin(nAddress, Library.ExR_MinAddress, (Library.ExR_MinAddress + oMap.CountExR - 1));
					case EnumCpuDeviceType.W:
						//
						foreach (KeyValuePair<Int16, UInt32> p in oMap.W)
						{
							if (p.Value != 0)
							{
								// W uses the same per-link layout as L, but with the map's W
								// counts.
								UInt32 nLinkFrom = (UInt32)(((p.Key - 1) * Const.LinkOffsetAddress) + 1);
								UInt32 nLinkTo = (UInt32)(nLinkFrom + p.Value - 1);
								//
								if (LibNumber<UInt32>.IsWithin(nAddress, nLinkFrom, nLinkTo))
								{
									return true;
								}
							}
						}
						return false;
					case EnumCpuDeviceType.Z:
						return LibNumber<UInt32>.IsWithin(nAddress, Const.MinAddress, oMap.Z);
					case EnumCpuDeviceType.V:
						return LibNumber<UInt32>.IsWithin(nAddress, Const.MinAddress, oMap.V);
					case EnumCpuDeviceType.H:
						return LibNumber<UInt32>.IsWithin(nAddress, Const.MinAddress, oMap.H);
					case EnumCpuDeviceType.A:
						return LibNumber<UInt32>.IsWithin(nAddress, Const.MinAddress, oMap.A);
					case EnumCpuDeviceType.U:
						return LibNumber<UInt32>.IsWithin(nAddress, Const.MinAddress, oMap.U);
					default:
						break;
				}
			}
			catch
			{
				// none
			}
			// Unlisted types such as Unknown, local types passed here, and any caught exception
			// all end as false.
			return false;
		}
		/// <summary>
		/// Judgment if valid local device.
		/// </summary>
		/// <param name="eDeviceType">device type</param>
		/// <param name="nAddress">Address</param>
		/// <param name="oMap">Map object</param>
		/// <returns>assertion result</returns>
		public static bool IsValidDevice(EnumCpuDeviceType eDeviceType, UInt32 nAddress, Fam3CpuLocalAddressMap oMap)
		{
			try
			{
				// Only the six local types are checked here; each ranges from 1 to the matching
				// count in the local map, and any other type gives false.
				if (oMap == null)
				{
					return false;
				}
				//
				switch (eDeviceType)
				{
					case EnumCpuDeviceType.LocalI:
						return LibNumber<UInt32>.IsWithin(nAddress, Const.MinAddress, oMap.I);
					case EnumCpuDeviceType.LocalD:
						return LibNumber<UInt32>.IsWithin(nAddress, Const.MinAddress, oMap.D);
					case EnumCpuDeviceType.LocalF:
						return LibNumber<UInt32>.IsWithin(nAddress, Const.MinAddress, oMap.F);
					case EnumCpuDeviceType.LocalB:
						return LibNumber<UInt32>.IsWithin(nAddress, Const.MinAddress, oMap.B);
					case EnumCpuDeviceType.LocalT:
						return LibNumber<UInt32>.IsWithin(nAddress, Const.MinAddress, oMap.T);
					case EnumCpuDeviceType.LocalC:
						return LibNumber<UInt32>.IsWithin(nAddress, Const.MinAddress, oMap.C);
					default:
						break;
				}
			}
			catch
			{
				// none
			}
			return false;
		}
		/// <summary>
		/// Generate relay address.
		/// </summary>
		/// <param name="nUnitSlotNo">unit slot no.</param>
		/// <param name="nTerminalNo">terminal no.</param>
		/// <returns>relay address.</returns>
		public static uint GetXYRelayAddress(short nUnitSlotNo, uint nTerminalNo)
		{
			// Inverse of GetSlotAddressFromXYRelay: unit slot 3 and terminal 5 give 305. The
			// terminal must stay below 100 or it spills into the unit slot part.
			return (uint)(Const.XYOffsetAddress * nUnitSlotNo) + nTerminalNo;
		}
		/// <summary>
		/// Generate unit slot no and terminal no from relay address.
		/// </summary>
		/// <param name="nAddress">relay address.</param>
		/// <param name="nUnitSlot">unit slot no.</param>
		/// <param name="nTerminalNo">terminal no.</param>
		public static void GetSlotAddressFromXYRelay(uint nAddress, out short nUnitSlot, out uint nTerminalNo)
		{
			// Splits by 100: 305 gives unit slot 3 and terminal 5; no range check is made, so an
			// invalid address gives invalid parts.
			nUnitSlot = (short)(nAddress / Const.XYOffsetAddress);
			nTerminalNo = nAddress % Const.XYOffsetAddress;
		}
		/// <summary>
		/// Generate TerminalNo from relay address.
		/// </summary>
		/// <param name="nAddress">relay address.</param>
		/// <returns>terminal no.</returns>
		public static uint GetTerminalNoFromXYRelay(uint nAddress)
		{
			// Same as the terminal part of GetSlotAddressFromXYRelay: 1264 gives 64.
			return nAddress % Const.XYOffsetAddress;
		}
		/// <summary>
		/// Constants of device attributes.
		/// </summary>
		private class Const
		{
			/// <summary>
			/// Smallest address of any device; 0 is used elsewhere as the failure value.
			/// </summary>
			public const UInt32 MinAddress = 1;
			/// <summary>
			/// Size of the X/Y address block for each unit slot number.
			/// </summary>
			public const UInt32 XYOffsetAddress = 100;
			/// <summary>
			/// Highest terminal number accepted within one unit slot.
			/// </summary>
			public const UInt32 XYMaxAddress = 64;
			/// <summary>
			/// Size of the L/W address block for each link number.
			/// </summary>
			public const UInt32 LinkOffsetAddress = 10000;
			/// <summary>
			/// E addresses above this are treated as ExE, which starts one higher.
			/// </summary>
			public const UInt32 E_Limits = 2048;
			/// <summary>
			/// R addresses above this are treated as ExR.
			/// </summary>
			public const UInt32 R_Limits = 1024;
			public const Char ReverseSlash = '/';
			/// <summary>
			/// Formats the letter after the slash into the enum name that IsDeviceType searches
			/// for.
			/// </summary>
			public const string LocalString = "Local{0}";

			#region Signal type
			/// <summary>
			/// Signal type string.
			/// </summary>
			public class SignalType
			{
				internal const string Common = "Common";
				internal const string Block = "Block";
				internal const string Macro = "Macro";
			}
			#endregion
			#region Device Type
			/// <summary>
			/// Device type string.
			/// </summary>
			public class DeviceType
			{
				internal const string X = "X";
				internal const string Y = "Y";
				internal const string I = "I";
				internal const string E = "E";
				internal const string ExE = "ExE";
				internal const string L = "L";
				internal const string M = "M";
				internal const string T = "T";
				internal const string C = "C";
				internal const string D = "D";
				internal const string F = "F";
				internal const string B = "B";
				internal const string R = "R";
				internal const string ExR = "ExR";
				internal const string W = "W";
				internal const string Z = "Z";
				internal const string V = "V";
				/// <summary>
				/// Local forms carry the slash that GetDeviceAddress strips as part of a
				/// two-character prefix.
				/// </summary>
				internal const string LocalI = "/I";
				internal const string LocalD = "/D";
				internal const string LocalF = "/F";
				internal const string LocalB = "/B";
				internal const string LocalT = "/T";
				internal const string LocalC = "/C";
				internal const string H = "H";
				internal const string A = "A";
				internal const string U = "U";
			}
			#endregion

			#region DataType
			/// <summary>
			/// Device Data type string.
			/// </summary>
			internal class DataType
			{
				internal const string IntD = "intD";
				internal const string IntH = "intH";
				internal const string LongD = "longD";
				internal const string LongH = "longH";
				internal const string Float = "float";
				internal const string Char = "char";
				internal const string BIN = "BIN";
			}
			#endregion
		}
	}
	#endregion
}
