/*
 * Base user control that carries only a help ID string for the help file, empty until set.
 */
using System.Windows.Forms;

namespace Welbetor.FAM3
{
    #region ★★★ PropertyControl クラス ★★★

    //***************************************************************************
    //
    //  PropertyControl クラス
    //  <メモ>
    //
    //***************************************************************************

    public class PropertyControl : UserControl
    {
        #region 公開メンバ

        //---------------------------
        //  メンバの取得/設定
        //---------------------------

        // ヘルプファイルのヘルプID

        public string HelpID
        {
            // Returns the stored ID unchanged; the default is an empty string, and a null value is
            // kept if assigned.
            get { return this.m_sHelpID; }
            set { this.m_sHelpID = value; }
        }

        #endregion

        #region 非公開メンバ

        //---------------------------
        //  メンバ変数
        //---------------------------

        string m_sHelpID = "";                      // ヘルプファイルのヘルプID

        #endregion
    }

    #endregion  // class PropertyControl
}
