/*
 * Base user control for one page of a settings dialog that places its pages in a tree by category
 * and item name. Derived pages override the three virtual hooks. The base versions do nothing and
 * report success, so a page that overrides none of them always passes checking and updating.
 * CanSwitchDefault starts false and F1 help starts on.
 */
using System.Windows.Forms;

namespace Welbetor.FAM3
{
    #region ★★★ EnvPage クラス ★★★

    //***************************************************************************
    //
    //  EnvPage クラス
    //  <メモ>
    //
    //***************************************************************************

    public class EnvPage : UserControl
    {
        #region 公開メンバ

        //---------------------------
        //  メンバの取得/設定
        //---------------------------

        // ツリーのカテゴリ名

        public string TreeCategory
        {
            get { return this.m_sTreeCategory; }
            set { this.m_sTreeCategory = value; }
        }

        // ツリーのアイテム名

        public string TreeItem
        {
            get { return this.m_sTreeItem; }
            set { this.m_sTreeItem = value; }
        }

        // 初期値の切り替えができるかどうか

        public bool CanSwitchDefault
        {
            get { return this.m_bCanSwitchDefault; }
            set { this.m_bCanSwitchDefault = value; }
        }

        // ヘルプファイルのヘルプID

        public string HelpID
        {
            get { return this.m_sHelpID; }
            set { this.m_sHelpID = value; }
        }

        // F1キーでヘルプ表示される場合は True (デフォルト=True)

        public bool IsShowHelpByF1Key
        {
            get { return this.m_bShowHelpByF1Key; }
            set { this.m_bShowHelpByF1Key = value; }
        }

        //---------------------------
        //  公開仮想メソッド
        //---------------------------

        //********************************
        //
        //  初期値を適用
        //
        //********************************

        public virtual void SwitchDefault()
        {

        }

        //********************************
        //
        //  パラメータチェック
        //
        //********************************

        public virtual bool CheckParameter()
        {
            // The base check accepts every input; an override returns false to reject the page's
            // current values.
            return true;
        }

        //********************************
        //
        //  パラメータ更新
        //
        //********************************

        public virtual bool UpdateParameter()
        {
            // Returning true reports a successful update; the base class has no parameters of its
            // own to write.
            return true;
        }

        #endregion

        #region 非公開メンバ

        //---------------------------
        //  メンバ変数
        //---------------------------

        string m_sTreeCategory = "";                // ツリーのカテゴリ名
        string m_sTreeItem = "";                    // ツリーのアイテム名
        /// <summary>
        /// Off by default, so a page must set it to advertise that its SwitchDefault does
        /// something.
        /// </summary>
        bool m_bCanSwitchDefault = false;           // 初期値の切り替えができるかどうか
        string m_sHelpID = "";                      // ヘルプファイルのヘルプID
        /// <summary>
        /// On by default, unlike the flag above, so F1 help stays enabled unless a page turns it
        /// off.
        /// </summary>
        bool m_bShowHelpByF1Key = true;             // F1キーでヘルプが表示される可否

        #endregion
    }

    #endregion  // class EnvPage
}
