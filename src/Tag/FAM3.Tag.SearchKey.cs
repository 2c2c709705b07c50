/*
 * Base for search keys: holds a station name, null until set, and a SearchText that is empty here
 * and is overridden by the derived keys to build their search text.
 */
namespace Welbetor.FAM3.Tag
{
  public class SearchKey
  {
    private string m_sStationName;

    public SearchKey()
    {
    }

    public SearchKey(string sStationName)
    {
      this.StationName = sStationName;
    }

    public SearchKey(SearchKey oInstance)
    {
      this.StationName = oInstance.StationName;
    }

    //*****************************************************************************
    // プロパティ
    //*****************************************************************************

    #region プロパティ

    public string StationName
    {
      get { return m_sStationName; }
      set { m_sStationName = value; }
    }

    public virtual string SearchText
    {
      get { return ""; }
    }

    #endregion
  }
}
