namespace Welbetor.FAM3.Station.Fam3
{
    /// <summary>
    /// モジュール情報仕様規定(各モジュール情報の基底、ホストのステーションクラスが実装する)。
    /// </summary>
    public interface IModuleInfo
    {
    }
}
