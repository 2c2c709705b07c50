/*
 * Defines a tree of commands in which each Fam3ModuleCommand carries a number, text, icon,
 * authority, enable flags and an optional child Fam3ModuleCommandCollection. A command number
 * combines an index and a number as index × 100000 + number, and GetCommandIndex and GetCommandNo
 * split the two apart. The copy constructors of the command and the collection call each other, so
 * a copy duplicates the whole subtree. The offset variants add the same offset to every number in
 * that subtree. GetFullText walks the tree depth-first to build a bracketed path for a given
 * number.
 */
using System.Drawing;

namespace Welbetor.FAM3
{
  #region 【Fam3モジュール機能一覧】

  /// <summary>
  /// Fam3モジュールコマンンド一覧
  /// </summary>
  public class Fam3ModuleCommandCollection : CollectionEx<Fam3ModuleCommand>
  {
    #region 初期化

    /// <summary>
    /// インスタンスを初期化します。
    /// </summary>
    public Fam3ModuleCommandCollection()
    { }

    /// <summary>
    /// インスタンスを初期化します。
    /// </summary>
    /// <param name="oInstance">コマンン一覧</param>
    public Fam3ModuleCommandCollection( Fam3ModuleCommandCollection oInstance )
    {
      // A null source leaves the new collection empty rather than throwing.
      if( oInstance == null) return;
      foreach( Fam3ModuleCommand oCmd in oInstance ) {
        Add( new Fam3ModuleCommand(oCmd) );
      }
    }

    /// <summary>
    /// インスタンスを初期化します。
    /// </summary>
    /// <param name="oInstance">コマンン一覧</param>
    public Fam3ModuleCommandCollection( Fam3ModuleCommandCollection oInstance, int iOffsetCommandNo )
    {
      if( oInstance == null) return;
      foreach( Fam3ModuleCommand oCmd in oInstance ) {
        // Each copy gets iOffsetCommandNo added to its own number and to those of all its
        // descendants; for example, offset 200000 turns 15 into 200015.
        Add( new Fam3ModuleCommand(oCmd,iOffsetCommandNo) );
      }
    }

    #endregion
    #region 名称取得

    #region （コマンド番号のフルテキストを取得）

    /// <summary>
    /// コマンド番号のフルテキストを取得します。
    /// </summary>
    /// <param name="iCommandNo">コマンド番号</param>
    /// <param name="sText">（戻り値）フルテキスト</param>
    /// <returns>true=成功/false=失敗</returns>
    public bool GetFullText( int iCommandNo, out string sText )
    {
      sText = "";
      // The search is depth-first in list order: each command is tested before its own children,
      // and the first match wins if a number occurs more than once.
      foreach( Fam3ModuleCommand oCmd in this ) {
        if( oCmd.CommandNo == iCommandNo ) {
          sText = "[" + Library.LibString.TrimMnemonic(oCmd.Text) + "]";
          return true;
        }
        if( oCmd.SubCommands != null ) {
          string sSubText;
          if( oCmd.SubCommands.GetFullText(iCommandNo,out sSubText) ) {
            // The nested call returns its own bracketed path, so the levels chain together: a
            // parent "File" with a child "Open" gives [File]-[Open] when TrimMnemonic leaves both
            // texts unchanged.
            sText = "[" + Library.LibString.TrimMnemonic(oCmd.Text) + "]-" + Library.LibString.TrimMnemonic(sSubText);
            return true;
          }
        }
      }
      // sText stays empty on failure because it was cleared before the loop.
      return false;
    }

    #endregion

    #endregion
  }

  /// <summary>
  /// Fam3モジュールコマンンド
  /// </summary>
  public class Fam3ModuleCommand
  {
    #region 定義

