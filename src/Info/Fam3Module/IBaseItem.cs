using System.Collections.Specialized;

namespace Welbetor.FAM3.Info.Fam3Module
{
    /// <summary>
    /// ベース品目情報仕様規定(FAM3.dllのＦ３ベースインフォの実装をサポートする)。
    /// </summary>
    public interface IBaseItem : IItem
    {
        /// <summary>
        /// 消費電流(mA)。
        /// <p>戻り値：消費電流(mA)。</p>
        /// </summary>
        float ConsumptionCurrent
        {
            // Current in mA, the same unit used by the CPU and I/O items, so these values can be
            // added together for a budget check.
            get;
        }

        /// <summary>
        /// 電源モジュール対応スロット数。
        /// <p>戻り値：ベースの電源モジュール搭載可能スロット数。</p>
        /// </summary>
        short PowerModuleSlotNum
        {
            // Number of slots on this base that can take a power module, as distinct from the
            // slots the base itself occupies.
            get;
        }

        /// <summary>
        /// 使用可能な電源モジュール名(フォーマット："MMMM-SSSS" MMMM：メイン品名, SSSS：サブ品名)。
        /// <p>戻り値：ベースが使用できる電源モジュール名のコレクション。</p>
        /// </summary>
        StringCollection PowerModule
        {
            // Each entry uses the "MMMM-SSSS" form, so CanPowerModule is expected to take a full
            // model string rather than a main model alone.
            get;
        }

        /// <summary>
        /// 使用可能な電源モジュールのチェック。
        /// </summary>
        /// <param name="sPowerModel">指定電源モジュール型式(フォーマット："MMMM-SSSS" MMMM：メイン品名, SSSS：サブ品名)。</param>
        /// <returns>使用できる電源モジュール名のときtrueを返します。</returns>
        bool CanPowerModule(string sPowerModel);
    }
}
