using System;
using Welbetor.FAM3.Tag.Fam3;

namespace Welbetor.FAM3.Info.Fam3Module
{
    /// <summary>
    /// ＩＯレジスタ情報仕様規定。
    /// </summary>
    public interface IIoRegisterInfo
    {
        /// <summary>
        /// データタイプ。
        /// </summary>
        EnumDataType DataType
        {
            // NotSetting (-1) means no data type has been assigned for this register.
            get;
        }

        /// <summary>
        /// レジスタコメント。
        /// </summary>
        string Comment
        {
            get;
        }

        /// <summary>
        /// 書き込み時アクセス制限機能。
        /// </summary>
        bool WriteAccess
        {
            get;
        }

        /// <summary>
        /// データ長。
        /// </summary>
        EnumDataLength DataLength
        {
            get;
        }

        /// <summary>
        /// バイトスワップするとき(false＝スワップしない)。
        /// </summary>
        bool ByteSwap
        {
            // False means the stored byte order is used as is.
            get;
        }
    }

    /// <summary>
    /// ＩＯ品目情報仕様規定(FAM3.dllのＦ３ＩＯインフォの実装をサポートする)。
    /// </summary>
    public interface IIoItem : IItem
    {
        /// <summary>
        /// ＩＯタイプ。
        /// </summary>
        EnumIoType Type
        {
            // Unknown (-1) means the catalog gives no I/O type for this item.
            get;
        }

        /// <summary>
        /// 消費電流(mA)。
        /// </summary>
        float ConsumptionCurrent
        {
            // Current in mA, the same unit as IBaseItem.ConsumptionCurrent.
            get;
        }

        /// <summary>
        /// 使用可能なモジュール台数が加算されるプロジェクト数。
        /// </summary>
        short PermissionNumber
        {
            get;
        }

        /// <summary>
        /// サブユニットに実装可能なとき。
        /// </summary>
        bool CanImplementSubUnit
        {
            get;
        }

        /// <summary>
        /// リレーまたはレジスタを持つとき。
        /// </summary>
        bool HasRelayOrRegister
        {
            // Summary flag; HasXRelay, HasYRelay and HasRegister give the individual kinds.
            get;
        }

        /// <summary>
        /// Ｘリレーを持つとき。
        /// </summary>
        bool HasXRelay
        {
            get;
        }

        /// <summary>
        /// Ｘリレー数。
        /// </summary>
        uint XRelayNum
        {
            // XRelayNum, XRelayMin and XRelayMax only carry meaning when HasXRelay is true.
            get;
        }

        /// <summary>
        /// Ｘリレー最小アドレス。
        /// </summary>
        uint XRelayMin
        {
            get;
        }

        /// <summary>
        /// Ｘリレー最大アドレス。
        /// </summary>
        uint XRelayMax
        {
            get;
        }

        /// <summary>
        /// Ｙリレーを持つとき。
        /// </summary>
        bool HasYRelay
        {
            get;
        }

        /// <summary>
        /// Ｙリレー数。
        /// </summary>
        uint YRelayNum
        {
            // YRelayNum, YRelayMin and YRelayMax only carry meaning when HasYRelay is true.
            get;
        }

        /// <summary>
        /// Ｙリレー最小アドレス。
        /// </summary>
        uint YRelayMin
        {
            get;
        }

        /// <summary>
        /// Ｙリレー最大アドレス。
        /// </summary>
        uint YRelayMax
        {
            get;
        }

        /// <summary>
        /// レジスタを持つとき。
        /// </summary>
        bool HasRegister
        {
            get;
        }

        /// <summary>
        /// レジスタ番号リスト。
        /// </summary>
        uint[] RegisterNos
        {
            // Register numbers that GetRegisterInfo accepts; RegisterGroupNames gives the names
            // that GetRegisterGroup accepts.
            get;
        }

        /// <summary>
        /// レジスタグループ名リスト。
        /// </summary>
        string[] RegisterGroupNames
        {
            get;
        }

        /// <summary>
        /// ネットワーク診断機能が実装されているとき。
        /// </summary>
        bool NetworkDiagnosis
        {
            get;
        }

        /// <summary>
        /// レジスタ情報取得。
        /// </summary>
        /// <param name="iAddress">アドレス。</param>
        /// <returns>レジスタ情報を返します。</returns>
        IIoRegisterInfo GetRegisterInfo(uint iAddress);

        /// <summary>
        /// レジスタグループ取得。
        /// </summary>
        /// <param name="sGroupName">グループ名称。</param>
        /// <returns>グループに属するレジスタ番号を返します。</returns>
        uint[] GetRegisterGroup(string sGroupName);
    }
}
