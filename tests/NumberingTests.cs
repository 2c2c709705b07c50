/*
 * Checks the Fam3Const number helpers and CmdConst.CommandNo: packing a unit and a slot into one
 * unit-slot number, range checks, CPU numbers and parsing. The unit-slot number is unit times 100
 * plus slot, so unit 2 slot 5 is 205, and it prints with three digits.
 */
using Welbetor.FAM3.Library;
using Xunit;

namespace Welbetor.FAM3.Tests
{
	/// <summary>
	/// Job 1: unit, slot, unit-slot, CPU, link and command numbers.
	/// </summary>
	public class NumberingTests
	{
		[Fact]
		public void UnitSlotNoPacksSplitsAndPrints()
		{
			Assert.Equal(205, Fam3Const.UnitSlotNo.GetUnitSlotNo(2, 5));
			Assert.Equal(2, Fam3Const.UnitSlotNo.GetUnitNo(205));
			Assert.Equal(5, Fam3Const.UnitSlotNo.GetSlotNo(205));
			Assert.Equal("003", Fam3Const.UnitSlotNo.ToString(3));
			Assert.Equal("205", Fam3Const.UnitSlotNo.ToString(2, 5));
		}

		[Fact]
		public void UnitSlotNoValidityKeepsUnitAndSlotRanges()
		{
			// Units run from 0 to 7 and slots from 1 to 16: 717 fails on slot 17, 800 on unit 8
			// and 0 on slot 0. Sub units are 1 to 7.
			Assert.False(Fam3Const.UnitSlotNo.IsValid(0));
			Assert.True(Fam3Const.UnitSlotNo.IsValid(716));
			Assert.False(Fam3Const.UnitSlotNo.IsValid(717));
			Assert.False(Fam3Const.UnitSlotNo.IsValid(800));
			Assert.False(Fam3Const.UnitNo.IsSub(0));
			Assert.True(Fam3Const.UnitNo.IsSub(7));
			Assert.False(Fam3Const.UnitNo.IsSub(8));
			Assert.True(Fam3Const.SlotNo.IsValid(16));
			Assert.False(Fam3Const.SlotNo.IsValid(17));
		}

		[Fact]
		public void CpusSitOnlyInUnitZeroSlotsOneToFour()
		{
			// A CPU sits at unit 0, slots 1 to 4, so its number equals its unit-slot number; 5 and
			// 101 fail, and unit 1 gives Unknown.
			Assert.True(Fam3Const.UnitSlotNo.IsValidCpu(1));
			Assert.True(Fam3Const.UnitSlotNo.IsValidCpu(4));
			Assert.False(Fam3Const.UnitSlotNo.IsValidCpu(5));
			Assert.False(Fam3Const.UnitSlotNo.IsValidCpu(101));
			Assert.Equal(3, Fam3Const.UnitSlotNo.GetCpuNo(0, 3));
			Assert.Equal(Fam3Const.CpuNo.Unknown, Fam3Const.UnitSlotNo.GetCpuNo(1, 3));
		}

		[Fact]
		public void UnitSlotNoTryParseNeedsANumberInRange()
		{
			short nUnitSlotNo;
			// 200 means slot 0 and fails, and text that is not a number fails and leaves zero.
			Assert.True(Fam3Const.UnitSlotNo.TryParse("205", out nUnitSlotNo));
			Assert.Equal(205, nUnitSlotNo);
			Assert.False(Fam3Const.UnitSlotNo.TryParse("200", out nUnitSlotNo));
			Assert.False(Fam3Const.UnitSlotNo.TryParse("abc", out nUnitSlotNo));
			Assert.Equal(0, nUnitSlotNo);
		}

		[Fact]
		public void CpuNoTryParseGivesOkEmptyOrError()
		{
			short nCpuNo;
			// Empty text has its own result, and on Empty or Error the output is Default; 5 is
			// outside the CPU range.
			Assert.Equal(EnumCheckParamResult.OK, Fam3Const.CpuNo.TryParse("3", out nCpuNo));
			Assert.Equal(3, nCpuNo);
			Assert.Equal(EnumCheckParamResult.Empty, Fam3Const.CpuNo.TryParse("", out nCpuNo));
			Assert.Equal(Fam3Const.CpuNo.Default, nCpuNo);
			Assert.Equal(EnumCheckParamResult.Error, Fam3Const.CpuNo.TryParse("5", out nCpuNo));
			Assert.Equal(Fam3Const.CpuNo.Default, nCpuNo);
			Assert.Equal(EnumCheckParamResult.Error, Fam3Const.CpuNo.TryParse("x", out nCpuNo));
			Assert.Equal(Fam3Const.CpuNo.Default, nCpuNo);
		}

		[Fact]
		public void CpuNoGivesItsUnitSlotOrTheUnknownValues()
		{
			short nUnitNo;
			short nSlotNo;
			Assert.Equal(3, Fam3Const.CpuNo.GetUnitSlotNo(3));
			// An invalid CPU number gives false along with Unknown for the unit-slot, the unit and
			// the slot.
			Assert.True(Fam3Const.CpuNo.GetUnitSlotNo(4, out nUnitNo, out nSlotNo));
			Assert.Equal(0, nUnitNo);
			Assert.Equal(4, nSlotNo);
			Assert.Equal(Fam3Const.UnitSlotNo.Unknown, Fam3Const.CpuNo.GetUnitSlotNo(5));
			Assert.False(Fam3Const.CpuNo.GetUnitSlotNo(0, out nUnitNo, out nSlotNo));
			Assert.Equal(Fam3Const.UnitNo.Unknown, nUnitNo);
			Assert.Equal(Fam3Const.SlotNo.Unknown, nSlotNo);
		}

		[Fact]
		public void LinkAndCommandNumbersIncludeBothEnds()
		{
			// Both ranges include their ends: links run from 1 to 8 and commands from 0 to 512,
			// while Unknown lies outside.
			Assert.True(Fam3Const.LinkNo.IsValid(1));
			Assert.True(Fam3Const.LinkNo.IsValid(8));
			Assert.False(Fam3Const.LinkNo.IsValid(0));
			Assert.False(Fam3Const.LinkNo.IsValid(9));
			Assert.True(CmdConst.CommandNo.IsValid(0));
			Assert.True(CmdConst.CommandNo.IsValid(512));
			Assert.False(CmdConst.CommandNo.IsValid(513));
			Assert.False(CmdConst.CommandNo.IsValid(CmdConst.CommandNo.Unknown));
		}
	}
}
