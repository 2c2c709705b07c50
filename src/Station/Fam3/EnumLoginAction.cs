namespace Welbetor.FAM3.Station.Fam3
{
    /// <summary>
    /// ログイン動作定義。
    /// </summary>
    public enum EnumLoginAction
    {
        /// <summary>動作なし（パスワードなし・既ログイン・ユーザーが中断宣言）。</summary>
        NotExecute = 0,

        /// <summary>ログイン処理実行。</summary>
        Execute,

        /// <summary>接続中止。</summary>
        CancelConnect,
    }
}
