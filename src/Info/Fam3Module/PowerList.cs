using System.Collections.Specialized;			// StringCollection


namespace Welbetor.FAM3.Info.Fam3Module
{
    #region ★★★ PowerList class ★★★

    //***************************************************************************
    //
    //  PowerList class
    //  <メモ> IPowerItemオブジェクトのリスト
    //
    //***************************************************************************

    public class PowerList : ItemList<IPowerItem>
    {
        #region ★★★ パブリック メソッド ★★★

        //********************************************************
        //
        //  基本コンストラクタ
        //
        //********************************************************

        public PowerList()
        {
        }

        #endregion  // パブリック メソッド
    }

    #endregion  // class PowerList
}
