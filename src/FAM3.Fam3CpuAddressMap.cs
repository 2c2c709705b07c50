/*
 * Groups one global memory map with a list of per-block local maps, and GetLocalMap finds the
 * local map for a given block.
 */
namespace Welbetor.FAM3
{
  using System.Collections.Generic;

  using Welbetor.FAM3.Tag.Fam3;

  //*********************************************************************
  /// <summary>CPUのメモリーマップの情報を保持するためのクラス</summary>
  //*********************************************************************

  public class Fam3CpuAddressMap
  {
    private Fam3CpuGlobalAddressMap m_oGlobal = new Fam3CpuGlobalAddressMap();

    private List<Fam3CpuLocalAddressMap> m_oLocals = new List<Fam3CpuLocalAddressMap>();

    public Fam3CpuGlobalAddressMap Global
    {
      get { return m_oGlobal; }
      set { m_oGlobal = value; }
    }

    public List<Fam3CpuLocalAddressMap> Locals
    {
      get { return m_oLocals; }
      set { m_oLocals = value; }
    }

    /// <summary>
    /// Returns the first local map whose block type matches and whose block name matches ignoring
    /// case, or null when none does or Locals is null.
    /// </summary>
    public Fam3CpuLocalAddressMap GetLocalMap(EnumBlockType eBlockType, string sBlockName)
    {
      if (Locals == null)
      {
        return null;
      }

      foreach (Fam3CpuLocalAddressMap oLocal in Locals)
      {
        if (oLocal.BlockType == eBlockType && string.Compare(oLocal.BlockName, sBlockName, true) == 0)
        {
          return oLocal;
        }
      }
      return null;
    }
  }
}
