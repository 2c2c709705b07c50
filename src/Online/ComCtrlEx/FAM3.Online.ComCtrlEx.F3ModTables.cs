/*
 * Maps unit numbers to COM F3ModTable entries, each holding an xMod array of slots indexed by slot
 * number minus one. A slot counts as mounted when its strModID is not empty, and the mounted-unit
 * and mounted-slot queries build on that. The get and set helpers take either a unit and slot pair
 * or a combined unit-slot number, which Fam3Const.UnitSlotNo splits, and report failure through a
 * bool and a fresh default value instead of throwing. Equals and EqualsMainModel compare two
 * tables slot by slot.
 */
namespace Welbetor.FAM3.Online.ComCtrlEx
{
  using System.Collections.Generic;

  using COMCTRLEXLib;

  using Welbetor.FAM3.Library;

  //*********************************************************************
  /// <summary>COMCTRLEXのF3ModTablesクラスのハンドラ</summary>
  //*********************************************************************

  public class F3ModTables: Dictionary<short, F3ModTable>
  {
    private class Const {
      public const string NetworkMainModel = "RP50";
    }
    
    /// <summary>
    /// Pre-fills one new F3ModTable for every unit number from Fam3Const.UnitNo.Min to Max.
    /// </summary>
    public F3ModTables()
      : base(Fam3Const.UnitNo.Num)
    {

      for (short nUnitNo = Fam3Const.UnitNo.Min; nUnitNo <= Fam3Const.UnitNo.Max; nUnitNo ++)
      {
        this.Add(nUnitNo, new F3ModTable());
      }
    }

    /// <summary>
    /// Adds the source's keys and values as they are, constructing no new F3ModTable; a null source
    /// throws.
    /// </summary>
    public F3ModTables(F3ModTables oInstance)
    {

      foreach (System.Collections.Generic.KeyValuePair<short, F3ModTable> oTemp in oInstance)
      {
        this.Add(oTemp.Key, oTemp.Value);
      }
    }

    /// <summary>
    /// Unit numbers, in ascending order, that have at least one mounted slot.
    /// </summary>
    public short[] MountedUnitNos
    {
      get {
        List<short> oUnitNos = new List<short>();
        for (short nUnitNo = Fam3Const.UnitNo.Min; nUnitNo <= Fam3Const.UnitNo.Max; nUnitNo ++)
        {
          if (IsMountedUnit(nUnitNo))
          {
            oUnitNos.Add(nUnitNo);
          }
        }
        return oUnitNos.ToArray();
      }
    }

    #region 情報取得

    public bool IsMountedUnit(short nUnitNo)
    {
      return (GetMountSlotNoOnUnit(nUnitNo).Length > 0);
    }

    public bool IsMountedSlot(short nUnitSlotNo)
    {
      return IsMountedModule(GetSlotModel(nUnitSlotNo));
    }

    public short[] GetMountSlotNoOnUnit(short nUnitNo)
    {
      List<short> oSlotNos = new List<short>();

      F3ModTable oUnitItem;
      if (!GetUnitItem(nUnitNo, out oUnitItem))
      {
        return oSlotNos.ToArray();
      }

      // Slots are numbered from 1, so slot 1 reads xMod[0]; a slot that throws, for example past
      // the end of a shorter xMod, is skipped.
      for (short nSlotNoBase1 = Fam3Const.SlotNo.Min; nSlotNoBase1 <= Fam3Const.SlotNo.Max; nSlotNoBase1 ++)
      {
        try
        {
          __MIDL_IComMng_0011 oSlotItem = oUnitItem.xMod[nSlotNoBase1 - 1];
          if (IsMountedModule(oSlotItem.strModID))
          {
            oSlotNos.Add(nSlotNoBase1);
          }
        }
        catch
        {
        }
      }
      return oSlotNos.ToArray();
    }

    /// <summary>
    /// On a missing unit the out value is a fresh F3ModTable, not a stored entry, so callers must
    /// check the result.
    /// </summary>
    public bool GetUnitItem(short nUnitNo, out F3ModTable oUnitItem)
    {
      try
      {
        if (ContainsKey(nUnitNo))
        {
          oUnitItem = this[nUnitNo];
          return true;
        }
        oUnitItem = new F3ModTable();
        return false;
      }
      catch
      {
        oUnitItem = new F3ModTable();
        return false;
      }
    }

    public bool GetSlotItem(short nUnitNo, short nSlotNo, out __MIDL_IComMng_0011 oSlotItem)
    {
      try
      {
        F3ModTable oUnitItem;
        if (!GetUnitItem(nUnitNo, out oUnitItem))
        {
          oSlotItem = new __MIDL_IComMng_0011();
          return false;
        }
        // An index outside xMod throws and is caught, returning false with a default slot item.
        oSlotItem = oUnitItem.xMod[nSlotNo - 1];
        return true;
      }
      catch
      {
        oSlotItem = new __MIDL_IComMng_0011();
        return false;
      }
    }

