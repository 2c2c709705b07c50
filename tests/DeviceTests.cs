/*
 * Checks device helpers: turning device types and addresses into text and back, and checking an
 * address against a CPU address map. CreateMap is the fixture for the validity tests, and each of
 * those tests builds its own copy. The expected values fix the rules: local devices carry a
 * leading slash, E and R addresses past their base areas become the extended types, and link
 * devices take 10000 addresses per link.
 */
using System.Collections.Generic;
using Welbetor.FAM3.Tag.Fam3;
using Xunit;
using DeviceLibrary = Welbetor.FAM3.Tag.Fam3.Library;

namespace Welbetor.FAM3.Tests
{
	/// <summary>
	/// Job 3: CPU device strings; job 4: device validity against an address map.
	/// </summary>
	public class DeviceTests
	{
		#region Device strings

		[Fact]
		public void DeviceStringsGoBothWays()
		{
			EnumCpuDeviceType eType;
			uint nAddress;
			// Text is the type letter plus the address padded to five digits, with a leading slash
			// for local types.
			Assert.Equal("D00012", DeviceLibrary.ToDeviceString(EnumCpuDeviceType.D, 12));
			Assert.Equal("/D00012", DeviceLibrary.ToDeviceString(EnumCpuDeviceType.LocalD, 12));
			Assert.True(DeviceLibrary.GetDevice("D00012", out eType, out nAddress));
			Assert.Equal(EnumCpuDeviceType.D, eType);
			Assert.Equal(12u, nAddress);
			Assert.True(DeviceLibrary.GetDevice("/D00012", out eType, out nAddress));
			Assert.Equal(EnumCpuDeviceType.LocalD, eType);
			Assert.Equal(12u, nAddress);
		}

		[Fact]
		public void ExtendedRelaysAndRegistersFollowTheAddress()
		{
			// The address, not the given name, decides base or extended: E up to 2048 and R up to
			// 1024 are base and one more is extended, so ExE at 100 gives E and R at 2000 gives
			// ExR.
			Assert.Equal("E03000", DeviceLibrary.ToDeviceString(EnumCpuDeviceType.ExE, 3000));
			Assert.Equal(EnumCpuDeviceType.E, DeviceLibrary.GetDeviceType("E02048"));
			Assert.Equal(EnumCpuDeviceType.ExE, DeviceLibrary.GetDeviceType("E02049"));
			Assert.Equal(EnumCpuDeviceType.R, DeviceLibrary.GetDeviceType("R01024"));
			Assert.Equal(EnumCpuDeviceType.ExR, DeviceLibrary.GetDeviceType("R01025"));
			Assert.Equal(EnumCpuDeviceType.E, DeviceLibrary.ToDeviceType("ExE", 100));
			Assert.Equal(EnumCpuDeviceType.ExR, DeviceLibrary.ToDeviceType("R", 2000));
		}

		[Fact]
		public void UnknownLettersAndAddressZeroAreNoDevice()
		{
			EnumCpuDeviceType eType;
			uint nAddress;
			// A failed parse sets Unknown and zero. Address zero, non-digit characters and empty
			// text also fail, and names match with case, so lowercase d is Unknown.
			Assert.False(DeviceLibrary.GetDevice("Q00001", out eType, out nAddress));
			Assert.Equal(EnumCpuDeviceType.Unknown, eType);
			Assert.Equal(0u, nAddress);
			Assert.False(DeviceLibrary.GetDevice("D00000", out eType, out nAddress));
			Assert.False(DeviceLibrary.GetDevice("D12A", out eType, out nAddress));
			Assert.False(DeviceLibrary.GetDevice("", out eType, out nAddress));
			Assert.Equal("", DeviceLibrary.ToDeviceString(EnumCpuDeviceType.D, 0));
			Assert.Equal("", DeviceLibrary.ToDeviceString(EnumCpuDeviceType.Unknown, 1));
			Assert.Equal(EnumCpuDeviceType.Unknown, DeviceLibrary.ToDeviceType("d", 1));
		}

