using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Welbetor.FAM3.Station.Cmd
{
    /// <summary>
    /// コマンドステーションコマンド情報仕様規定。
    /// </summary>
    public interface ICommandInfo
    {
        /// <summary>
        /// コマンドＮｏ。
        /// </summary>
        short CommandNo
        {
            // CommandNo is the key used by ContainsRegistCmd, GetCommandInfo and ExecCommand, so
            // each command needs its own number.
            get;
        }

        /// <summary>
        /// タイトル。
        /// </summary>
        string Title
        {
            get;
        }

        /// <summary>
        /// 処理実行種別。
        /// </summary>
        EnumCommandType Type
        {
            get;
        }

        /// <summary>
        /// コマンド名称。
        /// </summary>
        string Command
        {
            get;
        }

        /// <summary>
        /// 引数。
        /// </summary>
        string Argument
        {
            get;
        }

        /// <summary>
        /// 起動フォルダー。
        /// </summary>
        string Folder
        {
            get;
        }

        /// <summary>
        /// 登録処理実行可能のとき。
        /// </summary>
        bool CanExecCommand
        {
            // ExecCommand is only meaningful for entries where this flag is true; HasRegistCommand
            // is true when at least one entry has it.
            get;
        }
    }

    /// <summary>
    /// コマンドステーション仕様規定(FAM3.dllのＦ３ステーションインフォの実装をサポートする)。
    /// </summary>
    public interface IItem : Welbetor.FAM3.Station.IItem
    {
        /// <summary>
        /// コマンド情報。
        /// </summary>
        List<ICommandInfo> CommandInfos
        {
            get;
        }

        /// <summary>
        /// 登録処理実行可能なコマンド情報を含むとき。
        /// </summary>
        bool HasRegistCommand
        {
            get;
        }

        /// <summary>
        /// コマンドに対応するメニュー情報リスト。
        /// </summary>
        List<ToolStripItem> CommandToolStripItems
        {
            // Menu items built from CommandInfos for the command station's menus.
            get;
        }

        /// <summary>
        /// 登録済みコマンドＮｏか。
        /// </summary>
        /// <param name="nCommandNo">コマンドＮｏ。</param>
        /// <returns>指定したコマンド番号を持つコマンドアイテムが存在する場合はtrue。</returns>
        bool ContainsRegistCmd(short nCommandNo);

        /// <summary>
        /// コマンド情報取得。
        /// </summary>
        /// <param name="nCommandNo">コマンドＮｏ。</param>
        /// <returns>取得したコマンド情報。</returns>
        ICommandInfo GetCommandInfo(short nCommandNo);

        /// <summary>
        /// 登録済みコマンド実行。
        /// </summary>
        /// <param name="nCommandNo">コマンドＮｏ。</param>
        /// <returns>処理結果情報。</returns>
        EnumResult ExecCommand(short nCommandNo);
    }
}