    public bool GetSlotItem(short nUnitSlotNo, out __MIDL_IComMng_0011 oSlotItem)
    {
      short nUnitNo = Fam3Const.UnitSlotNo.GetUnitNo(nUnitSlotNo);
      short nSlotNo = Fam3Const.UnitSlotNo.GetSlotNo(nUnitSlotNo);

      return GetSlotItem(nUnitNo, nSlotNo, out oSlotItem);
    }

    /// <summary>
    /// An unavailable slot also gives an empty string, so IsMountedSlot reports false for it just
    /// as for an empty slot.
    /// </summary>
    public string GetSlotModel(short nUnitNo, short nSlotNo)
    {
      __MIDL_IComMng_0011 oSlotItem;
      if (!GetSlotItem(nUnitNo, nSlotNo, out oSlotItem))
      {
        return "";
      }
      return oSlotItem.strModID;
    }

    public string GetSlotModel(short nUnitSlotNo)
    {
      short nUnitNo = Fam3Const.UnitSlotNo.GetUnitNo(nUnitSlotNo);
      short nSlotNo = Fam3Const.UnitSlotNo.GetSlotNo(nUnitSlotNo);

      return GetSlotModel(nUnitNo, nSlotNo);
    }

    public bool SetSlotModel(short nUnitNo, short nSlotNo, string sModel)
    {
      try
      {
        // The indexer throws for an absent unit, which ends up as false rather than adding the
        // unit.
        this[nUnitNo].xMod[nSlotNo - 1].strModID = sModel;
        return true;
      }
      catch
      {
        return false;
      }
    }

    public bool SetSlotModel(short nUnitSlotNo, string sModel)
    {
      short nUnitNo = Fam3Const.UnitSlotNo.GetUnitNo(nUnitSlotNo);
      short nSlotNo = Fam3Const.UnitSlotNo.GetSlotNo(nUnitSlotNo);

      return SetSlotModel(nUnitNo, nSlotNo, sModel);
    }

    /// <summary>
    /// An overload, not an override of object.Equals, so it is used only when called with an
    /// F3ModTables. Equal counts plus every key of this found in o means both hold the same unit
    /// numbers; model IDs are then compared per slot, ignoring case.
    /// </summary>
    public bool Equals(F3ModTables o)
    {
      if (o == null)
      {
        return false;
      }

      //--------------
      // 個数
      if (this.Count != o.Count)
      {
        return false;
      }

      //--------------
      // 個数チェック
      foreach (System.Collections.Generic.KeyValuePair<short, F3ModTable> oTemp in this)
      {
        F3ModTable oUnitItem;
        if (!o.GetUnitItem(oTemp.Key, out oUnitItem))
        {
          return false;
        }

        int nSlotNum = oTemp.Value.xMod.Length;

        // スロット数が異なっている場合は差とみなす
        if (nSlotNum != oUnitItem.xMod.Length)
        {
          return false;
        }

        for (int nSlotIndex = 0; nSlotIndex < nSlotNum; nSlotIndex ++)
        {
          if (string.Compare(oTemp.Value.xMod[nSlotIndex].strModID, oUnitItem.xMod[nSlotIndex].strModID, true) != 0)
          {
            return false;
          }
        }
      }
      return true;
    }
    
    public bool EqualsMainModel(F3ModTables o)
    {
      if (o == null)
      {
        return false;
      }

      //--------------
      // 個数
      if (this.Count != o.Count)
      {
        return false;
      }

      //--------------
      // 個数チェック
      foreach (System.Collections.Generic.KeyValuePair<short, F3ModTable> oTemp in this)
      {
        F3ModTable oUnitItem;
        if (!o.GetUnitItem(oTemp.Key, out oUnitItem))
        {
          return false;
        }

        int nSlotNum = oTemp.Value.xMod.Length;

        // スロット数が異なっている場合は差とみなす
        if (nSlotNum != oUnitItem.xMod.Length)
        {
          return false;
        }

        for (int nSlotIndex = 0; nSlotIndex < nSlotNum; nSlotIndex ++)
        {
          string sModel = oTemp.Value.xMod[nSlotIndex].strModID;
          // Slots whose model in this table is exactly RP50 are not compared, so RP50 here matches
          // anything in the same slot of o, even an empty one; the check looks only at this side
          // and is case-sensitive.
          if (sModel != Const.NetworkMainModel)
          {
            if (!Fam3Const.Model.EqualsMainModel(sModel, oUnitItem.xMod[nSlotIndex].strModID))
            {
              return false;
            }
          }
        }
      }
      return true;
    }

    //***********************************************************************
    #region 内部関数

    private bool IsMountedModule(string sModel)
    {
      return (!LibString.IsEmpty(sModel));
    }

    #endregion
    #endregion
  }
}
