/*
 * Turns a CPU device location into a five-field CSV search text and back. SearchText writes the
 * kind name, station, CPU number, device type name and address in that order, and the text
 * constructor reads the same positions.
 */
namespace Welbetor.FAM3.Tag.Fam3
{
  using System.Collections.Specialized;

  using Welbetor.FAM3.Library;

  /// <summary>
  /// Manages the keys used for incremented searching CPU devices in the tag manager.
  /// </summary>

  public class SearchCpuDeviceKey : SearchKey
  {
    private class Const {
      public const string KeyName = "CpuDevice";
      public const int ItemCount = 5;
    }
    
    /// <summary>
    /// Defaults are CPU 1, device type Unknown and address 0.
    /// </summary>
    private short m_nCpuNo = 1;

    private EnumCpuDeviceType m_eDeviceType = EnumCpuDeviceType.Unknown;

    private uint m_nAddressNo;

    /// <summary>
    /// Constructs a new SearchCpuDeviceKey instance.
    /// </summary>

    public SearchCpuDeviceKey()
    {
    }

    public SearchCpuDeviceKey(string sSearchText)
    {
      StringCollection oKeywords = LibString.AnalyzeCsvText(sSearchText);
      // Text that does not split into exactly five fields leaves every default in place; the first
      // field, the kind name, is never checked.
      if (oKeywords.Count != Const.ItemCount)
      {
        return;
      }

      object oDeviceType = EnumCpuDeviceType.Unknown;
      // The device type name is parsed with Unknown as the fallback value.
      LibString.TryParse(oKeywords[3], typeof(EnumCpuDeviceType), EnumCpuDeviceType.Unknown, ref oDeviceType);

      this.StationName = oKeywords[1];
      // TryParse writes 0 on failure, so an unreadable CPU number gives 0 rather than the default
      // 1; the address likewise falls back to 0.
      short.TryParse(oKeywords[2], out this.m_nCpuNo);
      this.DeviceType = (EnumCpuDeviceType)oDeviceType;
      uint.TryParse(oKeywords[4], out this.m_nAddressNo);
    }

    public SearchCpuDeviceKey(string sStationName, short nCpuNo, EnumCpuDeviceType eDeviceType, uint nAddressNo)
    {
      this.StationName = sStationName;
      this.CpuNo = nCpuNo;
      this.DeviceType = eDeviceType;
      this.AddressNo = nAddressNo;
    }

    public SearchCpuDeviceKey(SearchCpuDeviceKey o)
    {
      this.StationName = o.StationName;
      this.CpuNo = o.CpuNo;
      this.DeviceType = o.DeviceType;
      this.AddressNo = o.AddressNo;
    }

    #region プロパティ

    public short CpuNo
    {
      get { return m_nCpuNo; }
      set { m_nCpuNo = value; }
    }

    public EnumCpuDeviceType DeviceType
    {
      get { return m_eDeviceType; }
      set { m_eDeviceType = value; }
    }

    public uint AddressNo
    {
      get { return m_nAddressNo; }
      set { m_nAddressNo = value; }
    }

    public override string SearchText
    {
      get
      {
        StringCollection oKeywords = new StringCollection();

        oKeywords.Add(Const.KeyName);
        oKeywords.Add(this.StationName);
        oKeywords.Add(this.CpuNo.ToString());
        oKeywords.Add(this.DeviceType.ToString());
        oKeywords.Add(this.AddressNo.ToString());

        return LibString.MakeCsvText(oKeywords);
      }
    }

    #endregion
  }
}