    /// <summary>
    /// 定数
    /// </summary>
    public struct Const
    {
      /// <summary>
      /// コマンド番号
      /// </summary>
      public struct CommandNo
      {
        public const int None   = 0;      // なし
        public const int Min    = 1;      // 最小
        public const int Max    = 99999;  // 最大
        /// <summary>
        /// Offset is one more than Max, so every number from Min to Max fits below it, and the
        /// quotient by Offset can carry a separate index.
        /// </summary>
        public const int Offset = 100000; // コマンド番号区切りの開始番号
      }
    }

    #endregion

    #region メンバ変数

    /// <summary>
    /// コマンド番号
    /// </summary>
    private int m_iCommandNo = 0;
    /// <summary>
    /// セパレータ
    /// </summary>
    private bool m_bSeparator = false;
    /// <summary>
    /// テキスト
    /// </summary>
    private string m_sText = "";
    /// <summary>
    /// アイコン
    /// </summary>
    private Image m_oIcon = null;
    /// <summary>
    /// ユーザ権限
    /// </summary>
    private EnumUserAuthority m_eUserAuthority;
    /// <summary>
    /// プロジェクト有効
    /// </summary>
    private bool m_bEnableProject = false;
    /// <summary>
    /// オンライン有効
    /// </summary>
    private bool m_bEnableOnline = false;
    /// <summary>
    /// コマンド種別
    /// </summary>
    private int m_iCommandKind = 0;
    /// <summary>
    /// 子コマンド
    /// </summary>
    private Fam3ModuleCommandCollection m_oSubCommands;

    #endregion

    #region プロパティ

    /// <summary>
    /// コマンド番号
    /// </summary>
    public int CommandNo
    {
      get{ return m_iCommandNo; }
      set{ m_iCommandNo = value; }
    }
    /// <summary>
    /// セパレータ
    /// </summary>
    public bool Separator
    {
      get{ return m_bSeparator; }
      set{ m_bSeparator = value; }
    }
    /// <summary>
    /// テキスト
    /// </summary>
    public string Text
    {
      get{ return m_sText; }
      set{ m_sText = value; }
    }
    /// <summary>
    /// アイコン
    /// </summary>
    public Image Icon
    {
      get{ return m_oIcon; }
      set{ m_oIcon = value; }
    }
    /// <summary>
    /// ユーザ権限
    /// </summary>
    public EnumUserAuthority UserAuthority
    {
      get{ return m_eUserAuthority; }
      set{ m_eUserAuthority = value; }
    }
    /// <summary>
    /// プロジェクト有効
    /// </summary>
    public bool EnableProject
    {
      get{ return m_bEnableProject; }
      set{ m_bEnableProject = value; }
    }
    /// <summary>
    /// オンライン有効
    /// </summary>
    public bool EnableOnline
    {
      get{ return m_bEnableOnline; }
      set{ m_bEnableOnline = value; }
    }
    /// <summary>
    /// コマンド種別
    /// </summary>
    public int CommandKind
    {
      get{ return m_iCommandKind; }
      set{ m_iCommandKind = value; }
    }
    /// <summary>
    /// 子コマンド
    /// </summary>
    public Fam3ModuleCommandCollection SubCommands
    {
      get{ return m_oSubCommands; }
      set{ m_oSubCommands = value; }
    }

    #endregion
    #region プロパティ（動的）

    #region （実行コマンド判定）

    /// <summary>
    /// 実行コマンド判定
    /// </summary>
    public bool IsExecCommand
    {
      // True whenever the part below Offset is non-zero: 100003 leaves 3 and gives true, while
      // 100000 and 0 leave 0 and give false.
      get{ return (CommandNo%Const.CommandNo.Offset!=Const.CommandNo.None); }
    }

    #endregion

    #endregion
    #region 初期化

    /// <summary>
    /// インスタンスを初期化する
    /// </summary>
    public Fam3ModuleCommand()
    {}

