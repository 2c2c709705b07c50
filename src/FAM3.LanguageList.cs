/*
 * Maps string keys to values with non-throwing helpers: AddEx adds only a non-null key not already
 * present and reports success, and GetItem returns the given default for a null or absent key.
 */
namespace Welbetor.FAM3
{
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Welbetor.FAM3;

  public class LanguageList<T> : Dictionary<string, T>
  {
    public LanguageList() {}

    /// <summary>
    /// Copies each pair of o; a null o throws.
    /// </summary>
    public LanguageList(LanguageList<T> o)
    {
      foreach (KeyValuePair<string, T> oPair in o)
      {
        this.Add(oPair.Key, oPair.Value);
      }
    }

    public bool AddEx(string sKey, T oItem)
    {
      if (sKey == null)
      {
        return false;
      }

      try
      {
        if (this.ContainsKey(sKey))
        {
          return false;
        }

        this[sKey] = oItem;

        return true;
      }
      catch
      {
        return false;
      }
    }

    public T GetItem(string sKey, T oDefault)
    {
      if (sKey == null)
      {
        return oDefault;
      }

      try
      {
        if (this.ContainsKey(sKey))
        {
          return this[sKey];
        }

      }
      catch
      {
      }
      return oDefault;
    }
  }
}
