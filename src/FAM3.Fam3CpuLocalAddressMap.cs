/*
 * Holds sizes for the local part of a CPU memory map for one block: the block's type and name plus
 * uint sizes for the I, D, F, B, T and C devices, all 0 until set. Fam3CpuAddressMap.GetLocalMap
 * picks an instance by BlockType and a case-insensitive BlockName.
 */
namespace Welbetor.FAM3
{
  using Welbetor.FAM3.Tag.Fam3;

  //*********************************************************************
  /// <summary>CPUのメモリーマップのローカル部の情報を保持するためのクラス</summary>
  //*********************************************************************

  public class Fam3CpuLocalAddressMap
  {
    /// <summary>
    /// A fresh map is found only by a lookup for Unknown with an empty name.
    /// </summary>
    private EnumBlockType m_eBlockType = EnumBlockType.Unknown;

    private string m_sBlockName = "";

    private uint m_iI;

    private uint m_iD;

    private uint m_iF;

    private uint m_iB;

    private uint m_iT;

    private uint m_iC;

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

    public uint I
    {
      get { return m_iI; }
      set { m_iI = value; }
    }

    public uint D
    {
      get { return m_iD; }
      set { m_iD = value; }
    }

    public uint F
    {
      get { return m_iF; }
      set { m_iF = value; }
    }

    public uint B
    {
      get { return m_iB; }
      set { m_iB = value; }
    }

    public uint T
    {
      get { return m_iT; }
      set { m_iT = value; }
    }

    public uint C
    {
      get { return m_iC; }
      set { m_iC = value; }
    }
  }
}
