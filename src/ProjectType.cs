/*
 * Describes kinds of project files, each identified by a file extension, and collects them in a
 * keyed collection indexed by the lower-cased extension. GetItem finds a type from any file path
 * case-insensitively, and SubFolder lists the distinct subfolder names. Each key is computed when
 * an item is added, so changing Extension afterwards does not re-key the item. Adding two types
 * whose extensions differ only in case throws ArgumentException.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;


namespace Welbetor.FAM3
{
    public class ProjectTypeCollection : KeyedCollection<string, ProjectType>
    {
        /// <summary>
        /// Builds a new collection on each call with the subfolders in order of first appearance.
        /// The duplicate check is case-sensitive, so "Runtime" and "runtime" are both kept.
        /// </summary>
        public StringCollection SubFolder
        {
            get
            {
                StringCollection sColl = new StringCollection();

                foreach (ProjectType oType in this.Items)
                {
                    if (sColl.Contains(oType.SubFolder)) continue;
                    sColl.Add(oType.SubFolder);
                }

                return sColl;
            }
        }


        /// <summary>
        /// Matches by key only, so a different instance with the same extension, in any letter
        /// case, counts as contained.
        /// </summary>
        public bool ContainsKey(ProjectType oItem)
        {
            if (oItem == null) return false;
            return this.Contains(GetKeyForItem(oItem));
        }


        /// <summary>
        /// オブジェクト拡張子、ファイルパスからキーを作成しオブジェクトを特定する
        /// </summary>
        /// <param name="sFilePath">ファイルパス、ファイル名</param>
        public ProjectType GetItem(string sFilePath)
        {
            if (sFilePath == null) return null;

            // For example, "D:\work\Main.CPG" gives ".cpg". A path without an extension gives "",
            // which matches only a type whose Extension is empty.
            string sExt = Path.GetExtension(sFilePath).ToLowerInvariant();

            try
            {
                if (this.Contains(sExt))
                {
                    return this[sExt];
                }
            }
            catch
            {
            }

            return null;
        }

        #region override Methods

        /// <summary>
        /// Lower-casing the key with the invariant culture makes lookups independent of letter case
        /// and of the current culture.
        /// </summary>
        protected override string GetKeyForItem(ProjectType oItem)
        {
            return oItem.Extension.ToLowerInvariant();
        }

        #endregion
    }

    public class ProjectType
    {
        private string m_sExtension;     // プロジェクトファイル拡張子(ex. .cpg）
        private string m_sType;          // プロジェクトタイプ文字列(ex. “95”）
        private string m_sBaseFolder;	// プロジェクトを格納するフォルダー (ex. カスコードの場合 "Cascode")
        private string m_sSubFolder;	// プロジェクトのサブフォルダー (ex. カスコードの場合 ”Runtime")
        private bool m_bCanPrint;        // 印刷機能
        private string m_sNameDecription;// プロジェクトファイル名のフォーマット(ex. basename_UT.For Feedforward"）

        public ProjectType()
        {
            m_sExtension = "";
            m_sType = "";
            m_sBaseFolder = "";
            m_sSubFolder = "";
            m_bCanPrint = false;
            m_sNameDecription = "";
        }

        /// <summary>
        /// Copies every setting, so later property changes on either object do not affect the
        /// other.
        /// </summary>
        public ProjectType(ProjectType oInstance)
        {
            m_sExtension = oInstance.Extension;
            m_sType = oInstance.Type;
            m_sBaseFolder = oInstance.BaseFolder;
            m_sSubFolder = oInstance.SubFolder;
            m_bCanPrint = oInstance.CanPrint;
            m_sNameDecription = oInstance.NameDecription;
        }

        public ProjectType(
            string sExtension, string sType, string sBaseFolder, string sSubFolder, bool bCanPrint, string sNameDescription)
        {
            m_sExtension = sExtension;
            m_sType = sType;
            m_sBaseFolder = sBaseFolder;
            m_sSubFolder = sSubFolder;
            m_bCanPrint = bCanPrint;
            m_sNameDecription = sNameDescription;
        }

        public string Extension
        {
            get { return m_sExtension; }
            set { m_sExtension = value; }
        }

        public string Type
        {
            get { return m_sType; }
            set { m_sType = value; }
        }

        public string BaseFolder
        {
            get { return m_sBaseFolder; }
            set { m_sBaseFolder = value; }
        }

        public string SubFolder
        {
            get { return m_sSubFolder; }
            set { m_sSubFolder = value; }
        }

        public bool CanPrint
        {
            get { return m_bCanPrint; }
            set { m_bCanPrint = value; }
        }

        public string NameDecription
        {
            get { return m_sNameDecription; }
            set { m_sNameDecription = value; }
        }

        /// <summary>
        /// Compares case-insensitively, so ".CPG" equals ".cpg". This is an overload, not an
        /// override of object.Equals, so collections that compare with Equals(object) do not use
        /// it.
        /// </summary>
        public bool Equals(string sExtension)
        {
            if (string.Compare(Extension, sExtension, true) == 0) return true;
            return false;
        }
    }
}