		[Fact]
		public void RelayAndSignalTypes()
		{
			// Name lookups match with case here too, so macro is Unknown.
			Assert.Equal(EnumCpuDeviceType.Y, DeviceLibrary.ToRelayType("Y"));
			Assert.Equal(EnumCpuDeviceType.Unknown, DeviceLibrary.ToRelayType("D"));
			Assert.Equal(EnumSigType.Macro, DeviceLibrary.ToSigType("Macro"));
			Assert.Equal(EnumSigType.Unknown, DeviceLibrary.ToSigType("macro"));
			Assert.True(DeviceLibrary.GetBitType(EnumCpuDeviceType.LocalT));
			Assert.False(DeviceLibrary.GetBitType(EnumCpuDeviceType.D));
			Assert.True(DeviceLibrary.IsLocalDevice(EnumCpuDeviceType.LocalB));
			Assert.False(DeviceLibrary.IsLocalDevice(EnumCpuDeviceType.B));
			Assert.Equal("float", DeviceLibrary.ToRegisterDataTypeString(EnumDataType.Float));
			Assert.Equal("", DeviceLibrary.ToRegisterDataTypeString(EnumDataType.NotSetting));
		}

		[Fact]
		public void XYRelayAddressesPackUnitSlotAndTerminal()
		{
			short nUnitSlotNo;
			uint nTerminalNo;
			// The address is unit-slot times 100 plus terminal: 203 and 16 give 20316, and the
			// split gives back 203 and 16.
			Assert.Equal(20316u, DeviceLibrary.GetXYRelayAddress(203, 16));
			DeviceLibrary.GetSlotAddressFromXYRelay(20316, out nUnitSlotNo, out nTerminalNo);
			Assert.Equal(203, nUnitSlotNo);
			Assert.Equal(16u, nTerminalNo);
			Assert.Equal(16u, DeviceLibrary.GetTerminalNoFromXYRelay(20316));
		}

		#endregion

		#region Device validity

		/// <summary>
		/// Sets only the sizes that the validity tests rely on; every other area keeps what a new
		/// map starts with.
		/// </summary>
		private static Fam3CpuAddressMap CreateMap()
		{
			Fam3CpuAddressMap oMap = new Fam3CpuAddressMap();
			oMap.Global.D = 100;
			oMap.Global.E.Add(1, 1024);
			oMap.Global.E.Add(2, 1024);
			oMap.Global.ExE.Add(1, 10);
			oMap.Global.R.Add(1, 1024);
			oMap.Global.ExR.Add(1, 20);
			oMap.Global.L.Add(1, 512);
			oMap.Global.L.Add(2, 512);
			oMap.Global.L.Add(3, 0);
			oMap.Global.W.Add(2, 100);
			oMap.Global.T100us = 100;
			oMap.Global.T1ms = 200;
			oMap.Global.T100ms2 = 50;

			Fam3CpuLocalAddressMap oLocal = new Fam3CpuLocalAddressMap();
			oLocal.BlockType = EnumBlockType.Block;
			oLocal.BlockName = "MAIN";
			oLocal.D = 10;
			oMap.Locals.Add(oLocal);
			return oMap;
		}

		[Fact]
		public void GlobalDevicesAreValidWithinTheMap()
		{
			Fam3CpuAddressMap oMap = CreateMap();
			// D is valid from 1 to the map's count, which is 100 here; a null map of either kind
			// fails.
			Assert.True(DeviceLibrary.IsValidDevice(EnumSigType.Common, "", EnumCpuDeviceType.D, 100, oMap));
			Assert.False(DeviceLibrary.IsValidDevice(EnumSigType.Common, "", EnumCpuDeviceType.D, 101, oMap));
			Assert.False(DeviceLibrary.IsValidDevice(EnumSigType.Common, "", EnumCpuDeviceType.D, 0, oMap));
			Assert.False(DeviceLibrary.IsValidDevice(EnumSigType.Common, "", EnumCpuDeviceType.D, 1, null));
			Assert.False(DeviceLibrary.IsValidDevice(EnumCpuDeviceType.D, 1, (Fam3CpuGlobalAddressMap)null));
		}

		[Fact]
		public void XYRelaysNeedASlotPastTheFirstAndATerminalUpTo64()
		{
			Fam3CpuGlobalAddressMap oGlobal = CreateMap().Global;
			// 201 is slot 2, terminal 1. 116 is unit-slot 1, 20365 has terminal 65, 20300 has
			// terminal 0, and 71701 has unit-slot 717, which NumberingTests also rejects.
			Assert.True(DeviceLibrary.IsValidDevice(EnumCpuDeviceType.X, 20364, oGlobal));
			Assert.True(DeviceLibrary.IsValidDevice(EnumCpuDeviceType.Y, 201, oGlobal));
			Assert.False(DeviceLibrary.IsValidDevice(EnumCpuDeviceType.X, 116, oGlobal));
			Assert.False(DeviceLibrary.IsValidDevice(EnumCpuDeviceType.X, 20365, oGlobal));
			Assert.False(DeviceLibrary.IsValidDevice(EnumCpuDeviceType.X, 20300, oGlobal));
			Assert.False(DeviceLibrary.IsValidDevice(EnumCpuDeviceType.Y, 71701, oGlobal));
		}

