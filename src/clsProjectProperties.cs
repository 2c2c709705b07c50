/*
 * Data types for project bookkeeping. ProjectPropertyCollection is a sorted dictionary of
 * ProjectProperty keyed by the lowercased file path, so paths that differ only in case count as
 * one project and the first one added is kept. ProjectProperty records a project file's path,
 * whether it is open, its creation and last-write times, and a collection of further items.
 * EditHistory records a version, user, edit time and comment. DocToolProjectData and
 * DocToolPartData describe a document-tool project and its parts and are mostly read-only after
 * construction. Copy constructors copy field values, so reference members such as Items and
 * StationNames end up shared with the source.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;

namespace Welbetor.FAM3
{
    #region ★★★ ProjectPropertyCollection クラス ★★★

    //***************************************************************************
    //
    //  ProjectPropertyCollection クラス
    //  <メモ>
    //
    //***************************************************************************

    #region Collection の定義

    //-----------------------------------------------
    //  Collection の定義
    //  <メモ>
    //      ・Keyはプロジェクトファイルパス（小文字）
    //      ・ProjectPropertyのリスト
    //
    //-----------------------------------------------

    public class ProjectPropertyCollection : SortedList<string, ProjectProperty>
    {
        #region メソッド

        //---------------------------------------------
        //  要素が含まれているか確認
        //
        //---------------------------------------------
        public bool ContainsKey(ProjectProperty oItem)   
        {
            // Overloads the string-key ContainsKey with one that looks up by the item's derived
            // key, so a different ProjectProperty whose path differs only in case counts as
            // present.
            return base.ContainsKey(GetKeyForItem(oItem));
        }

        //---------------------------------------------
        //  要素を追加
        //
        //---------------------------------------------
        public bool Add(ProjectProperty oItem)   
        {
            // Refuses a duplicate path by returning false, instead of the ArgumentException the
            // base Add throws for an existing key; for example, after adding C:\Proj\A.prj, adding
            // c:\proj\a.prj returns false and the first entry stays.
            if (this.ContainsKey(oItem))
            {
                // 登録済みならNG
                return false;
            }

            // Entries are ordered by the lowercased path under the list's default string comparer,
            // not by insertion.
            base.Add(GetKeyForItem(oItem), oItem);

            return true;
        }

        //---------------------------------------------
        //  要素を追加（範囲追加）
        //
        //---------------------------------------------
        public void AddRange(ProjectPropertyCollection oCollection)
        {
            // Items whose key is already present are skipped silently, because the result of Add
            // is ignored.
            foreach (ProjectProperty oItem in oCollection.Values)
            {
                this.Add(oItem);
            }
        }
        #endregion

        //---------------------------------------------
        //  Keyを取得
        //
        //  Key に関する取り決め
        //---------------------------------------------
        string GetKeyForItem(ProjectProperty oItem)
        {
            // ToLowerInvariant gives the same key whatever the current culture; a null FilePath
            // throws here, so every item needs a path before it is added or tested.
            return oItem.FilePath.ToLowerInvariant();   // キーは小文字で管理
        }
    }
    #endregion

    #region メンバ変数・プロパティ・GET SET　定義

    //---------------------------
    //  ProjectProperty クラスのメンバ変数
    //
    //---------------------------

    public class ProjectProperty
    {
        /// <summary>
        /// Items starts null, and the two times are not assigned, so they stay at
        /// DateTime.MinValue.
        /// </summary>
        public ProjectProperty()
        {
            m_sFilePath = "";
            m_bIsOpened = false;
            m_oItems = null;
        }

        /// <summary>
        /// The new instance holds the same Items collection object as the source, so changes made
        /// through one show through both.
        /// </summary>
        public ProjectProperty(ProjectProperty oInstance)
        {
            m_sFilePath = oInstance.FilePath;
            m_bIsOpened = oInstance.IsOpened;
            m_oCreationTime = oInstance.CreationTime;
            m_oLastWriteTime = oInstance.LastWriteTime;
            m_oItems = oInstance.Items;
        }

        public ProjectProperty(string sFilePath, bool bIsOpened, DateTime oCreationTime, DateTime oLastWriteTime, PropertyItemCollection oItems)
        {
            this.m_sFilePath = sFilePath;
            this.m_bIsOpened = bIsOpened;
            this.m_oCreationTime = oCreationTime;
            this.m_oLastWriteTime = oLastWriteTime;
            this.m_oItems = oItems;
        }

        //********************************************************
        //
        //  メンバ変数
        //
        //********************************************************

        string                      m_sFilePath;                // ファイルのフルパス
        bool                        m_bIsOpened;                // ファイルがオープンしているかどうかを保存する
        DateTime                    m_oCreationTime;            // ファイル作成時間
        DateTime                    m_oLastWriteTime;           // ファイル最終修正時間
        PropertyItemCollection      m_oItems;                   // その他のアイテム情報
        //********************************************************
        //
        //  GET、SETプロパティ
        //
        //********************************************************

        public string FilePath
        {
            get{return m_sFilePath;}
            set{m_sFilePath = value;}
        }

        public bool IsOpened
        {
            get { return m_bIsOpened; }
            set { m_bIsOpened = value; }
        }

        public DateTime CreationTime
        {
            get { return m_oCreationTime; }
            set { m_oCreationTime = value; }
        }

        public DateTime LastWriteTime
        {
            get { return m_oLastWriteTime; }
            set { m_oLastWriteTime = value; }
        }

        public PropertyItemCollection Items
        {
            get { return m_oItems; }
            set { m_oItems = value; }
        }
    }

    #endregion

    #endregion  // class ProjectProperties

    #region ★★★ EditHistory クラス ★★★

    //***************************************************************************
    //
    //  EditHistory クラス
    //  <メモ>
    //
    //***************************************************************************

    #region メンバ変数・プロパティ・GET SET　定義

    //------------------------------------
    //  EditHistory クラスのメンバ変数
    //------------------------------------

    public class EditHistory
    {
        /// <summary>
        /// Version 0 and empty strings; EditTime is not assigned and stays at DateTime.MinValue.
        /// </summary>
        public EditHistory()
        {
            m_iVersion = 0;
            m_sUserName = "";
            m_sComment = "";
        }

        /// <summary>
        /// Every member is a value type or an immutable string, so the copy is fully independent of
        /// the source.
        /// </summary>
        public EditHistory(EditHistory oInstance)
        {
            m_iVersion = oInstance.Version;
            m_sUserName = oInstance.UserName;
            m_oEditTime = oInstance.EditTime;
            m_sComment = oInstance.Comment;
        }

        public EditHistory(int iVersion, string sUserName, DateTime oEditTime, string sComment)
        {
            this.m_iVersion = iVersion;
            this.m_sUserName = sUserName;
            this.m_oEditTime = oEditTime;
            this.m_sComment = sComment;
        }

        //********************************************************
        //
        //  メンバ変数
        //
        //********************************************************

        int m_iVersion;     //ファイルバージョン
        string m_sUserName; //ユーザー名
        DateTime m_oEditTime;   //ファイルの編集時間

        string m_sComment;      //備考

        //********************************************************
        //
        //  プロパティ：GET、SET
        //
        //********************************************************
        public int Version
        {
            get{return m_iVersion;}
            set{m_iVersion = value;}
        }

        public string UserName
        {
            get { return m_sUserName; }
            set { m_sUserName = value; }
        }

        public DateTime EditTime
        {
            get { return m_oEditTime; }
            set { m_oEditTime = value; }
        }

        public string Comment
        {
            get { return m_sComment; }
            set { m_sComment = value; }
        }
    }

    #endregion

    #endregion  // class EditHistory

    #region ★★★ DocToolProjectData クラス ★★★

    //***************************************************************************
    //
    //  DocToolProjectData クラス
    //  <メモ>
    //      ドキュメントエディターのプロジェクトの情報
    //
    //***************************************************************************

    public class DocToolProjectData
    {
        #region メンバ変数・プロパティ・GET SET　定義

        //----------------------------
        //  メンバ変数
        //----------------------------

        string m_sFilePath;         // ファイルのフルパス
        /// <summary>
        /// The constructors and the setter store the array reference as given, so changing an
        /// element changes it for every holder of that array.
        /// </summary>
        string[] m_sStationNames;   // プロジェクトにあるステーションの名前
        string m_sToolName;         // DocToolの名前
        DateTime m_oCreationTime;   // ファイルの作成時間
        DateTime m_oLastWriteTime;  // ファイルの最終修正時間
        bool m_bCanPrint;           // 印刷可能であるかどうかを保存する

        //---------------------------
        //  メンバの取得
        //---------------------------

        // ファイルパス
        public string FilePath
        {
            // Settable only through a constructor; with the parameterless one it stays null, as do
            // the other strings.
            get { return m_sFilePath; }
        }

        // プロジェクト名
        public string ProjectName
        {
            // Derived from FilePath on each read; for example, Line1.prj yields Line1, and a null
            // path gives null.
            get { return Path.GetFileNameWithoutExtension(this.FilePath); }
        }

        // プロジェクトにあるステーション名
        public string[] StationNames
        {
            get { return m_sStationNames; }
            set { m_sStationNames = value; }
        }

        // ドキュメントツール名
        public string ToolName
        {
            get { return m_sToolName; }
        }

        // ファイル作成時間
        public DateTime CreationTime
        {
            get { return m_oCreationTime; }
        }

        // ファイル最終修正時間
        public DateTime LastWriteTime
        {
            get { return m_oLastWriteTime; }
        }

        // 印刷可能であるかどうかを保存する
        public bool CanPrint
        {
            get { return m_bCanPrint; }
        }

        #endregion

        //---------------------------
        //  コンストラクタ
        //---------------------------

        public DocToolProjectData()
        {
        }

        /// <summary>
        /// Reads through the properties; StationNames ends up as the same array object as the
        /// source's.
        /// </summary>
        public DocToolProjectData(DocToolProjectData oInstance)
        {
            m_sFilePath = oInstance.FilePath;
            m_sStationNames = oInstance.StationNames;
            m_sToolName = oInstance.ToolName;
            m_oCreationTime = oInstance.CreationTime;
            m_oLastWriteTime = oInstance.LastWriteTime;
            m_bCanPrint = oInstance.CanPrint;
        }

        public DocToolProjectData(string sFilePath, string[] sStationNames, string sToolName, DateTime oCreationTime, DateTime oLastWriteTime, bool bCanPrint)
        {
            this.m_sFilePath = sFilePath;
            this.m_sStationNames = sStationNames;
            this.m_sToolName = sToolName;
            this.m_oCreationTime = oCreationTime;
            this.m_oLastWriteTime = oLastWriteTime;
            this.m_bCanPrint = bCanPrint;
        }
    }

    #endregion  // class DocToolProjectData

    #region ★★★ DocToolPartData クラス ★★★

    //***************************************************************************
    //  DocToolPartData クラス
    //  <メモ>
    //      ドキュメントエディターのパート情報
    //***************************************************************************

    public class DocToolPartData
    {
        //----------------------------
        //  メンバ変数
        //----------------------------

        string m_sName;     // パート名
        string m_sType;     // パートタイプ
        /// <summary>
        /// The only field here that can change after construction, through the Number setter; the
        /// name and type are fixed by the constructor.
        /// </summary>
        uint m_iNumber;  // パート番号 (DocToolプロジェクトの中で、UniqueNumber)

        //---------------------------
        //  メンバの取得
        //---------------------------

        public string Name
        {
            get { return m_sName; }
        }

        public string Type
        {
            get { return m_sType; }
        }

        public uint Number
        {
            get { return m_iNumber; }
            set { m_iNumber = value; }
        }

        //********************************
        //
        //  初期化
        //
        //********************************

        public DocToolPartData(string sName, string sType, uint iNumber)
        {
            this.m_sName = sName;
            this.m_sType = sType;
            this.m_iNumber = iNumber;
        }
    }

    #endregion
}
