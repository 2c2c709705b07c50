/*
 * Plain holder for one alarm: a boolean kind, a numeric error code, a message text and an
 * arbitrary parameter object, with no behavior of its own.
 */
namespace Welbetor.FAM3
{
  using Welbetor.FAM3;

  public class ComponentAlarm
  {
    private bool m_bAlarmKind;

    private long m_nErrorCode;

    /// <summary>
    /// Starts empty rather than null.
    /// </summary>
    private string m_sMessage = "";

    private object m_oParameter;

    public bool AlarmKind
    {
      get { return m_bAlarmKind; }
      set { m_bAlarmKind = value; }
    }

    public long ErrorCode
    {
      get { return m_nErrorCode; }
      set { m_nErrorCode = value; }
    }

    public string Message
    {
      get { return m_sMessage; }
      set { m_sMessage = value; }
    }

    public object Parameter
    {
      get { return m_oParameter; }
      set { m_oParameter = value; }
    }
  }
}
