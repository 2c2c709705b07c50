/*
 * Checks the online module table of a station and the media, port, mode, node and set-mode
 * conversions. Each fact builds fresh tables through CreateTables, so no state passes between
 * tests. The table facts fix how slots are addressed, which slots are refused and how two tables
 * compare.
 */
using Welbetor.FAM3.Online.ComCtrlEx;
using Xunit;

namespace Welbetor.FAM3.Tests
{
	/// <summary>
	/// Job 10: online module table of a station; job 11: online media, ports and modes.
	/// </summary>
	public class OnlineTests
	{
		#region Module table

		/// <summary>
		/// Uses both overloads: unit 0, slot 1 is set directly, and unit 2, slot 3 is set through
		/// the combined number 203.
		/// </summary>
		private static F3ModTables CreateTables()
		{
			F3ModTables oTables = new F3ModTables();
			oTables.SetSlotModel(0, 1, "F3SP66-4S");
			oTables.SetSlotModel(203, "F3XD64-3F");
			return oTables;
		}

		[Fact]
		public void SlotModelsGiveTheMountedUnitsAndSlots()
		{
			F3ModTables oTables = CreateTables();
			// Unit 1 is absent even though it lies between 0 and 2, and a unit with nothing
			// mounted, such as 8, gives an empty slot list.
			Assert.Equal(new short[] { 0, 2 }, oTables.MountedUnitNos);
			Assert.Equal(new short[] { 3 }, oTables.GetMountSlotNoOnUnit(2));
			Assert.Empty(oTables.GetMountSlotNoOnUnit(8));
			Assert.Equal("F3XD64-3F", oTables.GetSlotModel(2, 3));
			// The single-number form reads 1 as unit 0, slot 1, matching the first call in
			// CreateTables.
			Assert.Equal("F3SP66-4S", oTables.GetSlotModel(1));
			Assert.True(oTables.IsMountedSlot(203));
			Assert.False(oTables.IsMountedSlot(204));
			Assert.False(oTables.IsMountedUnit(1));
		}

		[Fact]
		public void SlotsOutOfRangeAreRefused()
		{
			F3ModTables oTables = CreateTables();
			// Slot 17, unit 8 and slot 0 are each refused with false, and reading such a slot
			// gives an empty string.
			Assert.False(oTables.SetSlotModel(0, 17, "F3XD64-3F"));
			Assert.False(oTables.SetSlotModel(8, 1, "F3XD64-3F"));
			Assert.False(oTables.SetSlotModel(0, 0, "F3XD64-3F"));
			Assert.Equal("", oTables.GetSlotModel(0, 17));
			Assert.Equal("", oTables.GetSlotModel(8, 1));
			COMCTRLEXLib.__MIDL_IComMng_0011 oSlot;
			Assert.False(oTables.GetSlotItem(0, 0, out oSlot));
			// Refused writes must not register a unit, so only units 0 and 2 remain mounted.
			Assert.Equal(new short[] { 0, 2 }, oTables.MountedUnitNos);
		}

		[Fact]
		public void TablesCompareByModelOrByMainModel()
		{
			F3ModTables oTables = CreateTables();
			F3ModTables oSame = CreateTables();
			// Equals ignores letter case in model names, and a table built by the copy constructor
			// equals its source.
			oSame.SetSlotModel(203, "f3xd64-3f");
			Assert.True(oTables.Equals(oSame));
			Assert.True(new F3ModTables(oTables).Equals(oTables));

			F3ModTables oOtherSub = CreateTables();
			// Changing to F3XD64-6N breaks Equals but keeps EqualsMainModel true, while F3YD64-1F
			// breaks both.
			oOtherSub.SetSlotModel(203, "F3XD64-6N");
			Assert.False(oTables.Equals(oOtherSub));
			Assert.True(oTables.EqualsMainModel(oOtherSub));

			F3ModTables oOtherMain = CreateTables();
			oOtherMain.SetSlotModel(203, "F3YD64-1F");
			Assert.False(oTables.EqualsMainModel(oOtherMain));
			oTables.SetSlotModel(203, "RP50");
			Assert.True(oTables.EqualsMainModel(oOtherMain));

			oOtherMain.Remove(7);
			Assert.False(oTables.Equals(oOtherMain));
			// Comparing with null returns false rather than throwing.
			Assert.False(oTables.Equals((F3ModTables)null));
		}

