namespace Welbetor.FAM3
{
  /// <summary>
  /// コマンド定数
  /// </summary>
  public class CmdConst
  {
    /// <summary>
    /// コマンド定数
    /// </summary>
    public class CommandNo
    {
      public const short Min      = 0;   // 最小
      public const short Max      = 512; // 最大
      /// <summary>
      /// Num is Max - Min + 1 because both ends of the range are valid.
      /// </summary>
      public const short Num      = 513; // 個数
      
      /// <summary>
      /// Unknown lies below Min, so IsValid rejects it.
      /// </summary>
      public const short Unknown  = -1;  // 不明
    
      /// <summary>
      /// 有効判定
      /// </summary>
      /// <param name="nValue">値</param>
      /// <returns>有効=true／無効=false</returns>
      public static bool IsValid(short nValue)
      {
        return Library.LibNumber<short>.IsWithin(nValue,CommandNo.Min,CommandNo.Max);
      }
    }
  }
}
