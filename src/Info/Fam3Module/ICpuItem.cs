using Welbetor.FAM3.Online.ComCtrlEx;
using Welbetor.FAM3.Tag.Fam3;

namespace Welbetor.FAM3.Info.Fam3Module
{
    /// <summary>
    /// ＣＰＵ品目情報仕様規定(FAM3.dllのＦ３ＣＰＵインフォの実装をサポートする)。
    /// </summary>
    public interface ICpuItem : IItem
    {
        /// <summary>
        /// ＣＰＵタイプ。
        /// </summary>
        EnumCpuType CpuType
        {
            get;
        }

        /// <summary>
        /// メインＣＰＵ品目相当性。
        /// <p>(「False」ときサブＣＰＵ品目)</p>
        /// <p>戻り値：「True」のときメインＣＰＵ品目相当(サブＣＰＵ品目含む)。</p>
        /// <p>戻り値：「False」のときサブＣＰＵ品目。</p>
        /// </summary>
        bool CanMainCpu
        {
            // True also covers items that can act as a sub CPU; false means the item can only be a
            // sub CPU.
            get;
        }

        /// <summary>
        /// ランモニタタイプ。
        /// </summary>
        EnumRunMonitor RunMonitor
        {
            // None (-1) means the CPU has no online run monitor; Old and New choose between the
            // two monitor methods.
            get;
        }

        /// <summary>
        /// 使用可能なモジュール台数が加算されるプロジェクト数。
        /// <p>戻り値：プロジェクトあたりに使用可能なモジュール台数。</p>
        /// </summary>
        short PermissionNumber
        {
            get;
        }

        /// <summary>
        /// 消費電流(mA)。
        /// <p>戻り値：消費電流(mA)。</p>
        /// </summary>
        float ConsumptionCurrent
        {
            get;
        }

        /// <summary>
        /// ネットワーク診断機能について。
        /// <p>戻り値：ネットワーク診断機能が実装されているときはtrueを返す。</p>
        /// </summary>
        bool NetworkDiagnosis
        {
            get;
        }

        /// <summary>
        /// オペレーションログ機能について。
        /// <p>戻り値：オペレーションログ機能が実装されているときはtrueを返す。</p>
        /// </summary>
        bool OperationLog
        {
            get;
        }

        /// <summary>
        /// RUN中書き込み機能について。
        /// <p>戻り値：RUN中書き込み機能が実装されているときはtrueを返す。</p>
        /// </summary>
        bool RunDownload
        {
            get;
        }

        /// <summary>
        /// FAM3ディフェンダー機能について。
        /// <p>戻り値：FAM3ディフェンダー機能が実装されているときはtrueを返す。</p>
        /// </summary>
        bool Fam3Defender
        {
            get;
        }

        /// <summary>
        /// ＣＰＵアドレスマップ。
        /// </summary>
        Fam3CpuGlobalAddressMap AddressMap
        {
            // This is the global catalog map; the per-station online map is exposed as
            // ICpuInfo.OnlineAddressMap.
            get;
        }

        /// <summary>
        /// ＣＰＵがオンライン可能なメディアと、シームレス接続に対応しているか。
        /// </summary>
        /// <param name="eMedia">メディア。</param>
        /// <param name="bSeamless">シームレス接続可能か(true:可 false:不可)</param>
        /// <returns>true:オンライン可能(シームレス接続の有無含む) false:処理不可</returns>
        bool IsSupportOnlineMedia(Online.ComCtrlEx.EnumMedia eMedia, bool bSeamless);
    }
}
