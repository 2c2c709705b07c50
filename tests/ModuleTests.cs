/*
 * Checks module command trees and the module information collection. CreateCommands builds a
 * two-level tree in which command 0 holds sub command 5 and command 1 is a leaf; CreateModule
 * wraps that tree as a module's offline commands for the given models. The copy constructors are
 * expected to add the offset to every command number and to share no collection with the source.
 */
using System.Collections.Specialized;
using Xunit;

namespace Welbetor.FAM3.Tests
{
	/// <summary>
	/// Job 8: module command trees and module information.
	/// </summary>
	public class ModuleTests
	{
		private static Fam3ModuleCommandCollection CreateCommands()
		{
			Fam3ModuleCommandCollection oSubCommands = new Fam3ModuleCommandCollection();
			// The captions carry access keys in both styles, a leading ampersand and a trailing
			// (&C), plus an escaped && that must come out as a single ampersand.
			oSubCommands.Add(new Fam3ModuleCommand(5, false, "コピー(&C)", null, EnumUserAuthority.User, true, false, 0, null));
			Fam3ModuleCommandCollection oCommands = new Fam3ModuleCommandCollection();
			oCommands.Add(new Fam3ModuleCommand(0, false, "&Edit", null, EnumUserAuthority.User, true, false, 0, oSubCommands));
			oCommands.Add(new Fam3ModuleCommand(1, false, "View && Print(&V)", null, EnumUserAuthority.User, true, false, 0, null));
			return oCommands;
		}

		private static Fam3ModuleInfo CreateModule(params string[] sModels)
		{
			StringCollection oModels = new StringCollection();
			oModels.AddRange(sModels);
			return new Fam3ModuleInfo(oModels, true, true, false, new Fam3ModelInfo(null, CreateCommands(), null));
		}

		[Fact]
		public void FullTextJoinsTheCommandPathWithoutAccessKeys()
		{
			Fam3ModuleCommandCollection oCommands = CreateCommands();
			string sText;
			// Full text brackets each caption on the path from the root and joins them with
			// hyphens, with access keys removed. An unknown number gives false and an empty
			// string.
			Assert.True(oCommands.GetFullText(5, out sText));
			Assert.Equal("[Edit]-[コピー]", sText);
			Assert.True(oCommands.GetFullText(1, out sText));
			Assert.Equal("[View & Print]", sText);
			Assert.False(oCommands.GetFullText(7, out sText));
			Assert.Equal("", sText);
		}

		[Fact]
		public void CopiesWithAnOffsetMoveSubCommandsToo()
		{
			Fam3ModuleCommandCollection oCommands = CreateCommands();
			// 300000 is added to each number, so 5 becomes 300005 while the source keeps 5. A
			// command with sub commands is not an exec command, and 300005 splits into number 5
			// and index 3.
			Fam3ModuleCommandCollection oCopy = new Fam3ModuleCommandCollection(oCommands, 300000);
			Assert.Equal(300000, oCopy[0].CommandNo);
			Assert.Equal(300005, oCopy[0].SubCommands[0].CommandNo);
			Assert.Equal(5, oCommands[0].SubCommands[0].CommandNo);
			Assert.NotSame(oCommands[0].SubCommands, oCopy[0].SubCommands);
			Assert.False(oCopy[0].IsExecCommand);
			Assert.True(oCopy[0].SubCommands[0].IsExecCommand);
			Assert.Equal(5, Fam3ModuleCommand.GetCommandNo(300005));
			Assert.Equal(3, Fam3ModuleCommand.GetCommandIndex(300005));
			Assert.Empty(new Fam3ModuleCommandCollection(null, 100000));
		}

		[Fact]
		public void ModuleInformationIsFoundByAnyOfItsModels()
		{
			Fam3ModuleInfoCollection oModules = new Fam3ModuleInfoCollection();
			Fam3ModuleInfo oModule = CreateModule("F3SP66-4S", "F3SP67-6S");
			oModules.Add(oModule);
			// The indexer finds a module by any of its models and gives null when no module has
			// the model. Setting it replaces the module that holds the model, or adds one when
			// none does, hence a count of two.
			Assert.Same(oModule, oModules["F3SP67-6S"]);
			Assert.Null(oModules["F3XD64-3F"]);
			Assert.True(oModules.Contains("F3SP66-4S"));
			Assert.False(oModules.Contains("F3XD64-3F"));

			Fam3ModuleInfo oReplacement = CreateModule("F3SP66-4S");
			oModules["F3SP67-6S"] = oReplacement;
			Fam3ModuleInfo oAdded = CreateModule("F3XD64-3F");
			oModules["F3XD64-3F"] = oAdded;
			Assert.Equal(2, oModules.Count);
			Assert.Same(oReplacement, oModules[0]);
			Assert.Same(oAdded, oModules["F3XD64-3F"]);
		}

		[Fact]
		public void MainModelsMatchAnyModelOfTheModule()
		{
			Fam3ModuleInfo oModule = CreateModule("F3SP66-4S", "F3SP67-6S");
			Assert.True(oModule.ContainsMainModel("SP67"));
			Assert.False(oModule.ContainsMainModel("SP68"));
			Assert.True(oModule.Info.HasOfflineCommand);
			Assert.False(oModule.Info.HasOnlineCommand);
		}

		[Fact]
		public void CopiesShareNothingWithTheSource()
		{
			Fam3ModuleInfoCollection oModules = new Fam3ModuleInfoCollection();
			oModules.Add(CreateModule("F3SP66-4S"));
			// The 200000 offset turns command 1 into 200001, and adding a model to the copy leaves
			// the source without it.
			Fam3ModuleInfoCollection oCopy = new Fam3ModuleInfoCollection(oModules, 200000);

			Assert.NotSame(oModules[0], oCopy[0]);
			Assert.NotSame(oModules[0].Models, oCopy[0].Models);
			Assert.NotSame(oModules[0].Info.OfflineCommands, oCopy[0].Info.OfflineCommands);
			Assert.Equal(200001, oCopy[0].Info.OfflineCommands[1].CommandNo);
			Assert.Null(oCopy[0].Info.OnlineCommands);
			oCopy[0].Models.Add("F3SP67-6S");
			Assert.False(oModules.Contains("F3SP67-6S"));
			Assert.Empty(new Fam3ModuleInfoCollection(null));
		}
	}
}
