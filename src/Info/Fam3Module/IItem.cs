namespace Welbetor.FAM3.Info.Fam3Module
{
    /// <summary>
    /// 品目情報仕様規定(FAM3.dllのＦ３品目インフォの実装をサポートする)。
    /// </summary>
    public interface IItem
    {
        /// <summary>
        /// 非表示品目のとき。
        /// </summary>
        bool Hidden
        {
            // Hidden items are still part of the catalog; this flag only says they should not be
            // offered for selection, so lookups by model must still find them.
            get;
        }

        /// <summary>
        /// 型式(フォーマット："MMMM-SSSS" MMMM：メイン品名, SSSS：サブ品名)。
        /// </summary>
        string Model
        {
            // Model is the full "MMMM-SSSS" string; MainModel and SubModel are its two halves, so
            // the three must stay consistent with each other.
            get;
        }

        /// <summary>
        /// 占有スロット数。
        /// </summary>
        short SlotNum
        {
            // Number of slots the item occupies; an item with a value above one covers that many
            // slot positions in a unit.
            get;
        }

        /// <summary>
        /// イメージファイル。
        /// </summary>
        string ImageFile
        {
            get;
        }

        /// <summary>
        /// 説明。
        /// </summary>
        string Description
        {
            get;
        }

        /// <summary>
        /// ツールチップ。
        /// </summary>
        string ToolTip
        {
            get;
        }

        /// <summary>
        /// 幅。
        /// </summary>
        float Width
        {
            get;
        }

        /// <summary>
        /// 高さ。
        /// </summary>
        float Height
        {
            get;
        }

        /// <summary>
        /// 奥行き。
        /// </summary>
        float Depth
        {
            get;
        }

        /// <summary>
        /// 重量。
        /// </summary>
        float Weight
        {
            get;
        }

        /// <summary>
        /// メイン品名。
        /// </summary>
        string MainModel
        {
            // Main part of Model before the hyphen; EqualsMainModel compares against this value
            // only, ignoring the sub model.
            get;
        }

        /// <summary>
        /// サブ品名。
        /// </summary>
        string SubModel
        {
            get;
        }

        /// <summary>
        /// 旧品目のとき。
        /// </summary>
        bool Old
        {
            // Marks an item as an older catalog entry; Hidden is a separate flag and is not
            // implied by it.
            get;
        }

        /// <summary>
        /// 型式が等しいか。
        /// </summary>
        /// <param name="sModel">比較する型式。</param>
        /// <returns>true:等しい false:異なる</returns>
        bool Equals(string sModel);

        /// <summary>
        /// メイン品名が等しいか。
        /// </summary>
        /// <param name="sMainModel">比較するメイン品名。</param>
        /// <returns>true:等しい false:異なる</returns>
        bool EqualsMainModel(string sMainModel);

        /// <summary>
        /// 品目グラフィック情報。
        /// </summary>
        /// <returns>グラフィック情報。</returns>
        System.Drawing.Bitmap GetBitmap();
    }
}
