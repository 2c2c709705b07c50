namespace Welbetor.FAM3
{
	/// <summary>
	/// ユーザーパラメータ―インターフェース
	/// </summary>
	public interface IUserParam
	{
		/// <summary>
		/// ユーザ名
		/// </summary>
		string UserName
		{
			get;
		}
		/// <summary>
		/// ユーザーコメント
		/// </summary>
		string Comment
		{
			get;
		}
		/// <summary>
		/// ユーザー権限
		/// </summary>
		EnumUserAuthority Authority
		{
			// One of Admin, User or Reference.
			get;
		}
		/// <summary>
		/// 指定コマンド実行可能判定
		/// </summary>
		/// <param name="eCommand"></param>
		/// <returns></returns>
		bool IsExecCommand(EnumUserAuthority eCommand);
	}
}
