/*
 * Keeps an ordered list that refuses null items and applies two settings fixed at construction: a
 * duplicate policy, Add by default, and a maximum count, int.MaxValue by default. Add appends at
 * the tail and refuses when the list is full, while AddHead inserts at the front and trims the
 * tail instead. Strings returns a separate snapshot of each item's ToString text.
 */
namespace Welbetor.FAM3
{
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

using Welbetor.FAM3;

  public class CollectionEx<T> : Collection<T>
  {
    #region 定数 追加方法

    /// <summary>
    /// Add keeps duplicates, OverWrite replaces the first equal item in place, and NotAdd refuses a
    /// duplicate.
    /// </summary>
    public enum EnumDuplicationAction
    {
      Add = 0,
      OverWrite,
      NotAdd,
    }
    #endregion

    #region 名称

    private EnumDuplicationAction m_eDuplicationAction;

    private EnumDuplicationAction DuplicationAction
    {
      get { return m_eDuplicationAction; }
      set { m_eDuplicationAction = value; }
    }
    #endregion

    #region 個数 最大個数

    private int m_iMaximumCount = int.MaxValue;

    private int MaximumCount
    {
      get { return m_iMaximumCount; }
      set { m_iMaximumCount = value; }
    }
    #endregion

    //***************************************************************************
    #region プロパティ

    //***************************************************************************

    #region リスト取得

    public StringCollection Strings
    {
      get
      {
        StringCollection oStringCollection = new StringCollection();

        int iCount = this.Count;
        for (int iIndex = 0; iIndex < iCount; ++iIndex)
        {
          oStringCollection.Add(this[iIndex].ToString());
        }

        return oStringCollection;
      }
    }
    #endregion

    #endregion

    #region コンストラクタ

    //***************************************************************************

    public CollectionEx()
    {
    }

    public CollectionEx(EnumDuplicationAction eDuplicationAction)
    {
      this.DuplicationAction = eDuplicationAction;
    }

    public CollectionEx(int iMaximumCount)
    {
      this.MaximumCount = iMaximumCount;
    }

    public CollectionEx(EnumDuplicationAction eDuplicationAction, int iMaximumCount)
    {
      this.DuplicationAction = eDuplicationAction;
      this.MaximumCount = iMaximumCount;
    }
    #endregion

    #region メソッド

    //***************************************************************************

    #region リスト操作

    public new bool Add(T oItem)
    {
      // Declared with new, so calls through a Collection<T> or IList<T> reference reach the base
      // Add and skip these checks.
      if (oItem == null)
      {
        return false;
      }

      if (DuplicationAction == EnumDuplicationAction.Add)
      {
        // The cap matters only when the list would grow; with a maximum of 0 nothing is ever
        // added.
        if (MaximumCount <= this.Count)
        {
          return false;
        }
        base.Add(oItem);
        return true;
      }
      else
      {
        int iIndex = this.IndexOf(oItem);
        if (iIndex == -1)
        {
          if (MaximumCount <= this.Count)
          {
            return false;
          }
          base.Add(oItem);
          return true;
        }
        else if (DuplicationAction == EnumDuplicationAction.OverWrite)
        {
          this[iIndex] = oItem;
          return true;
        }
        else
        {
          return false;
        }
      }
    }

    public void AddRange(CollectionEx<T> oItems)
    {
      if (oItems == null)
      {
        return;
      }

      // Each item goes through Add, so items past the cap or refused as duplicates are dropped
      // silently.
      foreach (T oItem in oItems)
      {
        this.Add(oItem);
      }
    }

    public void AddHead(T oItem)
    {
      if (oItem == null)
      {
        return;
      }

      // An equal item already present is moved to the front, even under NotAdd.
      if (DuplicationAction != EnumDuplicationAction.Add)
      {
        if (this.Contains(oItem))
        {
          this.Remove(oItem);
        }
      }

      this.Insert(0, oItem);

      // With a maximum of 3, [a,b,c] plus AddHead(d) becomes [d,a,b,c] and then [d,a,b].
      while (MaximumCount < this.Count)
      {
        this.RemoveAt(this.Count - 1);
      }
    }
    #endregion

    #endregion
  }
}
