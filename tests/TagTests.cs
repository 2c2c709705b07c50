/*
 * Checks that a registered device item and the four search-key kinds turn into text and back.
 * Items round-trip through DragDropText and keys through SearchText, including values that hold
 * commas and quotes. Malformed or partial input is expected to leave defaults in place without
 * throwing.
 */
using Welbetor.FAM3.Tag.Fam3;
using Xunit;

namespace Welbetor.FAM3.Tests
{
	/// <summary>
	/// Job 5: drag-and-drop text of a registered device; job 6: tag search keys.
	/// </summary>
	public class TagTests
	{
		#region Drag and drop

		[Fact]
		public void DragDropTextGoesBothWays()
		{
			RegistFam3DeviceItem oItem = new RegistFam3DeviceItem();
			oItem.StationName = "ST1";
			oItem.CpuNo = 2;
			oItem.DeviceType = EnumCpuDeviceType.LocalD;
			oItem.Address = 12;
			oItem.SigName = "Level";
			oItem.Comment = "tank \"A\", top";
			oItem.ExComment = "more";
			oItem.SigType = EnumSigType.Block;
			oItem.BlockMacroName = "BLK";

			// The constructor that takes text parses what DragDropText wrote, and the quotes and
			// comma in the comment must survive the round trip.
			RegistFam3DeviceItem oCopy = new RegistFam3DeviceItem(oItem.DragDropText);

			Assert.Equal("ST1", oCopy.StationName);
			Assert.Equal(2, oCopy.CpuNo);
			Assert.Equal(EnumCpuDeviceType.LocalD, oCopy.DeviceType);
			Assert.Equal(12u, oCopy.Address);
			Assert.Equal("Level", oCopy.SigName);
			Assert.Equal("tank \"A\", top", oCopy.Comment);
			Assert.Equal("more", oCopy.ExComment);
			Assert.Equal(EnumSigType.Block, oCopy.SigType);
			Assert.Equal("BLK", oCopy.BlockMacroName);
		}

		[Fact]
		public void BlockMacroIsWrittenOnlyForBlockAndMacroSignals()
		{
			RegistFam3DeviceItem oItem = new RegistFam3DeviceItem();
			oItem.BlockMacroName = "BLK";
			oItem.SigType = EnumSigType.Macro;
			// BlockMacro is written for Macro but left out for Common, and an Unknown signal type
			// leaves out SigType as well.
			Assert.Contains("BlockMacro=BLK", oItem.DragDropText);
			oItem.SigType = EnumSigType.Common;
			Assert.DoesNotContain("BlockMacro", oItem.DragDropText);
			Assert.Contains("SigType=Common", oItem.DragDropText);
			oItem.SigType = EnumSigType.Unknown;
			Assert.DoesNotContain("SigType", oItem.DragDropText);
		}

		[Fact]
		public void ReadingKeepsDefaultsAndSkipsUnknownItems()
		{
			// Unset fields keep their defaults, such as CpuNo 1, while the unrecognised SigType
			// value, the item without an equals sign and the unknown key are all skipped.
			RegistFam3DeviceItem oItem = new RegistFam3DeviceItem("Station=ST2,SigType=Other,NoEqualMark,Color=red");
			Assert.Equal("ST2", oItem.StationName);
			Assert.Equal(1, oItem.CpuNo);
			Assert.Equal(EnumSigType.Unknown, oItem.SigType);
			Assert.Equal(EnumCpuDeviceType.Unknown, oItem.DeviceType);
			// Assigning DragDropText parses again, and Q00001 sets neither DeviceType nor Address,
			// so they stay Unknown and 0.
			oItem.DragDropText = "SigType=Macro,Address=Q00001";
			Assert.Equal(EnumSigType.Macro, oItem.SigType);
			Assert.Equal(EnumCpuDeviceType.Unknown, oItem.DeviceType);
			Assert.Equal(0u, oItem.Address);
		}

		#endregion

		#region Search keys

		[Fact]
		public void EachKeyKindWritesItsFields()
		{
			// Each text is the key kind followed by its fields, separated by commas. The
			// local-device key writes the block type and name before the device type and address,
			// which differs from its constructor order.
			Assert.Equal("CpuDevice,ST1,2,D,100", new SearchCpuDeviceKey("ST1", 2, EnumCpuDeviceType.D, 100).SearchText);
			Assert.Equal("CpuLocalDevice,ST1,1,Macro,MC1,LocalT,5", new SearchCpuLocalDeviceKey("ST1", 1, EnumCpuDeviceType.LocalT, 5, EnumBlockType.Macro, "MC1").SearchText);
			Assert.Equal("IoRelay,ST1,203,False,16,Block,B1", new SearchIoRelayKey("ST1", 203, false, 16, EnumSigType.Block, "B1").SearchText);
			Assert.Equal("IoRegister,ST1,203,5", new SearchIoRegisterKey("ST1", 203, 5).SearchText);
		}

		[Fact]
		public void KeysReadBackFromTheirText()
		{
			// A station name that holds a comma still reads back whole, so the comma must not
			// split the fields.
			SearchCpuDeviceKey oCpuKey = new SearchCpuDeviceKey("ST,1", 3, EnumCpuDeviceType.ExR, 1030);
			SearchCpuDeviceKey oCpuCopy = new SearchCpuDeviceKey(oCpuKey.SearchText);
			Assert.Equal("ST,1", oCpuCopy.StationName);
			Assert.Equal(EnumCpuDeviceType.ExR, oCpuCopy.DeviceType);
			Assert.Equal(oCpuKey.SearchText, oCpuCopy.SearchText);

			// Quotes inside the block or macro name survive too, and writing out the parsed key
			// again gives identical text.
			SearchIoRelayKey oRelayKey = new SearchIoRelayKey("ST1", 203, false, 16, EnumSigType.Macro, "M\"1\"");
			SearchIoRelayKey oRelayCopy = new SearchIoRelayKey(oRelayKey.SearchText);
			Assert.False(oRelayCopy.RelayType);
			Assert.Equal(EnumSigType.Macro, oRelayCopy.SigType);
			Assert.Equal("M\"1\"", oRelayCopy.BlockMacro);
			Assert.Equal(oRelayKey.SearchText, oRelayCopy.SearchText);
		}

		[Fact]
		public void TextWithTheWrongFieldCountLeavesDefaults()
		{
			// When the field count does not match the kind, nothing is applied, not even the
			// fields present: StationName stays null, CpuNo stays 1 and AddressNo stays 0.
			SearchCpuDeviceKey oCpuKey = new SearchCpuDeviceKey("CpuDevice,ST1,2,D");
			Assert.Null(oCpuKey.StationName);
			Assert.Equal(1, oCpuKey.CpuNo);
			Assert.Equal(EnumCpuDeviceType.Unknown, oCpuKey.DeviceType);
			Assert.Equal(0u, oCpuKey.AddressNo);

			SearchIoRelayKey oRelayKey = new SearchIoRelayKey("IoRelay,ST1,203,False,16,Block");
			Assert.Null(oRelayKey.StationName);
			// RelayType defaults to true and BlockMacro to an empty string, unlike StationName,
			// which stays null.
			Assert.True(oRelayKey.RelayType);
			Assert.Equal(EnumSigType.Unknown, oRelayKey.SigType);
			Assert.Equal("", oRelayKey.BlockMacro);
		}

		#endregion
	}
}