		#endregion

		#region Constants

		[Fact]
		public void MediaTextGoesToAndFromParameters()
		{
			EnumMedia eMedia;
			bool bSeamless;
			// Ethernet gets the Seamless prefix, RS232C ignores the seamless flag, and NotSetting
			// gives an empty string.
			Assert.Equal("SeamlessEthernet", Const.MediaText.GetTextFromParam(EnumMedia.Ethernet, true));
			Assert.Equal("USB", Const.MediaText.GetTextFromParam(EnumMedia.USB, false));
			Assert.Equal("RS232C", Const.MediaText.GetTextFromParam(EnumMedia.RS232C, true));
			Assert.Equal("", Const.MediaText.GetTextFromParam(EnumMedia.NotSetting, false));
			Assert.True(Const.MediaText.GetParamFromText("SeamlessUSB", out eMedia, out bSeamless));
			Assert.Equal(EnumMedia.USB, eMedia);
			Assert.True(bSeamless);
			Assert.True(Const.MediaText.GetParamFromText("FL-net", out eMedia, out bSeamless));
			Assert.Equal(EnumMedia.FLnet, eMedia);
			Assert.False(bSeamless);
			// Parsing is case-sensitive, and a failed parse sets the medium to NotSetting.
			Assert.False(Const.MediaText.GetParamFromText("ethernet", out eMedia, out bSeamless));
			Assert.Equal(EnumMedia.NotSetting, eMedia);
			// Every listed media text must parse and then rebuild to the same string.
			foreach (string sMedia in Const.MediaText.Medias)
			{
				Assert.True(Const.MediaText.GetParamFromText(sMedia, out eMedia, out bSeamless));
				Assert.Equal(sMedia, Const.MediaText.GetTextFromParam(eMedia, bSeamless));
			}
		}

		[Fact]
		public void PortNumbersShowOneBased()
		{
			// Shown port numbers are the stored ones plus one, so shown number 0 has no stored
			// port and maps to Unknown.
			Assert.Equal(1, Const.PortNo.GetIndicationNo(0));
			Assert.Equal(0, Const.PortNo.GetRealNo(1));
			Assert.Equal(Const.PortNo.Unknown, Const.PortNo.GetRealNo(0));
			Assert.True(Const.PortNo.IsValid(0));
			Assert.False(Const.PortNo.IsValid(-1));
		}

		[Fact]
		public void ModesNodesAndSetModes()
		{
			Assert.True(Const.ComMode.IsRS232C(Const.ComMode.RSAuto));
			Assert.True(Const.ComMode.IsRS232C(Const.ComMode.RSFix));
			Assert.False(Const.ComMode.IsRS232C(0x0100));
			Assert.True(Const.ComMode.IsVirtual(Const.ComMode.VirtualNetwork));
			Assert.False(Const.ComMode.IsVirtual(Const.ComMode.Ethernet));
			// At the checked edges, node numbers 1 and 254 pass while 0 and 255 fail.
			Assert.True(Const.FLnetNodeNo.IsValid(1));
			Assert.True(Const.FLnetNodeNo.IsValid(254));
			Assert.False(Const.FLnetNodeNo.IsValid(0));
			Assert.False(Const.FLnetNodeNo.IsValid(255));
			// The bool overload of Parse gives Set or Reset, while the integer overload returns a
			// bool: 0 gives false and 2 gives true.
			Assert.Equal(Const.SetMode.Set, Const.SetMode.Parse(true));
			Assert.Equal(Const.SetMode.Reset, Const.SetMode.Parse(false));
			Assert.False(Const.SetMode.Parse(0));
			Assert.True(Const.SetMode.Parse(2));
		}

		#endregion
	}
}
