/*
 * Base form for document windows that shows its title with a trailing "*" while editing and can
 * remember its position, size and window state in the current user's registry. Setting Title or
 * Editing rewrites the form's Text through UpdateTitle. RestoreLayout and SaveLayout do nothing
 * when LayoutRegistry is empty; otherwise they read or write five DWORD values under that subkey
 * of HKEY_CURRENT_USER. Save and SaveClose are virtual hooks that save nothing here and report
 * success.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Win32;


namespace Welbetor.FAM3
{
    #region ★★★ WorkForm クラス ★★★

    //***************************************************************************
    //
    //  WorkForm クラス
    //  <メモ>
    //
    //***************************************************************************

    public class WorkForm : System.Windows.Forms.Form
    {
        #region 定数定義

        //---------------------------
        //  エディット中マーク
        //  <メモ>
        //      エディット中はフォームのタイトルバーに"*"を表示する
        //      (MS Officeの未保存表示を真似てみた)
        //---------------------------

        private class Const
        {
            //  マーク
            public const string EditMark = "*";

            //----

            //  レジストリキー
            public class LayoutRegistry
            {
                /// <summary>
                /// Value names under the layout key; SaveLayout and RestoreLayout must use the same
                /// names for a saved layout to be found.
                /// </summary>
                public const string X = "X";
                public const string Y = "Y";
                public const string Height = "Height";
                public const string Width = "Width";

                public const string WindowState = "WindowState";
                /// <summary>
                /// Window state is stored as these integers rather than as FormWindowState, and
                /// both layout methods map between the two; any other stored number restores as
                /// Normal.
                /// </summary>
                public const int Minimized = 1;
                public const int Maximized = 2;
                public const int Normal = 0;
            }
        }

        #endregion

        #region 公開メンバ

        //---------------------------
        //  コンストラクタ
        //---------------------------

        public WorkForm()
        {
            InitializeComponent();
        }

        //---------------------------
        //  メンバの取得/設定
        //---------------------------

        // ウィンドウに表示するタイトル

        public string Title
        {
            get { return this.m_sTitle; }
            set
            {
                this.m_sTitle = value;      // タイトル文字列更新
                // The displayed Text depends on both Title and Editing, so it is refreshed after a
                // change to either.
                UpdateTitle();              // タイトル表示(エディット中マークあり)を更新
            }
        }

        // エディット中かどうか

        public bool Editing
        {
            get { return this.m_bEditing; }
            set
            {
                this.m_bEditing = value;    // エディット中に切替
                UpdateTitle();              // タイトル表示(エディット中マークあり)を更新
            }
        }

        /// <summary>
        /// Only a stored flag; nothing in this class reads it.
        /// </summary>
        public bool CanSave
        {
            get { return this.m_bCanSave; }
            set { this.m_bCanSave = value; }
        }

        // Form情報を保存するレジストリのキー
        // 未設定なら保存しない。

        public string LayoutRegistry
        {
            get { return this.m_sLayoutRegistry; }
            set { this.m_sLayoutRegistry = value; }
        }

        //********************************
        //
        //  保存
        //  <メモ>
        //      何も保存しない
        //      Trueを返す
        //********************************

        public virtual bool Save()
        {
            // The base version saves nothing and reports success; derived forms override it.
            return true;
        }

        //********************************
        //
        //  クローズ時に保存
        //  <メモ>
        //      何も保存しない
        //      Trueを返す
        //********************************

        public virtual bool SaveClose(bool bSave)
        {
            // bSave is ignored here, and the base always returns true.
            return true;
        }

        //********************************
        //
        //  LayoutRegistry配下に保存したレイアウト情報を読込んで復元する。
        //
        //********************************

        public void RestoreLayout()
        {
            // Registry情報を取得
            // 未設定なら保存した情報がないと判断

            if (this.LayoutRegistry == "")
            {
                return;
            }

            // レジストリのユーザ情報ハイブ（HKEY_CURRENT_USER）から、
            // LayoutRegistryをオープン。なければ、保存した情報がないと判断

            using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(this.LayoutRegistry))
            {
                // A missing key means no layout was saved, so the form keeps its current bounds
                // and state.
                if (regKey == null)
                {
                    return;
                }

                //----

                // 位置、サイズを取得/設定

                this.Left = (int)regKey.GetValue(Const.LayoutRegistry.X);
                // This read and its neighbours unbox straight to int, so a missing value (null) or
                // a value of another registry kind throws instead of being skipped; the key is
                // expected to hold all five DWORDs that SaveLayout writes.
                this.Top = (int)regKey.GetValue(Const.LayoutRegistry.Y);
                this.Height = (int)regKey.GetValue(Const.LayoutRegistry.Height);
                this.Width = (int)regKey.GetValue(Const.LayoutRegistry.Width);

                // ウィンドウ表示状態取得/設定

                FormWindowState enumWindowState = FormWindowState.Normal;
                // For example, a stored 2 restores Maximized, 1 restores Minimized, and 0 or any
                // unlisted number restores Normal.
                int iWindowState = (int)regKey.GetValue(Const.LayoutRegistry.WindowState);
                switch (iWindowState)
                {
                    case Const.LayoutRegistry.Minimized:
                        enumWindowState = FormWindowState.Minimized;
                        break;

                    case Const.LayoutRegistry.Maximized:
                        enumWindowState = FormWindowState.Maximized;
                        break;
                }

                this.WindowState = enumWindowState;

                // レジストリをクローズ

                regKey.Close();
            }
        }

        //********************************
        //
        //  LayoutRegistry配下に現在のレイアウト情報を取得して保存する。
        //
        //********************************

        public void SaveLayout()
        {
            // Registry情報を取得
            // 未設定なら保存しない

            if (this.LayoutRegistry == "")
            {
                return;
            }

            // レジストリのユーザ情報ハイブ（HKEY_CURRENT_USER）に、
            // LayoutRegistryを作成またはオープン。できなければ保存しない

            using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(this.LayoutRegistry))
            {
                // CreateSubKey opens the key if it exists or creates it, so saving also works when
                // nothing was saved before.
                if (regKey == null)
                {
                    return;
                }
                //----

                // 位置、サイズを取得/設定

                // A minimized or maximized form keeps its normal bounds in RestoreBounds.
                Rectangle oBounds = (this.WindowState == FormWindowState.Normal) ? this.Bounds : this.RestoreBounds;
                // For example, a form at 100,50 sized 800x600 and then maximized stores X=100,
                // Y=50, Width=800, Height=600 rather than its full-screen bounds.
                regKey.SetValue(Const.LayoutRegistry.X, oBounds.Left, RegistryValueKind.DWord);
                regKey.SetValue(Const.LayoutRegistry.Y, oBounds.Top, RegistryValueKind.DWord);
                regKey.SetValue(Const.LayoutRegistry.Height, oBounds.Height, RegistryValueKind.DWord);
                regKey.SetValue(Const.LayoutRegistry.Width, oBounds.Width, RegistryValueKind.DWord);

                // ウィンドウ表示状態取得/設定

                int iWindowState = Const.LayoutRegistry.Normal;
                // The inverse of the mapping in RestoreLayout; Normal is written as 0.
                switch (this.WindowState)
                {
                    case FormWindowState.Minimized:
                        iWindowState = Const.LayoutRegistry.Minimized;
                        break;

                    case FormWindowState.Maximized:
                        iWindowState = Const.LayoutRegistry.Maximized;
                        break;
                }

                regKey.SetValue(Const.LayoutRegistry.WindowState, iWindowState, RegistryValueKind.DWord);

                // レジストリをクローズ

                regKey.Close();
            }
        }

        //********************************
        //
        //  内部処理関数
        //
        //********************************

        //********************************
        //
        //  タイトル文字列をウィンドウに表示。
        //  <メモ>
        //      エディット中はマークを付ける
        //
        //********************************

        void UpdateTitle()
        {
            // フォームのTextにタイトル文字列を設定。

            if (this.Editing)
            {
                // エディット中はマークを付ける

                this.Text = this.Title + Const.EditMark;
            }
            else
            {
                // エディット中でなければそのまま

                this.Text = this.Title;
            }
        }

        #endregion

        #region 非公開メンバ

        //---------------------------
        //  メンバ変数
        //---------------------------
        string m_sTitle = "";               // ウィンドウに表示するタイトル
        /// <summary>
        /// Starts false, so the "*" appears only after Editing is set to true.
        /// </summary>
        bool m_bEditing = false;            // エディット中かどうか
        bool m_bCanSave = false;            // 保存できるかどうか
        /// <summary>
        /// An empty value disables both layout methods; otherwise it is a subkey path relative to
        /// HKEY_CURRENT_USER.
        /// </summary>
        string m_sLayoutRegistry = "";      // Form情報を保存するレジストリのキー

        #endregion

        #region デザイナで定義したコードの続き
        /// <summary>
        /// Applies the form's resources and name inside SuspendLayout and ResumeLayout(false), so
        /// no layout pass runs during setup.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkForm));
            this.SuspendLayout();
            // 
            // WorkForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Font = null;
            this.Icon = null;
            this.Name = "WorkForm";
            this.ResumeLayout(false);

        }
        #endregion
    }

    #endregion  // class WorkForm
}
