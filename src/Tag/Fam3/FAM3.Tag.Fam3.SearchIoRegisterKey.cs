namespace Welbetor.FAM3.Tag.Fam3
{
  using System.Collections.Specialized;

  using Welbetor.FAM3.Library;

  /// <summary>
  /// Manages the keys used for incremented searching I/O registers in the tag manager.
  /// </summary>

  public class SearchIoRegisterKey : SearchKey
  {
    private class Const {
      public const string KeyName = "IoRegister";
      public const int ItemCount = 4;
    }
    
    private short m_nUnitSlotNo;

    private uint m_nAddressNo;

    public SearchIoRegisterKey(string sStationName, short nUnitSlotNo, uint nAddressNo)
    {
      this.StationName = sStationName;
      this.UnitSlotNo = nUnitSlotNo;
      this.AddressNo = nAddressNo;
    }

    public SearchIoRegisterKey(SearchIoRegisterKey o)
    {
      this.StationName = o.StationName;
      this.UnitSlotNo = o.UnitSlotNo;
      this.AddressNo = o.AddressNo;
    }

    public short UnitSlotNo
    {
      get { return m_nUnitSlotNo; }
      set { m_nUnitSlotNo = value; }
    }

    public uint AddressNo
    {
      get { return m_nAddressNo; }
      set { m_nAddressNo = value; }
    }

    /// <summary>
    /// Fields in order are kind name, station, unit-slot number and address, matching ItemCount.
    /// </summary>
    public override string SearchText
    {
      get
      {
        StringCollection oKeywords = new StringCollection();

        oKeywords.Add(Const.KeyName);
        oKeywords.Add(this.StationName);
        oKeywords.Add(this.UnitSlotNo.ToString());
        oKeywords.Add(this.AddressNo.ToString());

        return LibString.MakeCsvText(oKeywords);
      }
    }
  }
}
