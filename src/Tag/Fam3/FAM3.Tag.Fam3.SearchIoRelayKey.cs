/*
 * Turns an I/O relay location into a seven-field CSV search text and back: kind name, station,
 * unit-slot number, relay type flag, address, signal type name and block macro, in that order. The
 * text constructor reads the same positions that SearchText writes.
 */
namespace Welbetor.FAM3.Tag.Fam3
{
  using System.Collections.Specialized;

  using Welbetor.FAM3.Library;

  /// <summary>
  /// Manages the keys used for incremented searching I/O relays in the tag manager.
  /// </summary>

  public class SearchIoRelayKey : SearchKey
  {
    private class Const {
      public const string KeyName = "IoRelay";
      public const int ItemCount = 7;
    }
    
    private short m_nUnitSlotNo;

    /// <summary>
    /// Relay type starts true; the unit-slot number and address start at 0, the signal type at
    /// Unknown and the block macro empty.
    /// </summary>
    private bool m_bRelayType = true;

    private uint m_nAddressNo;

    private EnumSigType m_eSigType = EnumSigType.Unknown;

    private string m_sBlockMacro = "";

    public SearchIoRelayKey()
    {
    }

    public SearchIoRelayKey(string sSearchText)
    {
      StringCollection oKeywords = LibString.AnalyzeCsvText(sSearchText);
      // Anything but exactly seven fields leaves all defaults in place, and field 0 is not
      // checked.
      if (oKeywords.Count != Const.ItemCount)
      {
        return;
      }

      object oSigType = EnumSigType.Unknown;
      LibString.TryParse(oKeywords[5], typeof(EnumSigType), EnumSigType.Unknown, ref oSigType);

      this.StationName = oKeywords[1];
      short.TryParse(oKeywords[2], out this.m_nUnitSlotNo);
      // A failed TryParse writes false, so an unreadable flag turns the default true into false;
      // bool.TryParse accepts True or False in any case, which matches what SearchText writes.
      bool.TryParse(oKeywords[3], out this.m_bRelayType);
      uint.TryParse(oKeywords[4], out this.m_nAddressNo);
      this.SigType = (EnumSigType)oSigType;
      // Taken as is, so an empty seventh field gives an empty macro.
      this.BlockMacro = oKeywords[6];
    }
    public SearchIoRelayKey(string sStationName, short nUnitSlotNo, bool bRelayType, uint nAddressNo, EnumSigType eEnumSigType, string sBlockMacro)
    {
      this.StationName = sStationName;
      this.UnitSlotNo = nUnitSlotNo;
      this.RelayType = bRelayType;
      this.AddressNo = nAddressNo;
      this.SigType = eEnumSigType;
      this.BlockMacro = sBlockMacro;
    }

    public SearchIoRelayKey(SearchIoRelayKey o)
    {
      this.StationName = o.StationName;
      this.UnitSlotNo = o.UnitSlotNo;
      this.RelayType = o.RelayType;
      this.AddressNo = o.AddressNo;
      this.SigType = o.SigType;
      this.BlockMacro = o.BlockMacro;
    }

    public short UnitSlotNo
    {
      get { return m_nUnitSlotNo; }
      set { m_nUnitSlotNo = value; }
    }

    public bool RelayType
    {
      get { return m_bRelayType; }
      set { m_bRelayType = value; }
    }

    public uint AddressNo
    {
      get { return m_nAddressNo; }
      set { m_nAddressNo = value; }
    }

    public EnumSigType SigType
    {
      get { return m_eSigType; }
      set { m_eSigType = value; }
    }

    public string BlockMacro
    {
      get { return m_sBlockMacro; }
      set { m_sBlockMacro = value; }
    }

    public override string SearchText
    {
      get
      {
        StringCollection oKeywords = new StringCollection();

        oKeywords.Add(Const.KeyName);
        oKeywords.Add(this.StationName);
        oKeywords.Add(this.UnitSlotNo.ToString());
        oKeywords.Add(this.RelayType.ToString());
        oKeywords.Add(this.AddressNo.ToString());
        oKeywords.Add(this.SigType.ToString());
        // BlockMacro must be non-null here because ToString is called on it.
        oKeywords.Add(this.BlockMacro.ToString());

        return LibString.MakeCsvText(oKeywords);
      }
    }
  }
}
