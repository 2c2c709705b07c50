using System;

namespace Welbetor.FAM3
{
  #region 【Fam3 CPUログデータ】

  /// <summary>
  /// Fam3 CPUログデータ
  /// </summary>
  public class Fam3CpuSystemLog
  {
    #region 初期化

    /// <summary>
    /// インスタンスを初期化する
    /// </summary>
    public Fam3CpuSystemLog()
    { }

    /// <summary>
    /// インスタンスを初期化する
    /// </summary>
    /// <param name="oDateTime">日時</param>
    /// <param name="sMessage">メッセージ</param>
    /// <param name="sDetailCode">詳細コード</param>
    /// <param name="sBlockName">ブロック名称</param>
    /// <param name="sCommandSlotNo">コマンドスロット番号</param>
    public Fam3CpuSystemLog(DateTime oDateTime, string sMessage, string sDetailCode, string sBlockName, string sCommandSlotNo)
    {
      // Values are stored as given; null strings are not replaced with empty ones.
      m_oDateTime = oDateTime;
      m_sMessage = sMessage;
      m_sDetailCode = sDetailCode;
      m_sBlockName = sBlockName;
      m_sCommandSlotNo = sCommandSlotNo;
    }

    #endregion
    #region プロパティ

    #region （日時）

    /// <summary>
    /// 日時を取得設定する
    /// </summary>
    public DateTime DateTime
    {
      get { return m_oDateTime; }
      set { m_oDateTime = value; }
    }

    #endregion
    #region （メッセージ）

    /// <summary>
    /// メッセージを取得設定する
    /// </summary>
    public string Message
    {
      get { return m_sMessage; }
      set { m_sMessage = value; }
    }

    #endregion
    #region （詳細コード）

    /// <summary>
    /// 詳細コードを取得設定する
    /// </summary>
    public string DetailCode
    {
      get { return m_sDetailCode; }
      set { m_sDetailCode = value; }
    }

    #endregion
    #region （ブロック名称）

    /// <summary>
    /// ブロック名称を取得設定する
    /// </summary>
    public string BlockName
    {
      get { return m_sBlockName; }
      set { m_sBlockName = value; }
    }

    #endregion
    #region （コマンドスロット番号）

    /// <summary>
    /// コマンドスロット番号を取得設定する
    /// </summary>
    public string CommandSlotNo
    {
      get { return m_sCommandSlotNo; }
      set { m_sCommandSlotNo = value; }
    }

    #endregion
    #endregion

    #region メンバ定義

    /// <summary>
    /// 日時
    /// </summary>
    private System.DateTime m_oDateTime = DateTime.Now;
    /// <summary>
    /// メッセージ
    /// </summary>
    private string m_sMessage = "";
    /// <summary>
    /// 詳細コード
    /// </summary>
    private string m_sDetailCode = "";
    /// <summary>
    /// ブロック名
    /// </summary>
    private string m_sBlockName = "";
    /// <summary>
    /// コマンドスロット番号
    /// </summary>
    private string m_sCommandSlotNo = "";

    #endregion
  }

  #endregion
}
