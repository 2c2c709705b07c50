/*
 * Keeps items keyed by their Model text upper-cased with the invariant culture, so lookups by
 * model ignore case. AddEx and GetItem wrap the keyed collection so that duplicates, nulls and
 * failures give false or default(T) instead of exceptions. GetSubModels and GetMainModelCount
 * filter items by main model and visibility, and BaseList adds a slot-count filter.
 */
namespace Welbetor.FAM3.Info.Fam3Module
{
  using System;
  using System.Collections.Specialized;
  using System.Diagnostics.CodeAnalysis;

  public class ItemList<T> : System.Collections.ObjectModel.KeyedCollection<string, T> where T : IItem
  {
    #region 名称

    private string m_sName = "";

    public string Name
    {
      get { return m_sName; }
      set { m_sName = value; }
    }
    #endregion

    //***************************************************************************
    #region プロパティ

    //***************************************************************************

    #region オブジェクト

    protected override string GetKeyForItem(T oItem)
    {
      return this.GetKeyModel(oItem.Model);
    }
    #endregion

    #region Key

    private string GetKeyModel(string sModel)
    {
      // A null model throws here; GetItem and AddEx catch that, but the ContainsModel overloads do
      // not.
      return sModel.ToUpperInvariant();
    }
    public bool ContainsModel(string sModel)
    {
      return this.Contains(GetKeyModel(sModel));
    }

    #endregion

    #endregion

    #region メソッド

    //***************************************************************************

    public bool ContainsModel(T oItem)
    {
      return this.Contains(this.GetKeyForItem(oItem));
    }

    #region リスト取得

    public virtual T GetItem(string sModel)
    {
      try
      {
        string sKey = this.GetKeyModel(sModel);
        if (this.Contains(sKey))
        {
          return this[sKey];
        }
      }
      catch
      {
      }
      return default(T);
    }

    #endregion

    #region リスト操作

    public virtual bool AddEx(T oItem)
    {
      try
      {
        if (oItem == null)
        {
          return false;
        }

        // Checked first because Add on a keyed collection throws for a key already present.
        if (this.ContainsModel(oItem))
        {
          return false;
        }

        this.Add(oItem);

        return true;
      }
      catch
      {
        return false;
      }
    }
    #endregion

    #region ユニット取得

    public int GetMainModelCount(string sMainModel, bool bHidden)
    {
      return this.GetSubModels(sMainModel, bHidden).Count;
    }

    public StringCollection GetSubModels(string sMainModel, bool bHidden)
    {
      StringCollection oStringCollection;
      oStringCollection = new StringCollection();
      foreach (IItem oModelModule in this)
      {
        // Hidden items are included only when bHidden is true; sub-models come back in collection
        // order, with duplicates kept.
        if (bHidden || (!oModelModule.Hidden))
        {
          if (oModelModule.EqualsMainModel(sMainModel))
          {
            oStringCollection.Add(oModelModule.SubModel);
          }
        }
      }
      return oStringCollection;
    }

    #endregion

    #endregion
  }

  public class BaseList : ItemList<IBaseItem>
  {
    public StringCollection GetModelsOverSlotNum(short nSlotNum)
    {
      StringCollection oModels = new StringCollection();

      foreach (IBaseItem oBaseModule in this)
      {
        // Inclusive: with slot counts 5, 8 and 10 and nSlotNum 8, the models with 8 and 10 are
        // returned, in their original case.
        if (oBaseModule.SlotNum >= nSlotNum)
        {
          oModels.Add(oBaseModule.Model);
        }
      }
      return oModels;
    }
  }
}
