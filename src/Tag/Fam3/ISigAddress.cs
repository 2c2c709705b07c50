namespace Welbetor.FAM3.Tag.Fam3
{
    /// <summary>
    /// シグナルアドレス種別定義。
    /// </summary>
    public enum EnumSigType
    {
        /// <summary>不明。</summary>
        Unknown = -1,

        /// <summary>共通。</summary>
        Common,

        /// <summary>ブロック。</summary>
        Block,

        /// <summary>マクロ。</summary>
        Macro,
    }

    /// <summary>
    /// ブロックタイプ定義。
    /// </summary>
    public enum EnumBlockType
    {
        /// <summary>不明。</summary>
        Unknown = -1,

        /// <summary>ブロック。</summary>
        Block = 1,

        /// <summary>マクロ。</summary>
        Macro = 2,
    }
}
