/*
 * Keeps module definitions, each matched by a list of model names, and looks them up by model.
 * Fam3ModuleInfoCollection scans its entries in order and picks the first whose Models contains
 * the requested name, returning null or -1 when none does. Its indexer setter replaces that entry
 * or appends a new one. Each Fam3ModuleInfo holds the model names, three flags and a
 * Fam3ModelInfo. Its constructors rebuild the names and the Fam3ModelInfo instead of storing the
 * arguments, and the offset constructors hand a command-number offset down to Fam3ModelInfo for
 * every entry.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Welbetor.FAM3
{
  #region 【モジュール情報機能一覧】
  /// <summary>
  /// A list of module definitions searched by model name; if two entries list the same model, the
  /// later one cannot be reached through a name lookup.
  /// </summary>
  public class Fam3ModuleInfoCollection : List<Fam3ModuleInfo>
  {
    #region 初期化

    /// <summary>
    /// インスタンスを初期化する。
    /// </summary>
    public Fam3ModuleInfoCollection()
    { }

    /// <summary>
    /// インスタンスを初期化する。
    /// </summary>
    /// <param name="oInstance">インスタンス</param>
    public Fam3ModuleInfoCollection(Fam3ModuleInfoCollection oInstance)
    {
      if (oInstance == null) return;
      foreach (Fam3ModuleInfo oChildInstance in oInstance)
      {
        // A new Fam3ModuleInfo is built from each source entry instead of sharing the source's
        // objects; a null source gives an empty list.
        Add(new Fam3ModuleInfo(oChildInstance));
      }
    }

    /// <summary>
    /// インスタンスを初期化する。
    /// </summary>
    /// <param name="oInstance">インスタンス</param>
    /// <param name="iOffsetCommandNo">コマンド番号のオフセット</param>
    public Fam3ModuleInfoCollection(Fam3ModuleInfoCollection oInstance, int iOffsetCommandNo)
    {
      if (oInstance == null) return;
      foreach (Fam3ModuleInfo oChildInstance in oInstance)
      {
        Add(new Fam3ModuleInfo(oChildInstance, iOffsetCommandNo));
      }
    }

    #endregion
    #region プロパティ

    #region （モジュール情報の取得、設定）

    /// <summary>
    /// モジュール情報の取得、設定を行います。
    /// </summary>
    /// <param name="sModel">モデル名</param>
    /// <return>モジュール情報</return>
    public Fam3ModuleInfo this[string sModel]
    {
      get
      {
        try
        {
          int iIndex = IndexOf(sModel);
          // A miss is turned into an exception that the catch converts to null, so the getter
          // returns null for an unknown model instead of throwing; any other exception inside the
          // try also yields null.
          if (iIndex == -1) throw new Exception();
          return this[iIndex];
        }
        catch
        {
          return null;
        }
      }
      set
      {
        int iIndex = IndexOf(sModel);
        // A model not yet listed causes value to be appended as given; later lookups by this name
        // find it only if value's own Models contains the name.
        if (iIndex == -1)
        {
          this.Add(value);
        }
        else
        {
          // Only the first matching entry is replaced; any other entries that also list the model
          // stay as they are.
          this[iIndex] = value;
        }
      }
    }

    #endregion

    #region （モジュール情報の取得）

    /// <summary>
    /// モジュール情報の取得を行います。
    /// </summary>
    /// <param name="sModel">モデル名</param>
    /// <return>モジュール情報 見つからない場合には-1</return>
    public int IndexOf(string sModel)
    {
      // A linear scan in list order: the first entry containing the model wins, and a lookup costs
      // one ContainsModel call per entry until a match.
      for (int i = 0; i < Count; i++)
      {
        if (this[i].ContainsModel(sModel))
          return i;
      }
      return -1;
    }

    #endregion

    #region （モジュール情報の取得判定）

    /// <summary>
    /// モジュール情報の取得判定を行います。
    /// </summary>
    /// <param name="sModel">モデル名</param>
    /// <return>true=成功／false=失敗</return>
    public bool Contains(string sModel)
    {
      return (IndexOf(sModel) != -1);
    }

    #endregion

    #endregion
  }
  #endregion
  #region 【モジュール情報】
  /// <summary>
  /// One module definition made of model names, flags for auto-reading sub models and for alarm
  /// handling, and a Fam3ModelInfo. The constructors pass the names through
  /// LibString.NewStringCollection and the info through a Fam3ModelInfo constructor rather than
  /// storing the arguments directly.
  /// </summary>
  public class Fam3ModuleInfo
  {
    #region メンバ定義

    /// <summary>
    /// モデル名
    /// </summary>
    private StringCollection m_oModels;
    /// <summary>
    /// 枝番自動読み込み
    /// </summary>
    private bool m_bAutoCheckSubModel;
    /// <summary>
    /// アラーム情報の取得対象
    /// </summary>
    private bool m_bCanGetAlarm;
    /// <summary>
    /// アラーム情報の表示
    /// </summary>
    private bool m_bCanShowAlarm;
    /// <summary>
    /// 取得定義（実行コマンドのみのリスト）
    /// </summary>
    private Fam3ModelInfo m_oInfo;

    #endregion
    #region 初期化

    /// <summary>
    /// インスタンスを初期化する。
    /// </summary>
    public Fam3ModuleInfo()
    {
      // メンバ初期化
      m_oModels = new StringCollection();
      m_bAutoCheckSubModel = false;
      m_bCanGetAlarm = false;
      m_bCanShowAlarm = false;
      m_oInfo = new Fam3ModelInfo();
    }

    /// <summary>
    /// インスタンスを初期化する。
    /// </summary>
    /// <param name="oInstance">インスタンス</param>
    public Fam3ModuleInfo(Fam3ModuleInfo oInstance)
    {
      // メンバ初期化
      m_oModels = Library.LibString.NewStringCollection(oInstance.Models);
      m_bAutoCheckSubModel = oInstance.AutoCheckSubModel;
      m_bCanGetAlarm = oInstance.CanGetAlarm;
      m_bCanShowAlarm = oInstance.CanShowAlarm;
      // Info is rebuilt with Fam3ModelInfo's constructor rather than assigned, unlike the Info
      // setter, which stores the reference it is given.
      m_oInfo = new Fam3ModelInfo(oInstance.Info);
    }

    /// <summary>
    /// インスタンスを初期化する。
    /// </summary>
    /// <param name="oInstance">インスタンス</param>
    /// <param name="iOffsetCommandNo">コマンド番号のオフセット</param>
    public Fam3ModuleInfo(Fam3ModuleInfo oInstance, int iOffsetCommandNo)
    {
      // メンバ初期化
      m_oModels = Library.LibString.NewStringCollection(oInstance.Models);
      m_bAutoCheckSubModel = oInstance.AutoCheckSubModel;
      m_bCanGetAlarm = oInstance.CanGetAlarm;
      m_bCanShowAlarm = oInstance.CanShowAlarm;
      // The offset is handed to the Fam3ModelInfo constructor, while the names and flags are taken
      // over unchanged.
      m_oInfo = new Fam3ModelInfo(oInstance.Info, iOffsetCommandNo);
    }

    /// <summary>
    /// インスタンスを初期化する。
    /// </summary>
    /// <param name="oModels">モデル名</param>
    /// <param name="bAutoCheckSubModel">枝番自動読み込み</param>
    /// <param name="bCanGetAlarm">アラーム情報の取得対象</param>
    /// <param name="bCanShowAlarm">アラーム情報の表示</param>
    /// <param name="oInfo">取得定義（実行コマンドのみのリスト）</param>
    public Fam3ModuleInfo(StringCollection oModels, bool bAutoCheckSubModel, bool bCanGetAlarm, bool bCanShowAlarm, Fam3ModelInfo oInfo)
    {
      // メンバ初期化
      m_oModels = Library.LibString.NewStringCollection(oModels);
      m_bAutoCheckSubModel = bAutoCheckSubModel;
      m_bCanGetAlarm = bCanGetAlarm;
      m_bCanShowAlarm = bCanShowAlarm;
      m_oInfo = new Fam3ModelInfo(oInfo);
    }

    #endregion
    #region プロパティ

    #region （モデス名）

    /// <summary>
    /// モデス名を設定|取得する。
    /// </summary>
    public StringCollection Models
    {
      get { return m_oModels; }
      set { m_oModels = value; }
    }

    #endregion
    #region （枝番自動読み込み）

    /// <summary>
    /// 枝番自動読み込みを設定|取得する。
    /// </summary>
    public bool AutoCheckSubModel
    {
      get { return m_bAutoCheckSubModel; }
      set { m_bAutoCheckSubModel = value; }
    }

    #endregion
    #region （アラーム情報の取得対象）

    /// <summary>
    /// アラーム情報の取得対象を設定|取得する。
    /// </summary>
    public bool CanGetAlarm
    {
      get { return m_bCanGetAlarm; }
      set { m_bCanGetAlarm = value; }
    }

    #endregion
    #region （アラーム情報の表示）

    /// <summary>
    /// アラーム情報の表示を設定|取得する。
    /// </summary>
    public bool CanShowAlarm
    {
      get { return m_bCanShowAlarm; }
      set { m_bCanShowAlarm = value; }
    }

    #endregion
    #region （取得定義（実行コマンドのみのリスト））

    /// <summary>
    /// 取得定義（実行コマンドのみのリスト）を設定|取得する。
    /// </summary>
    public Fam3ModelInfo Info
    {
      get { return m_oInfo; }
      set { m_oInfo = value; }
    }

    #endregion
    #endregion
    #region メソッド

    #region （モデル情報の存在判定）

    /// <summary>
    /// モデル情報の存在判定を行います。
    /// </summary>
    /// <param name="sModel">モデル名</param>
    /// <returns>true=成功／false=失敗</returns>
    public bool ContainsModel(string sModel)
    {
      // Matching uses StringCollection.Contains, which compares whole names exactly and
      // case-sensitively.
      return Models.Contains(sModel);
    }

    #endregion
    #region （メインモデル情報の存在判定）

    /// <summary>
    /// メインモデル情報の存在判定を行います。
    /// </summary>
    /// <param name="sMainModel">メインモデル名</param>
    /// <returns>true=成功／false=失敗</returns>
    public bool ContainsMainModel(string sMainModel)
    {
      foreach (string sModel in Models)
      {
        // Each listed model is reduced with Fam3Const.Model.GetMainModel before the comparison, so
        // this matches on the main model of a listed name rather than on the name itself; the
        // first hit returns true.
        string sMainModelA = Fam3Const.Model.GetMainModel(sModel);
        if (sMainModelA.Equals(sMainModel))
        {
          return true;
        }
      }
      return false;
    }

    #endregion
    #endregion
  }

  #endregion
}
