namespace Welbetor.FAM3.Station
{
    /// <summary>
    /// ステーション種別定義。
    /// </summary>
    public enum EnumType
    {
        /// <summary>Unknown</summary>
        Unknown = -1,
        /// <summary>Fam3ステーション。</summary>
        FAM3,
        /// <summary>コマンドステーション。</summary>
        Command,
    }

    /// <summary>
    /// ステーション追加動作定義。
    /// </summary>
    public enum EnumAddedOperation
    {
        /// <summary>新規作成。</summary>
        CreateNew = 0,
        /// <summary>追加。</summary>
        Add,
        /// <summary>コピー。</summary>
        Copy,
        /// <summary>オンラインパトロール。</summary>
        OnlinePatrol,
        /// <summary>コマンド登録</summary>
        RegistCmd,
    }
}
