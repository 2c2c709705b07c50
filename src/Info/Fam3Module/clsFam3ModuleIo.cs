/*
 * Provides the same lookup structure for I/O modules. IoList is an ItemList of IIoItem with
 * nothing added. IoArray is a list of IoLists that resolves model queries by scanning its lists in
 * order and delegating to each list's ContainsModel, GetItem or GetSubModels. List and item
 * lookups return the first match in list order, while sub-model queries merge every list's results
 * without repeats.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;			// StringCollection


namespace Welbetor.FAM3.Info.Fam3Module
{
    #region ★★★ IoList class ★★★

    //***************************************************************************
    //
    //  IoList class
    //  <メモ> IIoItemオブジェクトのリスト
    //
    //***************************************************************************

    public class IoList : ItemList<IIoItem>
    {
        //********************************************************
        //
        //  基本コンストラクタ
        //
        //********************************************************

        public IoList()
        {
        }
    }

    #endregion  // class IoList

    #region ★★★ IoArray class ★★★

    //***************************************************************************
    //
    //  IoArray class
    //  <メモ> IoListオブジェクトのリスト
    //
    //***************************************************************************

    public class IoArray : List<IoList>
    {
        //********************************************************
        //
        //  基本コンストラクタ
        //
        //********************************************************

        public IoArray()
        {
        }

        //********************************************************
        //
        //  形名を含むリストがあるかどうか
        //
        //********************************************************

        public bool Contains(string sModel)
        {
            // Derived from GetList, so the two always agree.
            return (GetList(sModel) != null);
        }

        //********************************************************
        //
        //  形名を含むリストを取得 (なければnull)
        //
        //********************************************************

        public IoList GetList(string sModel)
        {
            // The first list in insertion order whose ContainsModel accepts the model wins;
            // returns null when nothing matches or the array is empty.
            foreach (IoList oList in this)
            {
                if (oList.ContainsModel(sModel))
                {
                    return oList;
                }
            }

            return null;
        }

        //********************************************************
        //
        //  形名のアイテムを取得 (なければnull)
        //
        //********************************************************

        public IIoItem GetItem(string sModel)
        {
            // Returns the first non-null item found by index; once one list matches, later lists
            // are not consulted.
            for (int iIndex = 0; iIndex < this.Count; iIndex++)
            {
                IIoItem oItem = this[iIndex].GetItem(sModel);
                if (oItem != null)
                {
                    return oItem;
                }
            }

            return null;
        }

        //********************************************************
        //
        //  メイン形名のサブ形名数を取得
        //
        //********************************************************

        public int GetMainModelCount(string sMainModel, bool bHidden)
        {
            // Counts distinct sub-model names across all lists, building the whole merged
            // collection first.
            return GetSubModels(sMainModel, bHidden).Count;
        }

        //********************************************************
        //
        //  メイン形名のサブ形名一覧を取得 (重複なし)
        //
        //********************************************************

        public StringCollection GetSubModels(string sMainModel, bool bHidden)
        {
            StringCollection oSubModels = new StringCollection();

            // For example, list 0 returns X,Y and list 1 returns Y, so the merged result is X,Y;
            // order follows first appearance, and the comparison is case-sensitive, so x and X are
            // both kept.
            for (int iIndex = 0; iIndex < this.Count; iIndex++)
            {
                StringCollection oListSubModels = this[iIndex].GetSubModels(sMainModel, bHidden);
                foreach (string sSubModel in oListSubModels)
                {
                    if (!oSubModels.Contains(sSubModel))
                    {
                        oSubModels.Add(sSubModel);
                    }
                }
            }

            return oSubModels;
        }
    }

    #endregion  // class IoArray
}
