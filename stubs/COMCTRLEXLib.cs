// Stand-in for COMCTRLEXLib, the COM interop of the FAM3 communication control (a device
// driver that is not rebuilt here): the module table of one unit, and the online information.
namespace COMCTRLEXLib
{
	/// <summary>
	/// One slot of a module table.
	/// </summary>
	public struct __MIDL_IComMng_0011
	{
		/// <summary>Model of the module in the slot ("" when empty).</summary>
		public string strModID;
	}

	/// <summary>
	/// Module table of one unit: 16 slots, slot 1 at index 0.
	/// </summary>
	public class F3ModTable
	{
		public __MIDL_IComMng_0011[] xMod = new __MIDL_IComMng_0011[16];

		public F3ModTable()
		{
			for (int i = 0; i < xMod.Length; i++)
			{
				xMod[i].strModID = "";
			}
		}
	}

	/// <summary>
	/// Online information of a CPU.
	/// </summary>
	public class F3OnlineInfo2
	{
	}
}
