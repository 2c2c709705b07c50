using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using Welbetor.FAM3.Online.ComCtrlEx;
using Welbetor.FAM3.Tag.Fam3;

namespace Welbetor.FAM3.Station.Fam3
{
    /// <summary>
    /// オンラインＣＰＵ情報仕様規定。
    /// </summary>
    public interface ICpuInfo
    {
        /// <summary>
        /// ＣＰＵＮｏ。
        /// </summary>
        Int16 CpuNo
        {
            get;
        }

        /// <summary>
        /// 型式ＭＭＭＭ－ＳＳＳＳ。
        /// </summary>
        string Model
        {
            get;
        }

        /// <summary>
        /// オンラインできる状態か。
        /// </summary>
        bool IsOnline
        {
            get;
        }
        /// <summary>
        /// オンラインモデル型式名。
        /// </summary>
        string OnlineModel
        {
            get;
        }

        /// <summary>
        /// オンラインポート番号。
        /// </summary>
        Int16 OnlinePortNo
        {
            get;
        }

        /// <summary>
        /// オンライン説明。
        /// </summary>
        string OnlineText
        {
            get;
        }

        /// <summary>
        /// オンライン情報２（ｃｏｍｃｔｒｌｅｘ）。
        /// </summary>
        COMCTRLEXLib.F3OnlineInfo2 OnlineInfo
        {
            // COM object supplied by the comctrlex library through COM Interop.
            get;
        }

        /// <summary>
        /// モジュール表（チェーン情報）。
        /// </summary>
        F3ModTables OnlineModule
        {
            get;
        }

        /// <summary>
        /// オンライン設定可能か（出力先のみＩＯＩＮＦが利用不可のときＦＡＬＳＥ、それ以外ＴＲＵＥ）。
        /// </summary>
        bool CanOnline
        {
            // False only when the I/O information for the output target cannot be used.
            get;
        }

        /// <summary>
        /// 接続処理可能のとき。
        /// </summary>
        bool CanConnect
        {
            get;
        }

        /// <summary>
        /// 接続解除処理可能のとき。
        /// </summary>
        bool CanDisconnect
        {
            get;
        }

        /// <summary>
        /// オンライン接続情報。
        /// </summary>
        IParam OnlineParam
        {
            get;
        }

        /// <summary>
        /// ＣＰＵアドレス情報。
        /// </summary>
        ICpuAddress Address
        {
            get;
        }

        /// <summary>
        /// オンラインＣＰＵアドレスマップ。
        /// </summary>
        Fam3CpuAddressMap OnlineAddressMap
        {
            // Address map read from the connected CPU, as opposed to the catalog map held in
            // ICpuItem.AddressMap.
            get;
        }

        /// <summary>
        /// オンラインログイン中のとき。
        /// </summary>
        bool IsOnlineLogin
        {
            get;
        }

        /// <summary>
        /// オンラインログインユーザー名。
        /// </summary>
        string OnlineLoginUserName
        {
            get;
        }

        /// <summary>
        /// オンラインプロテクト状態のとき。
        /// </summary>
        bool OnlineProtect
        {
            get;
        }

        /// <summary>
        /// ローカルデバイスからグローバルデバイスを取得。
        /// </summary>
        /// <param name="eBlockType">ブロックタイプ。</param>
        /// <param name="sBlockName">ブロック名・マクロ名。</param>
        /// <param name="eLocalType">ローカルデバイスタイプ。</param>
        /// <param name="iLocalAddress">ローカルデバイスのアドレス。</param>
        /// <param name="eGlobalType">グローバルデバイスタイプ。</param>
        /// <param name="iGlobalAddress">グローバルデバイスのアドレス。</param>
        /// <param name="sError">エラー情報。</param>
        /// <returns>取得できたときtrue。</returns>
        bool GetGlobalDevFromLocalDev(EnumBlockType eBlockType,
                                      string sBlockName,
                                      EnumCpuDeviceType eLocalType,
                                      UInt32 iLocalAddress,
                                      out EnumCpuDeviceType eGlobalType,
                                      out UInt32 iGlobalAddress,
                                      out string sError);
    }

