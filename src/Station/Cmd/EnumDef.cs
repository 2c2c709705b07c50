namespace Welbetor.FAM3.Station.Cmd
{
    /// <summary>
    /// 図形アイテム種別定義。
    /// </summary>
    public enum EnumItemType
    {
        /// <summary>図形アイテム：PC。</summary>
        PC = -1,

        /// <summary>図形アイテム：ネットワークラベル。</summary>
        NetworkLabel = -2,

        /// <summary>図形アイテム：ネットワーク接続線。</summary>
        NetworkLine = -3,

        /// <summary>図形アイテム：ステーションガイド。</summary>
        StationGuide = -4,

        /// <summary>図形アイテム：ステーション。</summary>
        Station = 0,

        /// <summary>図形アイテム：イメージ。</summary>
        Image = 1,

        /// <summary>図形アイテム：テキスト。</summary>
        Text = 2,

        /// <summary>図形アイテム：線。</summary>
        Line = 3,

        /// <summary>図形アイテム：四角形。</summary>
        Rectangle = 4,

        /// <summary>図形アイテム：楕円。</summary>
        Ellipse = 5,

        /// <summary>図形アイテム：多角形。</summary>
        Polygon = 6,

        /// <summary>図形アイテム：吹出し。</summary>
        Balloon = 7,
    }

    /// <summary>
    /// コマンド登録処理実行種別定義。
    /// </summary>
    public enum EnumCommandType
    {
        /// <summary>アプリケーション。</summary>
        App = 0,

        /// <summary>ツール。</summary>
        Tool = 1,
    }
}
