using System;

namespace Welbetor.FAM3.Tag.Fam3
{
	/// <summary>
	/// データタイプ定義。
	/// </summary>
	public enum EnumDataType
	{
		/// <summary>
		/// NotSetting (-1) means no data type has been assigned; Num counts the members above it
		/// and must stay the last member.
		/// </summary>
		NotSetting = -1,

		WordDEC = 0,
		WordHEX,
		LWordDEC,
		LWordHEX,
		Float,
		Char,
		Bin,

		Num,
	}

	/// <summary>
	/// データ長定義。
	/// </summary>
	public enum EnumDataLength
	{
		/// <summary>１ビット。</summary>
		Bit = 1,
		/// <summary>８ビット。</summary>
		Byte = 8,
		/// <summary>１６ビット。</summary>
		Word = 16,
		/// <summary>３２ビット。</summary>
		LWord = 32,
	}

	/// <summary>
	/// I/Oレジスタアイテム応用タグインフォクラス仕様規定(FAM3.dllのＦ３I/Oレジスタの実装をサポートする)。
	/// </summary>
	public interface IIoRegisterItem : IItem
	{
		/// <summary>
		/// レジスタコメント。
		/// </summary>
		string Comment
		{
			get;
		}

		/// <summary>
		/// データタイプ。
		/// </summary>
		EnumDataType DataType
		{
			get;
		}

		/// <summary>
		/// 書き込み時アクセス制限機能。
		/// </summary>
		bool WriteAccess
		{
			get;
		}

		/// <summary>
		/// データ長。
		/// </summary>
		EnumDataLength DataLength
		{
			get;
		}

		/// <summary>
		/// バイトスワップするとき(false＝スワップしない)。
		/// </summary>
		bool ByteSwap
		{
			// This setting decides whether the two bytes of a word are exchanged when it is read
			// or written.
			get;
		}
	}
}
