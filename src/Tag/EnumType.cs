namespace Welbetor.FAM3.Tag
{
    /// <summary>
    /// タグ情報タイプ定義。
    /// </summary>
    public enum EnumType
    {
        /// <summary>ＣＰＵデバイス。</summary>
        Fam3CpuDevice = 0,

        /// <summary>ＩＯリレーアドレス。</summary>
        Fam3IoRelay = 1,

        /// <summary>ＩＯレジスタアドレス。</summary>
        Fam3IoRegister = 2,
    }
}
