/*
 * Extends the CPU device key with the block type and block name of a local device and builds its
 * own seven-field search text under the kind name CpuLocalDevice.
 */
namespace Welbetor.FAM3.Tag.Fam3
{
  using System.Collections.Specialized;

  using Welbetor.FAM3.Library;

  /// <summary>
  /// Manages the keys used for incremented searching CPU local devices in the tag manager.
  /// </summary>

  public class SearchCpuLocalDeviceKey : SearchCpuDeviceKey
  {
    private class Const {
      public const string KeyName = "CpuLocalDevice";
      public const int ItemCount = 7;
    }
    
    /// <summary>
    /// A new key defaults to block type Block with an empty name, plus the base defaults such as
    /// CPU 1.
    /// </summary>
    private EnumBlockType m_eBlockType = EnumBlockType.Block;

    private string m_sBlockName = "";

    /// <summary>
    /// Constructs a new SearchCpuLocalDeviceKey instance.
    /// </summary>

    public SearchCpuLocalDeviceKey()
    {
    }

    public SearchCpuLocalDeviceKey(string sStationName, short nCpuNo, EnumCpuDeviceType eDeviceType, uint nAddressNo, EnumBlockType eBlockType, string sBlockName)
    {
      this.StationName = sStationName;
      this.CpuNo = nCpuNo;
      this.DeviceType = eDeviceType;
      this.AddressNo = nAddressNo;

      this.BlockType = eBlockType;
      this.BlockName = sBlockName;
    }

    public SearchCpuLocalDeviceKey(SearchCpuLocalDeviceKey o)
    {
      this.StationName = o.StationName;
      this.CpuNo = o.CpuNo;
      this.DeviceType = o.DeviceType;
      this.AddressNo = o.AddressNo;

      this.BlockType = o.BlockType;
      this.BlockName = o.BlockName;
    }

    #region プロパティ

    public EnumBlockType BlockType
    {
      get { return m_eBlockType; }
      set { m_eBlockType = value; }
    }

    public string BlockName
    {
      get { return m_sBlockName; }
      set { m_sBlockName = value; }
    }

    /// <summary>
    /// Block type and block name sit between the CPU number and the device type, so field positions
    /// differ from the base key's text; ItemCount 7 matches the fields written here.
    /// </summary>
    public override string SearchText
    {
      get
      {
        StringCollection oKeywords = new StringCollection();

        oKeywords.Add(Const.KeyName);
        oKeywords.Add(this.StationName);
        oKeywords.Add(this.CpuNo.ToString());

        oKeywords.Add(this.BlockType.ToString());
        oKeywords.Add(this.BlockName);

        // For example, the device type moves from field 3 in the base text to field 5 here,
        // counting the kind name as field 0.
        oKeywords.Add(this.DeviceType.ToString());
        oKeywords.Add(this.AddressNo.ToString());

        return LibString.MakeCsvText(oKeywords);
      }
    }

    #endregion
  }
}