		[Fact]
		public void LinkDevicesUseBlocksOf10000PerLink()
		{
			Fam3CpuGlobalAddressMap oGlobal = CreateMap().Global;
			// Link n starts at (n-1)*10000+1, so link 2 covers 10001 to 10512. 20001 falls in link
			// 3, which is sized 0, and W 1 falls in link 1, which has no W entry.
			Assert.True(DeviceLibrary.IsValidDevice(EnumCpuDeviceType.L, 512, oGlobal));
			Assert.False(DeviceLibrary.IsValidDevice(EnumCpuDeviceType.L, 513, oGlobal));
			Assert.True(DeviceLibrary.IsValidDevice(EnumCpuDeviceType.L, 10001, oGlobal));
			Assert.True(DeviceLibrary.IsValidDevice(EnumCpuDeviceType.L, 10512, oGlobal));
			Assert.False(DeviceLibrary.IsValidDevice(EnumCpuDeviceType.L, 20001, oGlobal));
			Assert.False(DeviceLibrary.IsValidDevice(EnumCpuDeviceType.W, 1, oGlobal));
			Assert.True(DeviceLibrary.IsValidDevice(EnumCpuDeviceType.W, 10100, oGlobal));
		}

		[Fact]
		public void ExtendedAreasStartJustPastTheBaseAreas()
		{
			Fam3CpuGlobalAddressMap oGlobal = CreateMap().Global;
			// E totals 2048 over its two links, so the 10 ExE addresses run from 2049 to 2058, and
			// the 20 ExR addresses run from 1025 to 1044.
			Assert.True(DeviceLibrary.IsValidDevice(EnumCpuDeviceType.E, 2048, oGlobal));
			Assert.False(DeviceLibrary.IsValidDevice(EnumCpuDeviceType.ExE, 2048, oGlobal));
			Assert.True(DeviceLibrary.IsValidDevice(EnumCpuDeviceType.ExE, 2049, oGlobal));
			Assert.True(DeviceLibrary.IsValidDevice(EnumCpuDeviceType.ExE, 2058, oGlobal));
			Assert.False(DeviceLibrary.IsValidDevice(EnumCpuDeviceType.ExE, 2059, oGlobal));
			Assert.True(DeviceLibrary.IsValidDevice(EnumCpuDeviceType.ExR, 1025, oGlobal));
			Assert.False(DeviceLibrary.IsValidDevice(EnumCpuDeviceType.ExR, 1045, oGlobal));
		}

		[Fact]
		public void TimersCountOverTheFiveBases()
		{
			Fam3CpuGlobalAddressMap oGlobal = CreateMap().Global;
			// 100 + 200 + 50 = 350, the sum of the three timer bases set in CreateMap.
			Assert.Equal(350u, oGlobal.CountT);
			Assert.True(DeviceLibrary.IsValidDevice(EnumCpuDeviceType.T, 350, oGlobal));
			Assert.False(DeviceLibrary.IsValidDevice(EnumCpuDeviceType.T, 351, oGlobal));
		}

		[Fact]
		public void LocalDevicesNeedTheirBlockOrMacroMap()
		{
			Fam3CpuAddressMap oMap = CreateMap();
			// main finds MAIN, so block names match without case. LocalI has no size in this map.
			// Macro, Common and the unknown SUB fail because both the signal type and the name
			// must match a local map.
			Assert.True(DeviceLibrary.IsValidDevice(EnumSigType.Block, "main", EnumCpuDeviceType.LocalD, 10, oMap));
			Assert.False(DeviceLibrary.IsValidDevice(EnumSigType.Block, "main", EnumCpuDeviceType.LocalD, 11, oMap));
			Assert.False(DeviceLibrary.IsValidDevice(EnumSigType.Block, "main", EnumCpuDeviceType.LocalI, 1, oMap));
			Assert.False(DeviceLibrary.IsValidDevice(EnumSigType.Macro, "MAIN", EnumCpuDeviceType.LocalD, 1, oMap));
			Assert.False(DeviceLibrary.IsValidDevice(EnumSigType.Common, "MAIN", EnumCpuDeviceType.LocalD, 1, oMap));
			Assert.False(DeviceLibrary.IsValidDevice(EnumSigType.Block, "SUB", EnumCpuDeviceType.LocalD, 1, oMap));
			// With no local list at all, GetLocalMap gives null instead of throwing.
			oMap.Locals = null;
			Assert.Null(oMap.GetLocalMap(EnumBlockType.Block, "MAIN"));
		}

		#endregion
	}
}