    /// <summary>
    /// インスタンスを初期化する
    /// </summary>
    /// <param name="oInstance">インスタンス</param>
    public Fam3ModuleCommand( Fam3ModuleCommand oInstance )
    {
      m_iCommandNo     = oInstance.CommandNo;
      m_bSeparator     = oInstance.Separator;
      m_sText          = oInstance.Text;
      m_oIcon          = oInstance.Icon;
      m_eUserAuthority = oInstance.UserAuthority;
      m_bEnableProject = oInstance.EnableProject;
      m_bEnableOnline  = oInstance.EnableOnline;
      m_iCommandKind   = oInstance.CommandKind;
      if( oInstance.SubCommands == null ) {
        m_oSubCommands = null;
      } else {
        // The children are copied into a new collection rather than shared with the source, so
        // editing one tree's child list leaves the other's alone.
        m_oSubCommands   = new Fam3ModuleCommandCollection( oInstance.SubCommands );
      }
    }

    /// <summary>
    /// インスタンスを初期化する
    /// </summary>
    /// <param name="oInstance">インスタンス</param>
    /// <param name="iOffsetCommandNo">コマンド番号</param>
    public Fam3ModuleCommand( Fam3ModuleCommand oInstance, int iOffsetCommandNo )
    {
      m_iCommandNo     = oInstance.CommandNo + iOffsetCommandNo;
      m_bSeparator     = oInstance.Separator;
      m_sText          = oInstance.Text;
      m_oIcon          = oInstance.Icon;
      m_eUserAuthority = oInstance.UserAuthority;
      m_bEnableProject = oInstance.EnableProject;
      m_bEnableOnline  = oInstance.EnableOnline;
      m_iCommandKind   = oInstance.CommandKind;
      if( oInstance.SubCommands == null ) {
        m_oSubCommands = null;
      } else {
        // Passing the offset down keeps the numbers of a copied subtree consistent with its copied
        // parent.
        m_oSubCommands   = new Fam3ModuleCommandCollection( oInstance.SubCommands, iOffsetCommandNo );
      }
    }

    /// <summary>
    /// インスタンスを初期化する
    /// </summary>
    /// <param name="iCommandNo">コマンド番号</param>
    /// <param name="bSeparator">セパレータ</param>
    /// <param name="sText">テキスト</param>
    /// <param name="oIcon">アイコン</param>
    /// <param name="eUserAuthority">ユーザ権限</param>
    /// <param name="bEnableProject">プロジェクト有効</param>
    /// <param name="bEnableOnline">オンライン有効</param>
    /// <param name="iCommandKind">コマンド種別</param>
    /// <param name="oSubCommands">子コマンド</param>
    public Fam3ModuleCommand( int iCommandNo, bool bSeparator, string sText, Image oIcon, EnumUserAuthority eUserAuthority, bool bEnableProject, bool bEnableOnline, int iCommandKind, Fam3ModuleCommandCollection oSubCommands )
    {
      m_iCommandNo     = iCommandNo;
      m_bSeparator     = bSeparator;
      m_sText          = sText;
      m_oIcon          = oIcon;
      m_eUserAuthority = eUserAuthority;
      m_bEnableProject = bEnableProject;
      m_bEnableOnline  = bEnableOnline;
      m_iCommandKind   = iCommandKind;
      if( oSubCommands == null ) {
        m_oSubCommands = null;
      } else {
        // The supplied child collection is copied, so later additions or removals in the caller's
        // collection do not reach this command.
        m_oSubCommands   = new Fam3ModuleCommandCollection( oSubCommands );
      }
    }

    #endregion
    #region クラス

    /// <summary>
    /// Returns the part of a combined number below Offset; for example, 200015 % 100000 gives 15.
    /// </summary>
    public static int GetCommandNo( int iCommandNo )
    {
      return iCommandNo % Const.CommandNo.Offset;
    }

    /// <summary>
    /// Returns the index part by integer division; for example, 200015 / 100000 gives 2, and any
    /// number below 100000 gives 0.
    /// </summary>
    public static int GetCommandIndex( int iCommandNo )
    {
      return iCommandNo / Const.CommandNo.Offset;
    }

    #endregion
  }

  #endregion
}
