using System.Windows.Forms;

namespace Welbetor.FAM3
{
    /// <summary>
    /// ウィンドウ状態変更イベントデリゲート
    /// (FAM3.Station.IItemとFAM3.Station.Fam3.IItemとFAM3.Station.Cmd.IItem共通)
    /// </summary>
    public delegate void WindowStateChangedEventHandler(System.Windows.Forms.FormWindowState eBefore,
                                                        System.Windows.Forms.FormWindowState eAfter);
}
