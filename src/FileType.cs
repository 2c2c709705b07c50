/*
 * Describes one kind of file the application handles. It pairs an extension with a type name, a
 * display icon, a flag for whether a new file of that kind can be created, and a default folder.
 * The copy constructor and the full constructor both fill all five fields. The parameterless one
 * leaves the strings empty, the icon null and the flag false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welbetor.FAM3
{
    #region ★★★ FileType クラス ★★★

    //***************************************************************************
    //
    //  FileType クラス
    //  <メモ>
    //      ファイルの種類 (ファイル拡張子とファイルタイプの対応するデータ)
    //
    //***************************************************************************

    public class FileType
    {
        #region メンバ変数・プロパティ・GET SET　定義

        //---------------------------
        //  メンバ変数
        //---------------------------

        Icon m_oIcon;                   // 表示アイコン
        bool m_bCanCreateNew;           // 新規作成できるかどうか
        string m_sExtension = "";       // 拡張子
        string m_sType = "";            // タイプ名
        string m_sDefaultFolder = "";   // デフォルトフォルダ

        //----

        public FileType()
        {

        }

        //----

        public FileType(FileType oInstance)
        {
            // Copies field by field. The Icon reference is shared with the source, so both
            // instances point at the same Icon object and disposing it through one affects the
            // other.
            this.m_sExtension = oInstance.Extension;
            this.m_sType = oInstance.Type;
            this.m_oIcon = oInstance.Icon;
            this.m_bCanCreateNew = oInstance.CanCreateNew;
            this.m_sDefaultFolder = oInstance.DefaultFolder;
        }

        //----

        public FileType(string sExtension, string sType, Icon oIcon, bool bCanCreateNew, string sDefaultFolder)
        {
            this.m_sExtension = sExtension;
            this.m_sType = sType;
            this.m_oIcon = oIcon;
            this.m_bCanCreateNew = bCanCreateNew;
            this.m_sDefaultFolder = sDefaultFolder;
        }

        //----

        // 拡張子

        public string Extension
        {
            get { return this.m_sExtension; }
            set { this.m_sExtension = value; }
        }

        // タイプ名

        public string Type
        {
            get { return this.m_sType; }
            set { this.m_sType = value; }
        }

        // 表示アイコン

        public Icon Icon
        {
            get { return this.m_oIcon; }
            set { this.m_oIcon = value; }
        }

        // CreateWindowを持っているかどうか

        public bool CanCreateNew
        {
            // Only a stored flag; nothing in this class derives or checks it.
            get { return this.m_bCanCreateNew; }
            set { this.m_bCanCreateNew = value; }
        }

        // プロジェクトのデフォルトフォルダ

        public string DefaultFolder
        {
            get { return this.m_sDefaultFolder; }
            set { this.m_sDefaultFolder = value; }
        }

        #endregion
    }

    #endregion  // class FileType
}
