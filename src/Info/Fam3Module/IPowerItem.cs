namespace Welbetor.FAM3.Info.Fam3Module
{
    /// <summary>
    /// 電源品目情報仕様規定(FAM3.dllのＦ３電源インフォの実装をサポートする)。
    /// </summary>
    public interface IPowerItem : IItem
    {
        /// <summary>
        /// 消費電力。
        /// </summary>
        float ConsumptionElectricPower
        {
            // Power figures for a power module; the consumption currents of the base, CPU and I/O
            // items are the loads set against OutputCurrent.
            get;
        }

        /// <summary>
        /// 出力電圧。
        /// </summary>
        float OutputVoltage
        {
            get;
        }

        /// <summary>
        /// 出力電流。
        /// </summary>
        float OutputCurrent
        {
            get;
        }
    }
}
