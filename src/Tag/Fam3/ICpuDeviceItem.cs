namespace Welbetor.FAM3.Tag.Fam3
{
	/// <summary>
	/// ＣＰＵデバイスシグナル部分仕様規定。
	/// </summary>
	public interface ICpuDeviceSigItem : IItem
	{
		/// <summary>
		/// シグナル名。
		/// </summary>
		string SigName
		{
			get;
		}

		/// <summary>
		/// コメント。
		/// </summary>
		string Comment
		{
			get;
		}

		/// <summary>
		/// 拡張コメント。
		/// </summary>
		string ExComment
		{
			get;
		}
	}

	/// <summary>
	/// グローバルＣＰＵアドレスマップ応用タグインフォクラス仕様規定(FAM3.dllのＦ３ＣＰＵデバイスの実装をサポートする)。
	/// </summary>
	public interface ICpuDeviceItem : ICpuDeviceSigItem, IItem
	{
		/// <summary>
		/// シグナル種別。
		/// </summary>
		EnumSigType SigType
		{
			get;
		}

		/// <summary>
		/// シグナル種別をブロックかマクロと識別したときのＢｌｏｃｋ名、Ｍａｃｒｏ名。
		/// </summary>
		string BlockMacroName
		{
			get;
		}
	}
}