    /// <summary>
    /// ＣＰＵモジュール情報仕様規定。
    /// </summary>
    public interface ICpuModuleInfo : IModuleInfo
    {
        /// <summary>
        /// ＣＰＵＮｏ。
        /// </summary>
        Int16 CpuNo
        {
            get;
        }
    }

    /// <summary>
    /// ＦＬｎｅｔモジュール情報仕様規定。
    /// </summary>
    public interface IFLnetModuleInfo : IModuleInfo
    {
        /// <summary>
        /// ネットワークＩＤ。
        /// </summary>
        int NetworkId
        {
            get;
        }

        /// <summary>
        /// ノード番号。
        /// </summary>
        Int16 NodeNo
        {
            get;
        }
    }

    /// <summary>
    /// ＦＡリンクモジュール情報仕様規定。
    /// </summary>
    public interface IFaLinkModuleInfo : IModuleInfo
    {
        /// <summary>
        /// ネットワークＩＤ。
        /// </summary>
        int NetworkId
        {
            get;
        }

        /// <summary>
        /// ノード番号。
        /// </summary>
        Int16 NodeNo
        {
            get;
        }
    }

    /// <summary>
    /// スロット情報仕様規定。
    /// </summary>
    public interface ISlotInfo
    {
        /// <summary>
        /// スロット番号。
        /// </summary>
        Int16 SlotNo
        {
            // Slot number within its unit; the station-wide methods take a combined unit-slot
            // number instead.
            get;
        }

        /// <summary>
        /// 型式ＭＭＭＭ－ＳＳＳＳ。
        /// </summary>
        string Model
        {
            get;
        }

        /// <summary>
        /// オンラインモデル型式名。
        /// </summary>
        string OnlineModel
        {
            get;
        }

        /// <summary>
        /// プロジェクト。
        /// </summary>
        string Project
        {
            get;
        }

        /// <summary>
        /// コメント。
        /// </summary>
        string Comment
        {
            get;
        }

        /// <summary>
        /// ＩＯアドレス情報。
        /// </summary>
        IIoAddress Address
        {
            get;
        }

        /// <summary>
        /// モジュール情報。
        /// </summary>
        IModuleInfo ModuleInfo
        {
            get;
        }
    }

    /// <summary>
    /// ユニット情報仕様規定。
    /// </summary>
    public interface IUnitInfo
    {
        /// <summary>
        /// ユニット番号。
        /// </summary>
        Int16 UnitNo
        {
            get;
        }

        /// <summary>
        /// ベースモジュール型式。
        /// </summary>
        string BaseModel
        {
            get;
        }

        /// <summary>
        /// 電源モジュール型式。
        /// </summary>
        string PowerModel
        {
            get;
        }

        /// <summary>
        /// スロット情報。
        /// </summary>
        KeyedCollection<Int16, ISlotInfo> SlotInfos
        {
            // Keyed by slot number, so each slot number can appear only once per unit.
            get;
        }

        /// <summary>
        /// 実装済み最大スロット番号。
        /// </summary>
        Int16 MaximumMountedSlotNo
        {
            // Highest slot number that has a module mounted in this unit.
            get;
        }

        /// <summary>
        /// ユニットグラフィック情報。
        /// </summary>
        /// <returns>グラフィック情報。</returns>
        Bitmap GetBitmap();
    }

    /// <summary>
    /// Ｆａｍ３ステーション仕様規定(FAM3.dllのＦ３ステーションインフォの実装をサポートする)。
    /// </summary>
    public interface IItem : Welbetor.FAM3.Station.IItem
    {
        /// <summary>
        /// ユニット情報。
        /// </summary>
        KeyedCollection<Int16, IUnitInfo> UnitInfos
        {
            // Keyed by unit number; ContainsUnit and GetUnitInfo look units up by the same key.
            get;
        }

        /// <summary>
        /// ＣＰＵ情報。
        /// </summary>
        KeyedCollection<Int16, ICpuInfo> CpuInfos
        {
            // Keyed by CPU number; the CPU-number methods below use the same key.
            get;
        }

        /// <summary>
        /// オンラインＣＰＵ番号リスト。
        /// </summary>
        Int16[] OnlineCpuNos
        {
            // Subset of the CPU numbers in CpuInfos that are currently set as online.
            get;
        }

