/*
 * Holds a set of CPU settings as plain get/set properties over private fields, with no validation
 * or logic between them. The defaults are a null GlobalAddress, a RunMonitor of None, a zero
 * RSComInfoMax and false for every flag, and each setter stores whatever value it is given.
 */
namespace Welbetor.FAM3
{
  /// <summary>
  /// ＦＡＭ３ＣＰＵ情報
  /// </summary>
  public class Fam3CpuInfo
  {
    #region プロパティ
    
    /// <summary>
    /// アドレス簡易化設定内容を取得する。
    /// </summary>
    public Fam3CpuGlobalAddressMap GlobalAddress
    {
      // The map is held by reference, so changes made through it after assignment are seen by
      // every reader of this property.
      get{ return m_oGlobalAddress; }
      set{ m_oGlobalAddress = value; }
    }
    /// <summary>
    /// CPU停止監視を取得する。
    /// </summary>
    public Info.Fam3Module.EnumRunMonitor RunMonitor
    {
      get { return m_eRunMonitor; }
      set { m_eRunMonitor = value; }
    }
    /// <summary>
    /// RS通信情報の最大数を取得する。
    /// </summary>
    public short RSComInfoMax
    {
      // No range is enforced here; any short, including zero or a negative value, is stored and
      // returned as is.
      get { return m_nRSComInfoMax; }
      set { m_nRSComInfoMax = value; }
    }
    /// <summary>
    /// 操作ログの有効を取得する。
    /// </summary>
    public bool OperationLog
    {
      get { return m_bOperationLog; }
      set { m_bOperationLog = value; }
    }
    /// <summary>
    /// RUN中 LOCAL Download を取得する。
    /// </summary>
    public bool RunDownload
    {
      get { return m_bRunDownload; }
      set { m_bRunDownload = value; }
    }
    /// <summary>
    /// ＦＡＭ３ディフェンダーを取得する。
    /// </summary>
    public bool Fam3Defender
    {
      get { return m_bFam3Defender; }
      set { m_bFam3Defender = value; }
    }

    /// <summary>アドレス簡易化設定内容</summary>
    private Fam3CpuGlobalAddressMap m_oGlobalAddress;
    /// <summary>CPU停止監視</summary>
    private Info.Fam3Module.EnumRunMonitor m_eRunMonitor = Info.Fam3Module.EnumRunMonitor.None;
    /// <summary>RS通信情報の最大数</summary>
    private short m_nRSComInfoMax;
    /// <summary>操作ログの有効</summary>
    private bool m_bOperationLog;
    /// <summary>RUN中 LOCAL Download</summary>
    private bool m_bRunDownload;
    /// <summary>ＦＡＭ３ディフェンダー</summary>
    private bool m_bFam3Defender;

    #endregion
  }
}
