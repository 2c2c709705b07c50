/*
 * Bundles the edit commands a window offers: two string lists for undo and redo entries and six
 * handler slots for undo, redo, cut, copy, paste and delete. A caller fills in the handlers it
 * supports and leaves the rest null. Each Can property reports availability only from whether its
 * handler slot is non-null, so clearing a handler is what disables that command. Neither list is
 * read by any member here.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace Welbetor.FAM3
{
    #region ★★★ EditCommand クラス ★★★

    //***************************************************************************
    //
    //  EditCommand クラス
    //  <メモ>
    //
    //***************************************************************************

    public class EditCommand
    {
        #region 公開メンバ

        //---------------------------
        //  メンバの取得/設定
        //---------------------------

        public StringCollection UndoList
        {
            // The collection is stored by reference, not copied, and the getter returns null until
            // a list is assigned.
            get { return this.m_oUndoList; }
            set { this.m_oUndoList = value; }
        }

        public StringCollection RedoList
        {
            get { return this.m_oRedoList; }
            set { this.m_oRedoList = value; }
        }

        public UndoRedoCommandEventHandler UndoClick
        {
            get { return this.m_oUndoClick; }
            set { this.m_oUndoClick = value; }
        }

        public UndoRedoCommandEventHandler RedoClick
        {
            get { return this.m_oRedoClick; }
            set { this.m_oRedoClick = value; }
        }

        public EventHandler CutClick
        {
            get { return this.m_oCutClick; }
            set { this.m_oCutClick = value; }
        }

        public EventHandler CopyClick
        {
            get { return this.m_oCopyClick; }
            set { this.m_oCopyClick = value; }
        }

        public EventHandler PasteClick
        {
            get { return this.m_oPasteClick; }
            set { this.m_oPasteClick = value; }
        }

        public EventHandler DeleteClick
        {
            get { return this.m_oDeleteClick; }
            set { this.m_oDeleteClick = value; }
        }

        //---------------------------
        //  計算メンバ
        //---------------------------

        public bool CanUndo
        {
            // Availability depends only on the handler, never on the list contents; for example,
            // with UndoClick set and UndoList empty, CanUndo is still true.
            get { return (this.UndoClick != null); }
        }

        public bool CanRedo
        {
            get { return (this.RedoClick != null); }
        }

        public bool CanCut
        {
            get { return (this.CutClick != null); }
        }

        public bool CanCopy
        {
            get { return (this.CopyClick != null); }
        }

        public bool CanPaste
        {
            get { return (this.PasteClick != null); }
        }

        public bool CanDelete
        {
            get { return (this.DeleteClick != null); }
        }

        #endregion

        #region 非公開メンバ

		//---------------------------
		//  メンバ変数
		//---------------------------

		StringCollection		m_oUndoList;
		StringCollection		m_oRedoList;

        /// <summary>
        /// Undo and redo both use UndoRedoCommandEventHandler, while the four clipboard-style
        /// commands use plain EventHandler.
        /// </summary>
        UndoRedoCommandEventHandler m_oUndoClick;
        UndoRedoCommandEventHandler m_oRedoClick;
        EventHandler m_oCutClick;
        EventHandler m_oCopyClick;
        EventHandler m_oPasteClick;
        EventHandler m_oDeleteClick;
       
		//---------------------------

        #endregion
    }

    #endregion  // class EditCommand
}
