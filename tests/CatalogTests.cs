/*
 * Tests the module catalog lists over one caller-side item type that serves as a CPU, I/O and base
 * item at once. Each test fills a CpuList, IoList or BaseList, or combines several lists into a
 * CpuArray or IoArray, and then asserts on lookups. The tests cover model lookups that ignore
 * case, refusal of null and duplicate items, hiding of hidden items, distinct sub-models across
 * several lists, the first list that holds a model, and filtering by slot count. Each item's model
 * has the form "MAIN-SUB", which the item splits at '-'.
 */
using System.Collections.Specialized;
using System.Drawing;
using Welbetor.FAM3.Info.Fam3Module;
using Welbetor.FAM3.Online.ComCtrlEx;
using Welbetor.FAM3.Tag.Fam3;
using Xunit;

namespace Welbetor.FAM3.Tests
{
	/// <summary>
	/// Job 7: module catalog lists, over catalog items that a host program would hand in.
	/// </summary>
	public class CatalogTests
	{
		#region Catalog item

		/// <summary>
		/// The caller's catalog item: a model "MMMM-SS", hidden or not, with a slot count.
		/// </summary>
		private class CatalogItem : ICpuItem, IIoItem, IBaseItem
		{
			/// <summary>
			/// Only the model, the hidden flag and the slot count differ between items, and every
			/// other member returns a fixed value.
			/// </summary>
			private string m_sModel;
			private bool m_bHidden;
			private short m_nSlotNum;

			public CatalogItem(string sModel, bool bHidden, short nSlotNum)
			{
				m_sModel = sModel;
				m_bHidden = bHidden;
				m_nSlotNum = nSlotNum;
			}

			public bool Hidden { get { return m_bHidden; } }
			public string Model { get { return m_sModel; } }
			public short SlotNum { get { return m_nSlotNum; } }
			/// <summary>
			/// "SP66-4S" gives the main model "SP66" and the sub-model "4S". Every model used here
			/// has exactly one '-'.
			/// </summary>
			public string MainModel { get { return m_sModel.Split('-')[0]; } }
			public string SubModel { get { return m_sModel.Split('-')[1]; } }
			/// <summary>
			/// This comparison is exact and case-sensitive, so when lookups such as "sp66-4s"
			/// succeed, the lists themselves do the case-insensitive matching.
			/// </summary>
			public bool Equals(string sModel) { return m_sModel == sModel; }
			public bool EqualsMainModel(string sMainModel) { return MainModel == sMainModel; }

			/// <summary>
			/// Fixed empty or zero values, so the items differ only by model, hidden flag and slot
			/// count.
			/// </summary>
			public string ImageFile { get { return ""; } }
			public string Description { get { return ""; } }
			public string ToolTip { get { return ""; } }
			public float Width { get { return 0; } }
			public float Height { get { return 0; } }
			public float Depth { get { return 0; } }
			public float Weight { get { return 0; } }
			public bool Old { get { return false; } }
			public Bitmap GetBitmap() { return null; }
			public float ConsumptionCurrent { get { return 0; } }
			public short PermissionNumber { get { return 0; } }
			public bool NetworkDiagnosis { get { return false; } }
			public EnumCpuType CpuType { get { return EnumCpuType.Sequence; } }
			public bool CanMainCpu { get { return true; } }
			public EnumRunMonitor RunMonitor { get { return EnumRunMonitor.None; } }
			public bool OperationLog { get { return false; } }
			public bool RunDownload { get { return false; } }
			public bool Fam3Defender { get { return false; } }
			public Fam3CpuGlobalAddressMap AddressMap { get { return null; } }
			public bool IsSupportOnlineMedia(EnumMedia eMedia, bool bSeamless) { return false; }
			public EnumIoType Type { get { return EnumIoType.General; } }
			public bool CanImplementSubUnit { get { return false; } }
			public bool HasRelayOrRegister { get { return false; } }
			public bool HasXRelay { get { return false; } }
			public uint XRelayNum { get { return 0; } }
			public uint XRelayMin { get { return 0; } }
			public uint XRelayMax { get { return 0; } }
			public bool HasYRelay { get { return false; } }
			public uint YRelayNum { get { return 0; } }
			public uint YRelayMin { get { return 0; } }
			public uint YRelayMax { get { return 0; } }
			public bool HasRegister { get { return false; } }
			public uint[] RegisterNos { get { return null; } }
			public string[] RegisterGroupNames { get { return null; } }
			public IIoRegisterInfo GetRegisterInfo(uint iAddress) { return null; }
			public uint[] GetRegisterGroup(string sGroupName) { return null; }
			public short PowerModuleSlotNum { get { return 0; } }
			public StringCollection PowerModule { get { return null; } }
			public bool CanPowerModule(string sPowerModel) { return false; }
		}

		#endregion

