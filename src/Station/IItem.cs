using System;
using Welbetor.FAM3.Tag;

namespace Welbetor.FAM3.Station
{
    /// <summary>
    /// ステーション仕様規定(アイテムクラスキャスト用に供する仕様規定で、プロパティを外部機能から操作禁止するとき、CFG.dllで実装される仕様規定)。
    /// </summary>
    public interface IItem
    {
        /// <summary>
        /// ファイルパス。
        /// </summary>
        string FilePath
        {
            get;
        }

        /// <summary>
        /// ステーション名。
        /// </summary>
        string Name
        {
            get;
        }

        /// <summary>
        /// ステーションタイトル。
        /// </summary>
        string Title
        {
            get;
        }

        /// <summary>
        /// ステーションコメント。
        /// </summary>
        string Comment
        {
            get;
        }

        /// <summary>
        /// ステーション設計者。
        /// </summary>
        string Designer
        {
            get;
        }

        /// <summary>
        /// ステーション詳細名称。
        /// </summary>
        string Detail
        {
            get;
        }

        /// <summary>
        /// バージョン番号。
        /// </summary>
        int Version
        {
            get;
        }

        /// <summary>
        /// 作成時点。
        /// </summary>
        DateTime CreationTime
        {
            get;
        }

        /// <summary>
        /// 更新時点。
        /// </summary>
        DateTime LastWriteTime
        {
            get;
        }

        /// <summary>
        /// 対象ステーションの種別。
        /// </summary>
        EnumType Type
        {
            get;
        }

        /// <summary>
        /// 対象ステーションの種別文字列。
        /// </summary>
        string TypeText
        {
            get;
        }

        /// <summary>
        /// Ｆａｍ３ステーションのとき。
        /// </summary>
        bool IsFam3
        {
            get;
        }

        /// <summary>
        /// コマンドステーションのとき。
        /// </summary>
        bool IsCmd
        {
            get;
        }

        /// <summary>
        /// ステーション削除が可能なとき(現状常にtrue)。
        /// </summary>
        bool CanRemove
        {
            // Documented as always true at present; callers are still expected to check it before
            // calling Remove.
            get;
        }

        /// <summary>
        /// ステーションプロパティが編集可能のとき。
        /// </summary>
        bool CanEditProperty
        {
            get;
        }

        /// <summary>
        /// 設計管理ツールに対応するとき(現時点ではFam3ステーションのみ)。
        /// </summary>
        bool CanEditDesign
        {
            get;
        }

        /// <summary>
        /// プロジェクト適用対象になりうるとき(現時点ではFam3ステーションのみ)。
        /// </summary>
        bool CanSetProject
        {
            get;
        }

        /// <summary>
        /// オンラインに対応するとき(現時点ではFam3ステーションのみ)。
        /// </summary>
        bool CanSetOnline
        {
            get;
        }

        /// <summary>
        /// オンライン状態のとき(現時点ではFam3ステーションのみ)。
        /// </summary>
        bool IsOnline
        {
            get;
        }

        /// <summary>
        /// オンライン設定可能なとき(現時点ではFam3ステーションのみ)。
        /// </summary>
        bool CanOnline
        {
            get;
        }

        /// <summary>
        /// cntlexStation.Connect()メソッドに対応するとき(現時点ではFam3ステーションのみ)。
        /// </summary>
        bool CanConnect
        {
            // The CanXxx flags are meant to be checked before the matching method is called; the
            // methods report their outcome through EnumResult.
            get;
        }

        /// <summary>
        /// cntlexStation.Disconnect()メソッドに対応するとき(現時点ではFam3ステーションのみ)。
        /// </summary>
        bool CanDisconnect
        {
            get;
        }

        /// <summary>
        /// cntlexStation.StartMonitor()メソッドに対応するとき(現時点ではFam3ステーションのみ)。
        /// </summary>
        bool CanStartMonitor
        {
            get;
        }

        /// <summary>
        /// ステーション削除。
        /// </summary>
        /// <returns>処理結果情報。</returns>
        EnumResult Remove();

        /// <summary>
        /// ステーションプロパティ編集。
        /// </summary>
        /// <returns>処理結果情報。</returns>
        EnumResult EditProperty();

        /// <summary>
        /// 設計管理ツール編集。
        /// </summary>
        /// <returns>処理結果情報。</returns>
        EnumResult EditDesign();

        /// <summary>
        /// プロジェクト適用。
        /// </summary>
        /// <returns>処理結果情報。</returns>
        EnumResult SetProject();

        /// <summary>
        /// オンライン設定。
        /// </summary>
        /// <returns>処理結果情報。</returns>
        EnumResult SetOnline();

        /// <summary>
        /// 接続処理。
        /// </summary>
        /// <returns>処理結果情報。</returns>
        EnumResult Connect();

        /// <summary>
        /// 接続解除処理。
        /// </summary>
        /// <returns>処理結果情報。</returns>
        EnumResult Disconnect();

        /// <summary>
        /// オンラインモニタ起動。
        /// </summary>
        /// <returns>処理結果情報。</returns>
        EnumResult StartMonitor();

        /// <summary>
        /// タグアイテム取得。
        /// </summary>
        /// <param name="sTagKey">タグキー。</param>
        /// <returns>タグアイテムを返します。</returns>
        Tag.IItem GetTagItem(string sTagKey);

        /// <summary>
        /// ステーション設計者グラフィック情報（必要に応じて既定アイコンまたはメイン品名を含む場合あり）。
        /// </summary>
        /// <returns>グラフィック情報。</returns>
        System.Drawing.Bitmap GetBitmap();
    }
}
