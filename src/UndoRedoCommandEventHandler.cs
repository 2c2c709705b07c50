/*
 * Carries the list index of an undo or redo target in event arguments, fixed at construction
 * through a private setter, with a matching handler delegate.
 */
using System;

namespace Welbetor.FAM3
{
	public class UndoRedoCommandEventArgs : System.EventArgs
	{
			private Int32 m_iListIndex;

			// コンストラクタ
			public UndoRedoCommandEventArgs(Int32 iListIndex)
			{
					this.ListIndex = iListIndex;
			}

			// Undo/Redo対象
			public Int32 ListIndex {
				get
				{
					return m_iListIndex;
				}
				private set
				{
					m_iListIndex = value;
				}
			}
	}

	// Undo/Redoイベント
	public delegate void UndoRedoCommandEventHandler(object sender, UndoRedoCommandEventArgs e);
}
