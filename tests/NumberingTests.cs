using Welbetor.FAM3.Library;
using Xunit;

namespace Welbetor.FAM3.Tests
{
	public class NumberingTests
	{
		[Fact]
		public void CpuNoTryParseGivesOkEmptyOrError()
		{
			short nCpuNo;
			Assert.Equal(EnumCheckParamResult.OK, Fam3Const.CpuNo.TryParse("3", out nCpuNo));
			Assert.Equal(3, nCpuNo);
			Assert.Equal(EnumCheckParamResult.Empty, Fam3Const.CpuNo.TryParse("", out nCpuNo));
			Assert.Equal(Fam3Const.CpuNo.Default, nCpuNo);
			Assert.Equal(EnumCheckParamResult.Error, Fam3Const.CpuNo.TryParse("5", out nCpuNo));
			Assert.Equal(Fam3Const.CpuNo.Default, nCpuNo);
			Assert.Equal(EnumCheckParamResult.Error, Fam3Const.CpuNo.TryParse("x", out nCpuNo));
		}
	}
}