        /// <summary>
        /// モジュール表（チェーン情報）。
        /// </summary>
        F3ModTables OnlineModule
        {
            get;
        }

        /// <summary>
        /// メディアでオンライン接続しているＣＰＵ番号。
        /// </summary>
        Int16 OnlineCpuNoByMedia
        {
            // Number of the CPU that the media connection itself is attached to.
            get;
        }

        /// <summary>
        /// ユニットを含むか。
        /// </summary>
        /// <param name="nUnitNo">ユニット番号。</param>
        /// <returns>含むときtrue。</returns>
        bool ContainsUnit(Int16 nUnitNo);

        /// <summary>
        /// スロットを含むか。
        /// </summary>
        /// <param name="nUnitSlotNo">ユニットスロット番号。</param>
        /// <returns>含むときtrue。</returns>
        bool ContainsSlot(Int16 nUnitSlotNo);

        /// <summary>
        /// ＣＰＵを含むか。
        /// </summary>
        /// <param name="nCpuNo">ＣＰＵ番号。</param>
        /// <returns>含むときtrue。</returns>
        bool ContainsCpu(Int16 nCpuNo);

        /// <summary>
        /// ユニット情報取得。
        /// </summary>
        /// <param name="nUnitNo">ユニット番号。</param>
        /// <returns>ユニット情報。</returns>
        IUnitInfo GetUnitInfo(Int16 nUnitNo);

        /// <summary>
        /// スロット情報取得。
        /// </summary>
        /// <param name="nUnitSlotNo">ユニットスロット番号。</param>
        /// <returns>スロット情報。</returns>
        ISlotInfo GetSlotInfo(Int16 nUnitSlotNo);

        /// <summary>
        /// スロット情報取得。
        /// </summary>
        /// <param name="nUnitNo">ユニット番号。</param>
        /// <param name="nSlotNo">スロット番号。</param>
        /// <returns>スロット情報。</returns>
        ISlotInfo GetSlotInfo(Int16 nUnitNo, Int16 nSlotNo);

        /// <summary>
        /// スロット型式取得。
        /// </summary>
        /// <param name="nUnitSlotNo">ユニットスロット番号。</param>
        /// <returns>型式。</returns>
        string GetSlotModel(Int16 nUnitSlotNo);

        /// <summary>
        /// スロット型式取得。
        /// </summary>
        /// <param name="nUnitNo">ユニット番号。</param>
        /// <param name="nSlotNo">スロット番号。</param>
        /// <returns>型式。</returns>
        string GetSlotModel(Int16 nUnitNo, Int16 nSlotNo);

        /// <summary>
        /// ＣＰＵ情報取得。
        /// </summary>
        /// <param name="nCpuNo">ＣＰＵ番号。</param>
        /// <returns>ＣＰＵ情報。</returns>
        ICpuInfo GetCpuInfo(Int16 nCpuNo);

        /// <summary>
        /// ＣＰＵのオンライン設定が可能か。
        /// </summary>
        /// <param name="nCpuNo">ＣＰＵ番号。</param>
        /// <param name="bMode">オンラインモード。</param>
        /// <returns>可能なときtrue。</returns>
        bool CanSetOnlineCpu(Int16 nCpuNo, bool bMode);

        /// <summary>
        /// ＣＰＵのオンライン設定。
        /// </summary>
        /// <param name="nCpuNo">ＣＰＵ番号。</param>
        /// <param name="bMode">オンラインモード。</param>
        /// <returns>処理結果情報。</returns>
        EnumResult SetOnline(Int16 nCpuNo, bool bMode);

        /// <summary>
        /// ＣＰＵ接続処理。
        /// </summary>
        /// <param name="nCpuNo">ＣＰＵ番号。</param>
        /// <returns>処理結果情報。</returns>
        EnumResult Connect(Int16 nCpuNo);

        /// <summary>
        /// ＣＰＵ接続処理(画面表示なし)。
        /// </summary>
        /// <param name="nCpuNo">ＣＰＵ番号。</param>
        /// <param name="eLoginAction">ログイン動作。</param>
        /// <param name="sError">エラー情報。</param>
        /// <returns>処理結果情報。</returns>
        EnumResult ConnectSilent(Int16 nCpuNo, EnumLoginAction eLoginAction, out string sError);

