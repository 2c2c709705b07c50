namespace Welbetor.FAM3.Tag
{
    /// <summary>
    /// タグインフォクラス仕様規定(FAM3.dllのＴａｇインフォの実装をサポートする)。
    /// </summary>
    public interface IItem
    {
        /// <summary>
        /// タグ文字列。
        /// </summary>
        string[] ReferTag
        {
            get;
        }

        /// <summary>
        /// 型式指定情報。
        /// </summary>
        object Parameter
        {
            get;
        }
    }
}
