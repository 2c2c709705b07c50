/*
 * Builds display text from name/value pairs: each PropertyItem renders itself as its name and
 * value joined by a colon, and PropertyItemCollection joins the item texts with a comma and a
 * space. Nothing is cached, so each read of Text rebuilds the string from the current items.
 */
using System.Collections.Generic;
using System.Text;

using Welbetor.FAM3.Library;

namespace Welbetor.FAM3
{
  /// <summary>
  /// プロパティ情報の一覧
  /// </summary>
  public class PropertyItemCollection : List<PropertyItem>
  {
    #region 定義

    /// <summary>
    /// 定数定義
    /// </summary>
    private class Const
    {
      /// <summary>ポーズ記号</summary>
      public const string PauseMark = ", ";
    }

    #endregion

    #region プロパティ
    
    /// <summary>
    /// プロパティ情報の文言を取得する。
    /// </summary>
    public string Text
    {
      get
      {
        StringBuilder oBuild = new StringBuilder();
        foreach( PropertyItem oItem  in this )
        {
          // The separator is added only once something has been written, so the text never starts
          // with one; items Port:1 and Speed give Port:1, Speed.
          if (oBuild.Length > 0) oBuild.Append(Const.PauseMark);
          oBuild.Append( oItem.Text );
        }
        return oBuild.ToString();
      }
    }

    #endregion
  }

  /// <summary>
  /// プロパティ情報
  /// </summary>
  public class PropertyItem
  {
    #region 定義

    /// <summary>
    /// 定数定義
    /// </summary>
    private class Const
    {
      /// <summary>ポーズ記号</summary>
      public const string PauseMark = ":";
    }

    #endregion

    #region プロパティ

    /// <summary>
    /// プロパティ名を取得する。
    /// </summary>
    public string Name
    {
      set { m_sName = value; }
      get { return m_sName; }
    }
    /// <summary>
    /// プロパティ値を取得する。
    /// </summary>
    public string Value
    {
      set { m_sValue = value; }
      get { return m_sValue; }
    }
    /// <summary>
    /// プロパティの文言を取得する。
    /// </summary>
    public string Text
    {
      get
      {
        StringBuilder oBuild = new StringBuilder();
        // The colon appears only when both parts are present: (Port, 1) gives Port:1, (Port,
        // empty) gives Port, and an empty name gives the value alone.
        if (LibString.IsEmpty(Name) == false)
        {
          oBuild.Append( Name );
          if (LibString.IsEmpty(Value) == false)
          {
            oBuild.Append(Const.PauseMark);
            oBuild.Append(Value);
          }
        }
        else
        {
          oBuild.Append(Value);
        }
        return oBuild.ToString();
      }
    }

    /// <summary>プロパティ名</summary>
    private string m_sName = "";
    /// <summary>プロパティ値</summary>
    private string m_sValue = "";

    #endregion

    #region 初期化

    /// <summary>
    /// インスタンスを初期化する。
    /// </summary>
    public PropertyItem( )
    {
    }

   /// <summary>
    /// インスタンスを初期化する。
    /// </summary>
    /// <param name="oInstance">インスタンス</param>
    public PropertyItem(PropertyItem oInstance)
    {
      // Both strings are taken over from the source item, and because strings are immutable, later
      // changes to the source's properties do not affect this copy.
      m_sName = oInstance.Name;
      m_sValue = oInstance.Value;
    }

    /// <summary>
    /// インスタンスを初期化する。
    /// </summary>
    /// <param name="sName">プロパティ名</param>
    /// <param name="sValue">プロパティ値</param>
    public PropertyItem(string sName, string sValue)
    {
      m_sName = sName;
      m_sValue = sValue;
    }

    #endregion
  }
}