        /// <summary>
        /// ＣＰＵ接続解除処理。
        /// </summary>
        /// <param name="nCpuNo">ＣＰＵ番号。</param>
        /// <returns>処理結果情報。</returns>
        EnumResult Disconnect(Int16 nCpuNo);

        /// <summary>
        /// ユニットのオンラインモニタ起動。
        /// </summary>
        /// <param name="nUnitNo">ユニット番号。</param>
        /// <returns>処理結果情報。</returns>
        EnumResult StartMonitor(Int16 nUnitNo);

        /// <summary>
        /// スロットのオンラインモニタ起動。
        /// </summary>
        /// <param name="nUnitNo">ユニット番号。</param>
        /// <param name="nSlotNo">スロット番号。</param>
        /// <returns>処理結果情報。</returns>
        EnumResult StartMonitor(Int16 nUnitNo, Int16 nSlotNo);

        /// <summary>
        /// コンテキストメニュー表示。
        /// </summary>
        /// <param name="nUnitSlotNo">ユニットスロット番号。</param>
        /// <param name="oPoint">表示位置。</param>
        void ShowContextMenu(Int16 nUnitSlotNo, Point oPoint);

        /// <summary>
        /// アラーム表示。
        /// </summary>
        /// <param name="nUnitSlotNo">ユニットスロット番号。</param>
        /// <param name="sError">エラー情報。</param>
        /// <returns>処理結果情報。</returns>
        EnumResult ShowAlarm(Int16 nUnitSlotNo, out string sError);

        /// <summary>
        /// コンポーネントからアラーム取得。
        /// </summary>
        /// <param name="nUnitSlotNo">ユニットスロット番号。</param>
        /// <param name="oAlarms">アラーム情報。</param>
        /// <param name="sError">エラー情報。</param>
        /// <returns>処理結果情報。</returns>
        EnumResult GetAlarmFromComponent(Int16 nUnitSlotNo, out ComponentAlarm[] oAlarms, out string sError);

        /// <summary>
        /// コンポーネントアラーム表示。
        /// </summary>
        /// <param name="nUnitSlotNo">ユニットスロット番号。</param>
        /// <param name="sError">エラー情報。</param>
        /// <returns>処理結果情報。</returns>
        EnumResult ShowComponentAlarm(Int16 nUnitSlotNo, out string sError);

        /// <summary>
        /// コンポーネントアラーム表示。
        /// </summary>
        /// <param name="nUnitSlotNo">ユニットスロット番号。</param>
        /// <param name="nErrorCode">エラーコード。</param>
        /// <param name="oParameter">パラメータ。</param>
        /// <param name="sError">エラー情報。</param>
        /// <returns>処理結果情報。</returns>
        EnumResult ShowComponentAlarm(Int16 nUnitSlotNo, long nErrorCode, object oParameter, out string sError);

        /// <summary>
        /// ネットワークモニタ起動。
        /// </summary>
        /// <param name="nUnitSlotNo">ユニットスロット番号。</param>
        /// <param name="sError">エラー情報。</param>
        /// <returns>処理結果情報。</returns>
        EnumResult StartNetworkMonitor(Int16 nUnitSlotNo, out string sError);

        /// <summary>
        /// アラームスロット選択通知。
        /// </summary>
        /// <param name="nUnitSlotNo">ユニットスロット番号。</param>
        void OnAlarmSlotSelected(Int16 nUnitSlotNo);

        /// <summary>
        /// アラーム取得通知。
        /// </summary>
        /// <param name="nAlarmUnitSlotNos">アラームのユニットスロット番号。</param>
        /// <param name="nErrorUnitSlotNos">エラーのユニットスロット番号。</param>
        void OnAlarmGot(Int16[] nAlarmUnitSlotNos, Int16[] nErrorUnitSlotNos);

