/*
 * Checks the model name helpers: a full name such as F3BP32-00 has a two-character prefix, a
 * four-character main model and a two-character sub model after the hyphen, and the short form
 * drops the prefix.
 */
using Xunit;

namespace Welbetor.FAM3.Tests
{
	/// <summary>
	/// Job 2: model names.
	/// </summary>
	public class ModelTests
	{
		[Fact]
		public void FullShortAndMainModelsSplitAndJoin()
		{
			Assert.True(Fam3Const.Model.IsValid("F3BP32-00"));
			Assert.True(Fam3Const.Model.IsValid("BP32-00"));
			Assert.True(Fam3Const.Model.IsValidFullModel("F3BP32-00"));
			Assert.False(Fam3Const.Model.IsValidFullModel("BP32-00"));
			Assert.True(Fam3Const.Model.IsMainModel("BP32"));
			Assert.Equal("BP32", Fam3Const.Model.GetMainModel("F3BP32-00"));
			Assert.Equal("BP32", Fam3Const.Model.GetMainModel("BP32-00"));
			Assert.Equal("BP32", Fam3Const.Model.GetMainModel("BP32"));
			Assert.Equal("00", Fam3Const.Model.GetSubModel("F3BP32-00"));
			Assert.Equal("0N", Fam3Const.Model.GetSubModel("BP32-0N"));
			Assert.Equal("F3BP32-00", Fam3Const.Model.GetModel("BP32", "00"));
			Assert.Equal("F3BP32-00", Fam3Const.Model.AddPrefix("BP32-00"));
		}

		[Fact]
		public void WrongLengthsAndPrefixAreNoModel()
		{
			// A wrong prefix, a missing sub model or null is not a model, and a name that is too
			// short gives empty parts.
			Assert.False(Fam3Const.Model.IsValid("X3BP32-00"));
			Assert.False(Fam3Const.Model.IsValid("BP32"));
			Assert.False(Fam3Const.Model.IsValid(null));
			Assert.Equal("", Fam3Const.Model.GetMainModel("BP3"));
			Assert.Equal("", Fam3Const.Model.GetSubModel("BP32"));
		}

		[Fact]
		public void FullWidthCharactersCountTwoBytes()
		{
			// Lengths count bytes, with full-width characters at two, so ＢＰ fills the four-byte
			// main model. ＢＰ32-00 has the byte length of a full name, so its first two bytes (Ｂ)
			// are dropped as the prefix and Ｐ32 becomes the main model, yet IsValid still rejects
			// it.
			Assert.True(Fam3Const.Model.IsMainModel("ＢＰ"));
			Assert.False(Fam3Const.Model.IsMainModel("ＢＰ３２"));
			Assert.False(Fam3Const.Model.IsValid("ＢＰ32-00"));
			Assert.Equal("Ｐ32", Fam3Const.Model.GetMainModel("ＢＰ32-00"));
			Assert.Equal("00", Fam3Const.Model.GetSubModel("ＢＰ32-00"));
		}

		[Fact]
		public void ModelsCompareIgnoringCase()
		{
			Assert.True(Fam3Const.Model.EqualsModel("F3BP32-00", "f3bp32-00"));
			Assert.False(Fam3Const.Model.EqualsModel("F3BP32-00", "F3BP32-0N"));
			Assert.True(Fam3Const.Model.EqualsMainModel("F3BP32-00", "bp32-0n"));
			Assert.False(Fam3Const.Model.EqualsMainModel("F3BP32-00", "BP35-00"));
		}
	}
}
