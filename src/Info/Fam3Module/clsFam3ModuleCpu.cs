/*
 * Groups CPU module descriptions for lookup by model name. CpuList is an ItemList of ICpuItem that
 * also carries a connection kind and a CPU type. CpuArray is a list of CpuLists and answers model
 * queries by scanning its lists in order and delegating to each list's ContainsModel, GetItem or
 * GetSubModels. For list and item lookups the first match wins, so when two lists know the same
 * model, the one added earlier is returned. Sub-model queries instead merge the results from every
 * list and drop repeats.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;			// StringCollection


namespace Welbetor.FAM3.Info.Fam3Module
{
    #region ★★★ CpuList class ★★★

    //***************************************************************************
    //
    //  CpuList class
    //  <メモ> ICpuItemオブジェクトのリスト
    //
    //***************************************************************************

    public class CpuList : ItemList<ICpuItem>
    {
        //---------------------------
        //  メンバ変数
        //---------------------------

        public EnumConnect m_eConnect;                              // 接続
        /// <summary>
        /// The connection field above has no initializer and starts at the enum's zero value, while
        /// the type starts as Unknown.
        /// </summary>
        public EnumCpuType m_eType = EnumCpuType.Unknown;           // CPUタイプ

        //********************************************************
        //
        //  基本コンストラクタ
        //
        //********************************************************

        public CpuList()
        {
        }

        // 接続

        public EnumConnect Connect
        {
            get { return this.m_eConnect; }
            set { this.m_eConnect = value; }
        }

        // CPUタイプ

        public EnumCpuType Type
        {
            get { return this.m_eType; }
            set { this.m_eType = value; }
        }
    }

    #endregion  // class CpuList

    #region ★★★ CpuArray class ★★★

    //***************************************************************************
    //
    //  CpuArray class
    //  <メモ> CpuListオブジェクトのリスト
    //
    //***************************************************************************

    public class CpuArray : List<CpuList>
    {
        //********************************************************
        //
        //  基本コンストラクタ
        //
        //********************************************************

        public CpuArray()
        {
        }

        //********************************************************
        //
        //  形名を含むリストがあるかどうか
        //
        //********************************************************

        public bool Contains(string sModel)
        {
            // True exactly when GetList finds a list, so the two methods cannot disagree.
            return (GetList(sModel) != null);
        }

        //********************************************************
        //
        //  形名を含むリストを取得 (なければnull)
        //
        //********************************************************

        public CpuList GetList(string sModel)
        {
            // Scans in list order and stops at the first list whose ContainsModel accepts the
            // model; returns null when none does, including when the array is empty.
            foreach (CpuList oList in this)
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

        public ICpuItem GetItem(string sModel)
        {
            // Asks each list in index order and returns the first non-null item; for example, a
            // model present in lists 0 and 2 yields the item from list 0.
            for (int iIndex = 0; iIndex < this.Count; iIndex++)
            {
                ICpuItem oItem = this[iIndex].GetItem(sModel);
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
            // Counts distinct sub-model names across all lists, not lists or items, and builds the
            // full merged collection to do so.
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

            // Merges every list's sub-models, keeping first-seen order; for example, list 0 gives
            // A,B and list 1 gives B,C, so the result is A,B,C and the count is 3.
            for (int iIndex = 0; iIndex < this.Count; iIndex++)
            {
                StringCollection oListSubModels = this[iIndex].GetSubModels(sMainModel, bHidden);
                foreach (string sSubModel in oListSubModels)
                {
                    // StringCollection.Contains is a linear, case-sensitive comparison, so "a" and
                    // "A" are kept as two entries.
                    if (!oSubModels.Contains(sSubModel))
                    {
                        oSubModels.Add(sSubModel);
                    }
                }
            }

            return oSubModels;
        }
    }

    #endregion  // class CpuArray
}
