namespace Welbetor.FAM3
{
	/// <summary>
	/// 画面選択言語名取得イングターフェース
	/// </summary>
	public interface ILanguageParam
	{
		/// <summary>
		/// ツール配下言語種類取得
		/// </summary>
		string Tool
		{
			// The language chosen for the tool's own screens.
			get;
		}
		/// <summary>
		/// ユーザーデータ配下言語種類取得
		/// </summary>
		string UserData
		{
			// The language used for user data.
			get;
		}
	}
}
