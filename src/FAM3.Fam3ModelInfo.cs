/*
 * Describes a module model by its project file extensions and two optional command collections,
 * one for offline and one for online use. Each constructor builds its extension collection through
 * LibString.NewStringCollection and wraps any given command collection in a new
 * Fam3ModuleCommandCollection, while a null command collection stays null. HasOfflineCommand and
 * HasOnlineCommand treat null and empty alike, so callers should test those rather than the raw
 * properties.
 */
namespace Welbetor.FAM3
{
  using System.Collections.Specialized;

  using Welbetor.FAM3;
  using Welbetor.FAM3.Library;
  using Welbetor.FAM3.Info.Fam3Module;

  /// <summary>
  /// Fam3Moduleのモデル情報を提供する
  /// </summary>
  public class Fam3ModelInfo
  {
    private StringCollection m_oProjectExtenstions;

    private Fam3ModuleCommandCollection m_oOfflineCommands;

    private Fam3ModuleCommandCollection m_oOnlineCommands;

    /// <summary>
    /// Fam3ModelInfo のコンストラクタ
    /// </summary>
    public Fam3ModelInfo()
    {
      // A fresh instance has no extensions and no commands, so both Has properties report false.
      this.m_oProjectExtenstions = new StringCollection();
      this.m_oOfflineCommands = null;
      this.m_oOnlineCommands = null;

      return;
    }

    /// <summary>
    /// Fam3ModelInfo のコンストラクタ
    /// </summary>
    public Fam3ModelInfo(Fam3ModelInfo oInstance)
    {
      // oInstance must not be null, since its properties are read directly.
      this.m_oProjectExtenstions = LibString.NewStringCollection(oInstance.ProjectExtenstions);

      if (oInstance.OfflineCommands == null)
      {
        this.m_oOfflineCommands = null;
      }
      else
      {
        this.m_oOfflineCommands = new Fam3ModuleCommandCollection(oInstance.OfflineCommands);
      }

      if (oInstance.OnlineCommands == null)
      {
        this.m_oOnlineCommands = null;
      }
      else
      {
        this.m_oOnlineCommands = new Fam3ModuleCommandCollection(oInstance.OnlineCommands);
      }

      return;
    }

    /// <summary>
    /// Same as the single-argument constructor, except iOffsetCommandNo is passed on to each
    /// non-null command collection's constructor.
    /// </summary>
    public Fam3ModelInfo(Fam3ModelInfo oInstance, int iOffsetCommandNo)
    {
      this.m_oProjectExtenstions = LibString.NewStringCollection(oInstance.ProjectExtenstions);

      if (oInstance.OfflineCommands == null)
      {
        this.m_oOfflineCommands = null;
      }
      else
      {
        this.m_oOfflineCommands = new Fam3ModuleCommandCollection(oInstance.OfflineCommands, iOffsetCommandNo);
      }

      if (oInstance.OnlineCommands == null)
      {
        this.m_oOnlineCommands = null;
      }
      else
      {
        this.m_oOnlineCommands = new Fam3ModuleCommandCollection(oInstance.OnlineCommands, iOffsetCommandNo);
      }

      return;
    }

    /// <summary>
    /// Fam3ModelInfo のコンストラクタ
    /// </summary>
    public Fam3ModelInfo(StringCollection oProjectExtensions,
      Fam3ModuleCommandCollection oOfflineCommands,
      Fam3ModuleCommandCollection oOnlineCommands)
    {
      // Null offline or online commands are kept as null rather than replaced by an empty
      // collection.
      this.m_oProjectExtenstions = LibString.NewStringCollection(oProjectExtensions);

      if (oOfflineCommands == null)
      {
        this.m_oOfflineCommands = null;
      }
      else
      {
        this.m_oOfflineCommands = new Fam3ModuleCommandCollection(oOfflineCommands);
      }

      if (oOnlineCommands == null)
      {
        this.m_oOnlineCommands = null;
      }
      else
      {
        this.m_oOnlineCommands = new Fam3ModuleCommandCollection(oOnlineCommands);
      }

      return;
    }

    //*****************************************************************************
    // プロパティ
    //*****************************************************************************
    #region プロパティ

    public StringCollection ProjectExtenstions
    {
      // The setter stores the given collection as is, including null, without passing it through
      // LibString.NewStringCollection as the constructors do.
      get { return m_oProjectExtenstions; }
      set { m_oProjectExtenstions = value; }
    }

    public Fam3ModuleCommandCollection OfflineCommands
    {
      get { return m_oOfflineCommands; }
      set { m_oOfflineCommands = value; }
    }

    public Fam3ModuleCommandCollection OnlineCommands
    {
      get { return m_oOnlineCommands; }
      set { m_oOnlineCommands = value; }
    }

    public bool HasOfflineCommand
    {
      get
      {
        // False for both a null and an empty collection.
        if (OfflineCommands == null || OfflineCommands.Count == 0)
        {
          return false;
        }

        return true;
      }
    }
    public bool HasOnlineCommand
    {
      get
      {
        if (OnlineCommands == null || OnlineCommands.Count == 0)
        {
          return false;
        }

        return true;
      }
    }
    #endregion
  }
}