		[Fact]
		public void ItemListFindsModelsIgnoringCase()
		{
			CpuList oList = new CpuList();
			CatalogItem oItem = new CatalogItem("SP66-4S", false, 1);
			// A new model is accepted. The lookups by "sp66-4s" and "Sp66-4S" both return this
			// same instance, while an unknown model and null both give null.
			Assert.True(oList.AddEx(oItem));
			Assert.True(oList.ContainsModel("sp66-4s"));
			Assert.Same(oItem, oList.GetItem("Sp66-4S"));
			Assert.Null(oList.GetItem("SP67-4S"));
			Assert.Null(oList.GetItem(null));
		}

		[Fact]
		public void ItemListRefusesNullAndDuplicates()
		{
			IoList oList = new IoList();
			Assert.True(oList.AddEx(new CatalogItem("XD64-3F", false, 1)));
			// Null is refused, and "xd64-3f" counts as a duplicate of "XD64-3F", so the list keeps
			// one item.
			Assert.False(oList.AddEx(null));
			Assert.False(oList.AddEx(new CatalogItem("xd64-3f", false, 1)));
			Assert.Single(oList);
		}

		[Fact]
		public void SubModelsLeaveHiddenItemsOutUnlessAsked()
		{
			CpuList oList = new CpuList();
			oList.AddEx(new CatalogItem("SP66-4S", false, 1));
			oList.AddEx(new CatalogItem("SP66-5S", true, 1));
			oList.AddEx(new CatalogItem("SP67-6S", false, 1));
			// SP66-5S is hidden, so it appears only when hidden items are asked for. SP67-6S is
			// left out because its main model differs, and the count with hidden items is 2.
			Assert.Equal(new string[] { "4S" }, ToArray(oList.GetSubModels("SP66", false)));
			Assert.Equal(new string[] { "4S", "5S" }, ToArray(oList.GetSubModels("SP66", true)));
			Assert.Equal(2, oList.GetMainModelCount("SP66", true));
		}

		[Fact]
		public void CpuArrayGivesDistinctSubModelsAndTheFirstListHoldingAModel()
		{
			CpuList oFirst = new CpuList();
			CatalogItem oItem = new CatalogItem("SP66-4S", false, 1);
			oFirst.AddEx(oItem);
			CpuList oSecond = new CpuList();
			oSecond.AddEx(new CatalogItem("SP66-4S", false, 1));
			oSecond.AddEx(new CatalogItem("SP66-5S", false, 1));
			CpuArray oArray = new CpuArray();
			oArray.Add(oFirst);
			oArray.Add(oSecond);

			// "4S" is in both lists but appears once, and the count of 2 counts distinct
			// sub-models. GetItem returns oItem from oFirst, the earlier list, and GetList gives
			// oSecond, the only list holding 5S.
			Assert.Equal(new string[] { "4S", "5S" }, ToArray(oArray.GetSubModels("SP66", false)));
			Assert.Equal(2, oArray.GetMainModelCount("SP66", false));
			Assert.Same(oItem, oArray.GetItem("sp66-4s"));
			Assert.Same(oSecond, oArray.GetList("SP66-5S"));
			Assert.False(oArray.Contains("SP99-0N"));
			Assert.Null(oArray.GetItem("SP99-0N"));
		}

		[Fact]
		public void IoArrayGivesDistinctSubModelsAndTheFirstListHoldingAModel()
		{
			IoList oFirst = new IoList();
			CatalogItem oItem = new CatalogItem("XD64-3F", false, 1);
			oFirst.AddEx(oItem);
			IoList oSecond = new IoList();
			oSecond.AddEx(new CatalogItem("XD64-3F", false, 1));
			oSecond.AddEx(new CatalogItem("XD64-6N", false, 1));
			IoArray oArray = new IoArray();
			oArray.Add(oFirst);
			oArray.Add(oSecond);

			// The I/O array behaves like the CPU array: "3F" is listed once, the first list wins
			// for a shared model, and Contains ignores case.
			Assert.Equal(new string[] { "3F", "6N" }, ToArray(oArray.GetSubModels("XD64", false)));
			Assert.Same(oItem, oArray.GetItem("XD64-3F"));
			Assert.Same(oSecond, oArray.GetList("XD64-6N"));
			Assert.True(oArray.Contains("xd64-6n"));
			Assert.Null(oArray.GetList("XD99-0N"));
		}

		[Fact]
		public void BaseListGivesModelsWithAtLeastTheSlotCount()
		{
			BaseList oList = new BaseList();
			oList.AddEx(new CatalogItem("BU05-0N", false, 5));
			oList.AddEx(new CatalogItem("BU10-0N", false, 10));
			oList.AddEx(new CatalogItem("BU04-0N", false, 4));
			// The slot count is an inclusive lower bound: 5 and 10 pass and 4 fails. The result
			// keeps the order in which the items were added.
			Assert.Equal(new string[] { "BU05-0N", "BU10-0N" }, ToArray(oList.GetModelsOverSlotNum(5)));
		}

		/// <summary>
		/// Copies the collection into an array, so that Assert.Equal compares element by element.
		/// </summary>
		private static string[] ToArray(StringCollection oCollection)
		{
			string[] sArray = new string[oCollection.Count];
			oCollection.CopyTo(sArray, 0);
			return sArray;
		}
	}
}
