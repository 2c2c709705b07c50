/*
 * Holds sizes for the global part of a CPU memory map: one uint per device group for most groups,
 * and a dictionary keyed by a short number for the E, ExE, L, R, ExR and W groups. Every value
 * starts at 0 and every dictionary starts empty, since the nested Const only supplies their
 * initial capacities. The Count properties derive totals by adding values: CountE, CountExE,
 * CountR and CountExR each sum a dictionary, and CountT sums the five timer fields.
 */
namespace Welbetor.FAM3
{
  using System.Collections.Generic;

  using Welbetor.FAM3.Tag.Fam3;

  //*********************************************************************
  /// <summary>CPUのメモリーマップのグローバル部の情報を保持するためのクラス</summary>
  //*********************************************************************

  public class Fam3CpuGlobalAddressMap
  {
    #region 定数

    private uint m_iI;
    /// <summary>
    /// Capacity Const.E.Num (4) is only a starting size; the dictionary holds no entries until
    /// callers add them and accepts any short key.
    /// </summary>
    private Dictionary<short, uint> m_oE = new Dictionary<short, uint> (Const.E.Num);
    private Dictionary<short, uint> m_oExE = new Dictionary<short, uint> (Const.ExE.Num);
    private Dictionary<short, uint> m_oL = new Dictionary<short, uint> (Const.L.Num);
    private uint m_iM;
    private uint m_iT100us;
    private uint m_iT1ms;
    private uint m_iT10ms;
    private uint m_iT100ms;
    private uint m_iT100ms2;
    private uint m_iC;
    private uint m_iD;
    private uint m_iF;
    private uint m_iB;
    private Dictionary<short, uint> m_oR = new Dictionary<short, uint> (Const.R.Num);
    private Dictionary<short, uint> m_oExR = new Dictionary<short, uint> (Const.ExR.Num);
    private Dictionary<short, uint> m_oW = new Dictionary<short, uint> (Const.W.Num);
    private uint m_iZ;
    private uint m_iV;
    private uint m_iH;
    private uint m_iA;
    private uint m_iU;
    public uint I
    {
      get { return m_iI; }
      set { m_iI = value; }
    }

    public Dictionary<short, uint> E
    {
      get { return m_oE; }
      set { m_oE = value; }
    }
    /// <summary>
    /// Adds every value in E, for example {1: 1024, 2: 512} gives 1536; an empty E gives 0 and a
    /// null E throws. uint addition wraps on overflow unless overflow checking is enabled.
    /// </summary>
    public uint CountE
    {
      get
      {
        uint nValue = 0;
        foreach (uint nAddress in m_oE.Values)
        {
          nValue += nAddress;
        }
        return nValue;
      }
    }

    public Dictionary<short, uint> ExE
    {
      get { return m_oExE; }
      set { m_oExE = value; }
    }
    /// <summary>
    /// Sums ExE the same way CountE sums E.
    /// </summary>
    public uint CountExE
    {
      get
      {
        uint nValue = 0;
        foreach (uint nAddress in m_oExE.Values)
        {
          nValue += nAddress;
        }
        return nValue;
      }
    }

    public Dictionary<short, uint> L
    {
      get { return m_oL; }
      set { m_oL = value; }
    }

    public uint M
    {
      get { return m_iM; }
      set { m_iM = value; }
    }

    public uint T100us
    {
      get { return m_iT100us; }
      set { m_iT100us = value; }
    }

    public uint T1ms
    {
      get { return m_iT1ms; }
      set { m_iT1ms = value; }
    }

    public uint T10ms
    {
      get { return m_iT10ms; }
      set { m_iT10ms = value; }
    }

    public uint T100ms
    {
      get { return m_iT100ms; }
      set { m_iT100ms = value; }
    }

    public uint T100ms2
    {
      get { return m_iT100ms2; }
      set { m_iT100ms2 = value; }
    }

    /// <summary>
    /// Sum of the five timer sizes, for example 100 + 200 + 0 + 50 + 0 = 350 across T100us, T1ms,
    /// T10ms, T100ms and T100ms2.
    /// </summary>
    public uint CountT
    {
      get
      {
        return T100us + T1ms + T10ms + T100ms + T100ms2;
      }
    }

    public uint C
    {
      get { return m_iC; }
      set { m_iC = value; }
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

    public Dictionary<short, uint> R
    {
      get { return m_oR; }
      set { m_oR = value; }
    }
    /// <summary>
    /// Sums R as CountE sums E; the L and W dictionaries have no such total.
    /// </summary>
    public uint CountR
    {
      get
      {
        uint nValue = 0;
        foreach (uint nAddress in m_oR.Values)
        {
          nValue += nAddress;
        }
        return nValue;
      }
    }

    public Dictionary<short, uint> ExR
    {
      get { return m_oExR; }
      set { m_oExR = value; }
    }
    public uint CountExR
    {
      get
      {
        uint nValue = 0;
        foreach (uint nAddress in m_oExR.Values)
        {
          nValue += nAddress;
        }
        return nValue;
      }
    }

    public Dictionary<short, uint> W
    {
      get { return m_oW; }
      set { m_oW = value; }
    }
    public uint Z
    {
      get { return m_iZ; }
      set { m_iZ = value; }
    }

    public uint V
    {
      get { return m_iV; }
      set { m_iV = value; }
    }

    public uint H
    {
      get { return m_iH; }
      set { m_iH = value; }
    }

    public uint A
    {
      get { return m_iA; }
      set { m_iA = value; }
    }

    public uint U
    {
      get { return m_iU; }
      set { m_iU = value; }
    }
    #endregion

    /// <summary>
    /// Per-group numbering ranges; in each, Num equals Max - Min + 1, for example E runs 1 to 4 so
    /// Num is 4. Within this class only Num is read, as dictionary capacity, so Min and Max do not
    /// restrict the keys.
    /// </summary>
    private class Const
    {

      public class CpuNo
      {
        public const short Min = 1;
        public const short Max = 4;
        public const short Num = 4;
      }

      public class LinkNo
      {
        public const short Min = 1;
        public const short Max = 8;
        public const short Num = 8;
      }

      public class E
      {
        public const short Min = 1;
        public const short Max = 4;
        public const short Num = 4;
      }

      public class ExE
      {
        public const short Min = 1;
        public const short Max = 4;
        public const short Num = 4;
      }

      public class L
      {
        public const short Min = 1;
        public const short Max = 8;
        public const short Num = 8;
      }

      public class R
      {
        public const short Min = 1;
        public const short Max = 4;
        public const short Num = 4;
      }

      public class ExR
      {
        public const short Min = 1;
        public const short Max = 4;
        public const short Num = 4;
      }

      public class W
      {
        public const short Min = 1;
        public const short Max = 8;
        public const short Num = 8;
      }
    }
  }
}