        /// <summary>
        /// アラームスロット取得。
        /// </summary>
        /// <param name="nAlarmUnitSlotNos">アラームのユニットスロット番号。</param>
        /// <param name="nErrorUnitSlotNos">エラーのユニットスロット番号。</param>
        /// <param name="sError">エラー情報。</param>
        /// <returns>処理結果情報。</returns>
        EnumResult GetAlarmSlots(out Int16[] nAlarmUnitSlotNos, out Int16[] nErrorUnitSlotNos, out string sError);

        /// <summary>
        /// ＣＰＵアドレス情報取得。
        /// </summary>
        /// <param name="nCpuNo">ＣＰＵ番号。</param>
        /// <returns>ＣＰＵアドレス情報。</returns>
        ICpuAddress GetCpuAddress(Int16 nCpuNo);

        /// <summary>
        /// ＩＯアドレス情報取得。
        /// </summary>
        /// <param name="nUnitSlotNo">ユニットスロット番号。</param>
        /// <returns>ＩＯアドレス情報。</returns>
        IIoAddress GetIoAddress(Int16 nUnitSlotNo);

        /// <summary>
        /// オフラインコマンド一覧取得。
        /// </summary>
        /// <param name="nUnitSlotNo">ユニットスロット番号。</param>
        /// <param name="iCommandKind">コマンド種別。</param>
        /// <returns>コマンド番号とコマンド名称。</returns>
        Dictionary<int, string> GetOfflineCommands(Int16 nUnitSlotNo, int iCommandKind);

        /// <summary>
        /// オフラインコマンド実行。
        /// </summary>
        /// <param name="nUnitSlotNo">ユニットスロット番号。</param>
        /// <param name="iCommandNo">コマンド番号。</param>
        /// <param name="sError">エラー情報。</param>
        /// <returns>処理結果情報。</returns>
        EnumResult ExecuteOfflineCommand(Int16 nUnitSlotNo, int iCommandNo, out string sError);

        /// <summary>
        /// オンラインコマンド一覧取得。
        /// </summary>
        /// <param name="nUnitSlotNo">ユニットスロット番号。</param>
        /// <param name="iCommandKind">コマンド種別。</param>
        /// <returns>コマンド番号とコマンド名称。</returns>
        Dictionary<int, string> GetOnlineCommands(Int16 nUnitSlotNo, int iCommandKind);

        /// <summary>
        /// オンラインコマンド実行。
        /// </summary>
        /// <param name="nUnitSlotNo">ユニットスロット番号。</param>
        /// <param name="iCommandNo">コマンド番号。</param>
        /// <param name="sError">エラー情報。</param>
        /// <returns>処理結果情報。</returns>
        EnumResult ExecuteOnlineCommand(Int16 nUnitSlotNo, int iCommandNo, out string sError);

        /// <summary>
        /// ＣＰＵアラーム取得。
        /// </summary>
        /// <param name="nCpuNo">ＣＰＵ番号。</param>
        /// <param name="sFileName">ファイル名。</param>
        /// <param name="sError">エラー情報。</param>
        /// <returns>処理結果情報。</returns>
        EnumResult GetCpuAlarm(Int16 nCpuNo, string sFileName, out string sError);

        /// <summary>
        /// ＣＰＵアラーム箇所へジャンプ。
        /// </summary>
        /// <param name="nCpuNo">ＣＰＵ番号。</param>
        /// <param name="sBlockName">ブロック名。</param>
        /// <param name="iCommandNo">命令番号。</param>
        /// <param name="sError">エラー情報。</param>
        /// <returns>処理結果情報。</returns>
        EnumResult JumpCpuAlarm(Int16 nCpuNo, string sBlockName, int iCommandNo, out string sError);

        /// <summary>
        /// ＣＰＵアラームクリア。
        /// </summary>
        /// <param name="nCpuNo">ＣＰＵ番号。</param>
        /// <param name="sError">エラー情報。</param>
        /// <returns>処理結果情報。</returns>
        EnumResult ClearCpuAlarm(Int16 nCpuNo, out string sError);

        /// <summary>
        /// コメント設定。
        /// </summary>
        /// <param name="nUnitSlotNo">ユニットスロット番号。</param>
        /// <param name="sError">エラー情報。</param>
        /// <returns>処理結果情報。</returns>
        EnumResult SetComment(Int16 nUnitSlotNo, out string sError);
    }
}
