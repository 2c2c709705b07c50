namespace Welbetor.FAM3
{
	/// <summary>
	/// eMDC Folder Information Interface
	/// </summary>
	public interface IFolderInfo
	{
		/// <summary>
		/// プログラムインストールフォルダ
		/// </summary>
		string Program
		{
			get;
		}
		/// <summary>
		/// プログラム配下のカルチャフォルダ
		/// [Program]\[Culture]
		/// </summary>
		string ProgramCulture
		{
			// Program folder plus the current culture name.
			get;
		}
		/// <summary>
		/// アプリデータフォルダ[外部(プログラム)指定されたフォルダ]
		/// </summary>
		string AppData
		{
			get;
		}
		/// <summary>
		/// アプリーション設定(ソリューション)ファイルフォルダ
		/// [AppData]\Solution
		/// </summary>
		string Solution
		{
			// Each of these sits below AppData, so a change of AppData moves them too.
			get;
		}
		/// <summary>
		/// シスデータフォルダ
		/// [AppData]\Sys
		/// </summary>
		string Sys
		{
			get;
		}
		/// <summary>
		///  環境設定フォルダ
		/// [AppData]\Env
		/// </summary>
		string Env
		{
			get;
		}
		/// <summary>
		/// ログフォルダ
		/// </summary>
		string Log
		{
			get;
		}
		/// <summary>
		/// テンポラリーフォルダ
		/// </summary>
		string Temp
		{
			get;
		}
		/// <summary>
		/// テンポラリーファイル名
		/// [Temp]\Temp.xml
		/// </summary>
		string TempFile
		{
			// A fixed file name inside the Temp folder.
			get;
		}
	}
}
