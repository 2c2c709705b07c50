namespace Welbetor.FAM3.Info.Fam3Module
{
    /// <summary>
    /// 接続状態定義。
    /// </summary>
    public enum EnumConnect
    {
        /// <summary>なし</summary>
        None = 0,

        /// <summary>ComControl。</summary>
        ComControl = 1,
    }

    /// <summary>
    /// モジュールタイプ定義。
    /// </summary>
    public enum EnumModuleType
    {
        /// <summary>不明なタイプ。</summary>
        Unknown = -1,

        /// <summary>ベースタイプ。</summary>
        Base = 0,

        /// <summary>電源タイプ。</summary>
        Power = 1,

        /// <summary>ＣＰＵタイプ。</summary>
        Cpu = 2,

        /// <summary>Ｉ／Ｏタイプ。</summary>
        Io = 3,

        /// <summary>最大値。</summary>
        Max = 4,
    }

    /// <summary>
    /// ＣＰＵタイプ定義。
    /// </summary>
    public enum EnumCpuType
    {
        /// <summary>不明なタイプ。</summary>
        Unknown = -1,

        /// <summary>シーケンスタイプ。</summary>
        Sequence = 0,

        /// <summary>ネットワークタイプ。</summary>
        Network = 1,

        /// <summary>ベーシックタイプ。</summary>
        Basic = 2,
    }

    /// <summary>
    /// ＣＰＵオンラインランモニタタイプ定義。
    /// </summary>
    public enum EnumRunMonitor
    {
        /// <summary>なし。</summary>
        None = -1,

        /// <summary>旧方式。</summary>
        Old = 1,

        /// <summary>新方式。</summary>
        New = 2,
    }

    /// <summary>
    /// ＩＯタイプ定義。
    /// </summary>
    public enum EnumIoType
    {
        /// <summary>不明なタイプ。</summary>
        Unknown = -1,

        /// <summary>汎用ＩＯタイプ。</summary>
        General = 0,

        /// <summary>ＦＡバスタイプ。</summary>
        FABus = 1,

        /// <summary>ＦＡリンクタイプ。</summary>
        FALink = 2,

        /// <summary>ＦＬネットタイプ。</summary>
        FLnet = 3,
    }
}
