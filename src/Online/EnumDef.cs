namespace Welbetor.FAM3.Online
{
    /// <summary>
    /// 接続状態定義。
    /// </summary>
    public enum EnumConnectType
    {
        /// <summary>不定。</summary>
        None = 0,

        /// <summary>ＣｏｍＣｔｒｌＥｘ。</summary>
        ComCtrlEx = 1,
    }

    /// <summary>
    /// オンライン操作機能のオペレーション種別定義。
    /// </summary>
    public enum EnumOperation
    {
        /// <summary>不明。</summary>
        None = 0,

        /// <summary>ステーションモニタ機能。</summary>
        StationMonitor = 1,

        /// <summary>CPUデバイスモニタ機能。</summary>
        CpuDeviceMonitor = 2,

        /// <summary>I/Oモジュールモニタ機能。</summary>
        IoModuleMonitor = 4,

        /// <summary>外部デバイスモニタ機能。</summary>
        ExDeviceMonitor = 8,

        /// <summary>デバイストレース機能。</summary>
        DeviceTrace = 16,

        /// <summary>アラーム監視機能。</summary>
        AlarmMonitor = 32,

        /// <summary>ネットワークモニタ機能。</summary>
        NetworkMonitor = 64,
    }
}
