using System.Collections.Generic;

namespace Welbetor.FAM3.Tag.Fam3
{
    #region ★★★ CpuDeviceList クラス ★★★

    //***************************************************************************
    //
    //  CpuDeviceList クラス
    //  <メモ> ICpuDeviceItemオブジェクトのリスト
    //
    //***************************************************************************

    public class CpuDeviceList : List<ICpuDeviceItem>
    {
        //********************************************************
        //
        //  基本コンストラクタ
        //
        //********************************************************

        public CpuDeviceList()
        {
        }
    }

    #endregion  // class CpuDeviceList
}
