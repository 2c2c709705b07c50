using System;
using System.Collections.Generic;

namespace Welbetor.FAM3.Tag.Fam3
{
	/// <summary>
	/// デバイスタイプ定義。
	/// </summary>
	public enum EnumCpuDeviceType
	{
		/// <summary>不明。</summary>
		Unknown = -1,
		/// <summary>Ｘリレー。</summary>
		X = 0,
		/// <summary>Ｙリレー。</summary>
		Y,
		/// <summary>Ｉリレー。</summary>
		I,
		/// <summary>Ｅリレー。</summary>
		E,
		/// <summary>Ｘ２リレー。</summary>
		ExE,
		/// <summary>Ｌリレー。</summary>
		L,
		/// <summary>Ｍリレー。</summary>
		M,
		/// <summary>タイマー。</summary>
		T,
		/// <summary>カウンタ。</summary>
		C,
		/// <summary>データレジスタ。</summary>
		D,
		/// <summary>不揮発性レジスタ。</summary>
		F,
		/// <summary>Ｂレジスタ。</summary>
		B,
		/// <summary>Ｒレジスタ。</summary>
		R,
		/// <summary>Ｒ２レジスタ。</summary>
		ExR,
		/// <summary>Ｗレジスタ。</summary>
		W,
		/// <summary>Ｚレジスタ。</summary>
		Z,
		/// <summary>Ｖレジスタ。</summary>
		V,
		/// <summary>ローカルＩ。</summary>
		LocalI,
		/// <summary>ローカルＤ。</summary>
		LocalD,
		/// <summary>ローカルＦ。</summary>
		LocalF,
		/// <summary>ローカルＢ。</summary>
		LocalB,
		/// <summary>ローカルＴ。</summary>
		LocalT,
		/// <summary>ローカルＣ。</summary>
		LocalC,
		/// <summary>Ｈレジスタ。</summary>
		H,
		/// <summary>Ａレジスタ。</summary>
		A,
		/// <summary>Ｕレジスタ。</summary>
		U,

		/// <summary>
		/// Num counts the members above it and is not a device type; it must stay the last member.
		/// </summary>
		Num,
	}

	/// <summary>
	/// グローバルＣＰＵアドレスマップ要素情報仕様規定(FAM3.dllのＦ３ＣＰＵアドレスマップの実装をサポートする)。
	/// </summary>
	public interface IAddressMap
	{
		/// <summary>
		/// ビットタイプのとき(false＝レジスタ型)。
		/// </summary>
		bool BitType
		{
			// True for bit (relay) devices; false for word registers.
			get;
		}

		/// <summary>
		/// Minimum Address。
		/// </summary>
		UInt32 MinAddress
		{
			get;
		}

		/// <summary>
		/// Maximum Address。
		/// </summary>
		UInt32 MaxAddress
		{
			get;
		}

		/// <summary>
		/// Number of Address。
		/// </summary>
		UInt32 Count
		{
			// Number of addresses in the range; for a contiguous map this equals MaxAddress -
			// MinAddress + 1 (for example 1 to 2048 gives 2048).
			get;
		}
	}

	/// <summary>
	/// グローバルＣＰＵデバイス専用情報仕様規定(FAM3.dllのＦ３ＣＰＵアドレスの実装をサポートする)。
	/// </summary>
	public interface ICpuAddress
	{
		/// <summary>
		/// Ｘアドレス情報。
		/// </summary>
		List<IAddressMap> X
		{
			// X, Y, L and W are lists because those devices can occupy several separate address
			// ranges; the other devices have a single range.
			get;
		}

		/// <summary>
		/// Ｙアドレス情報。
		/// </summary>
		List<IAddressMap> Y
		{
			get;
		}

		/// <summary>
		/// Ｉアドレス情報。
		/// </summary>
		IAddressMap I
		{
			get;
		}

		/// <summary>
		/// Ｅアドレス情報。
		/// </summary>
		IAddressMap E
		{
			get;
		}

		/// <summary>
		/// ＥＸＥアドレス情報。
		/// </summary>
		IAddressMap ExE
		{
			get;
		}

		/// <summary>
		/// Ｌアドレス情報。
		/// </summary>
		List<IAddressMap> L
		{
			get;
		}

		/// <summary>
		/// Ｍアドレス情報。
		/// </summary>
		IAddressMap M
		{
			get;
		}

		/// <summary>
		/// Ｔアドレス情報。
		/// </summary>
		IAddressMap T
		{
			get;
		}

		/// <summary>
		/// Ｃアドレス情報。
		/// </summary>
		IAddressMap C
		{
			get;
		}

		/// <summary>
		/// Ｄアドレス情報。
		/// </summary>
		IAddressMap D
		{
			get;
		}

		/// <summary>
		/// Ｆアドレス情報。
		/// </summary>
		IAddressMap F
		{
			get;
		}

		/// <summary>
		/// Ｂアドレス情報。
		/// </summary>
		IAddressMap B
		{
			get;
		}

		/// <summary>
		/// Ｒアドレス情報。
		/// </summary>
		IAddressMap R
		{
			get;
		}

		/// <summary>
		/// ＥＸＲアドレス情報。
		/// </summary>
		IAddressMap ExR
		{
			get;
		}

		/// <summary>
		/// Ｗアドレス情報。
		/// </summary>
		List<IAddressMap> W
		{
			get;
		}

		/// <summary>
		/// Ｚアドレス情報。
		/// </summary>
		IAddressMap Z
		{
			get;
		}

		/// <summary>
		/// Ｖアドレス情報。
		/// </summary>
		IAddressMap V
		{
			get;
		}

		/// <summary>
		/// Ｈアドレス情報。
		/// </summary>
		IAddressMap H
		{
			get;
		}

		/// <summary>
		/// Ａアドレス情報。
		/// </summary>
		IAddressMap A
		{
			get;
		}

		/// <summary>
		/// Ｕアドレス情報。
		/// </summary>
		IAddressMap U
		{
			get;
		}

		/// <summary>
		/// ローカルブロックアイテム。
		/// </summary>
		string[] LocalBlocks
		{
			// Block names that GetLocalBlock accepts; LocalMacros gives the names that
			// GetLocalMacro accepts.
			get;
		}

		/// <summary>
		/// ローカルマクロアイテム。
		/// </summary>
		string[] LocalMacros
		{
			get;
		}

		/// <summary>
		/// Ｘアドレス情報を持つか。
		/// </summary>
		bool HasX
		{
			// Each HasXxx flag tells whether the matching map property carries data; check it
			// before reading that property.
			get;
		}

		/// <summary>
		/// Ｙアドレス情報を持つか。
		/// </summary>
		bool HasY
		{
			get;
		}

		/// <summary>
		/// Ｉアドレス情報を持つか。
		/// </summary>
		bool HasI
		{
			get;
		}

		/// <summary>
		/// Ｅアドレス情報を持つか。
		/// </summary>
		bool HasE
		{
			get;
		}

		/// <summary>
		/// ＥＸＥアドレス情報を持つか。
		/// </summary>
		bool HasExE
		{
			get;
		}

		/// <summary>
		/// Ｌアドレス情報を持つか。
		/// </summary>
		bool HasL
		{
			get;
		}

		/// <summary>
		/// Ｍアドレス情報を持つか。
		/// </summary>
		bool HasM
		{
			get;
		}

		/// <summary>
		/// Ｔアドレス情報を持つか。
		/// </summary>
		bool HasT
		{
			get;
		}

		/// <summary>
		/// Ｃアドレス情報を持つか。
		/// </summary>
		bool HasC
		{
			get;
		}

		/// <summary>
		/// Ｄアドレス情報を持つか。
		/// </summary>
		bool HasD
		{
			get;
		}

		/// <summary>
		/// Ｆアドレス情報を持つか。
		/// </summary>
		bool HasF
		{
			get;
		}

		/// <summary>
		/// Ｂアドレス情報を持つか。
		/// </summary>
		bool HasB
		{
			get;
		}

		/// <summary>
		/// Ｒアドレス情報を持つか。
		/// </summary>
		bool HasR
		{
			get;
		}

		/// <summary>
		/// ＥＸＲアドレス情報を持つか。
		/// </summary>
		bool HasExR
		{
			get;
		}

		/// <summary>
		/// Ｗアドレス情報を持つか。
		/// </summary>
		bool HasW
		{
			get;
		}

		/// <summary>
		/// Ｚアドレス情報を持つか。
		/// </summary>
		bool HasZ
		{
			get;
		}

		/// <summary>
		/// Ｖアドレス情報を持つか。
		/// </summary>
		bool HasV
		{
			get;
		}

		/// <summary>
		/// Ｈアドレス情報を持つか。
		/// </summary>
		bool HasH
		{
			get;
		}

		/// <summary>
		/// Ａアドレス情報を持つか。
		/// </summary>
		bool HasA
		{
			get;
		}

		/// <summary>
		/// Ｕアドレス情報を持つか。
		/// </summary>
		bool HasU
		{
			get;
		}

		/// <summary>
		/// グローバルＣＰＵデバイスシグナル単一取得。
		/// </summary>
		/// <param name="eSigType">対象シグナル種別。</param>
		/// <param name="sBlockMacroName">種別Ｂｌｏｃｋ・Ｍａｃｒｏのとき、名称を指定する。</param>
		/// <param name="eDeviceType">デバイスタイプ。</param>
		/// <param name="iAddress">取得デバイスのアドレス。</param>
		/// <returns>ＣＰＵデバイスシグナルアイテムを返します。</returns>
		ICpuDeviceSigItem GetGlobalDevice(EnumSigType eSigType,
										  string sBlockMacroName,
										  EnumCpuDeviceType eDeviceType,
										  UInt32 iAddress);

		/// <summary>
		/// グローバルＣＰＵデバイスシグナル単一取得(同一アドレスでＢｌｏｃｋ、Ｍａｃｒｏが存在する場合はリスト返却)。
		/// </summary>
		/// <param name="eDeviceType">デバイスタイプ。</param>
		/// <param name="iAddress">取得デバイスのアドレス。</param>
		/// <returns>ＣＰＵデバイスシグナルアイテムを返します。</returns>
		CpuDeviceList GetGlobalDeviceList(EnumCpuDeviceType eDeviceType,
										  UInt32 iAddress);

		/// <summary>
		/// グローバルＣＰＵデバイスシグナル複数取得。
		/// </summary>
		/// <param name="eSigType">対象シグナル種別。</param>
		/// <param name="sBlockMacroName">種別Ｂｌｏｃｋ・Ｍａｃｒｏのとき、名称を指定する。</param>
		/// <param name="eDeviceType">デバイスタイプ。</param>
		/// <param name="iStartAddress">取得デバイスの開始アドレス。</param>
		/// <param name="iCount">取得デバイスの数。</param>
		/// <returns>ＣＰＵデバイスシグナルアイテムを返します。</returns>
		Dictionary<UInt32, ICpuDeviceSigItem> GetGlobalDevices(EnumSigType eSigType,
															   string sBlockMacroName,
											                   EnumCpuDeviceType eDeviceType,
											                   UInt32 iStartAddress,
											                   UInt32 iCount);

		/// <summary>
		/// グローバルＣＰＵデバイスシグナル複数取得(同一アドレスでＢｌｏｃｋ、Ｍａｃｒｏが存在する場合はリスト返却)。
		/// </summary>
		/// <param name="eDeviceType">デバイスタイプ。</param>
		/// <param name="iStartAddress">取得デバイスの開始アドレス。</param>
		/// <param name="iCount">取得デバイスの数。</param>
		/// <returns>ＣＰＵデバイスシグナルアイテムを返します。</returns>
		Dictionary<UInt32, CpuDeviceList> GetGlobalDeviceLists(EnumCpuDeviceType eDeviceType,
											                   UInt32 iStartAddress,
											                   UInt32 iCount);

		/// <summary>
		/// ローカルＣＰＵデバイス情報(ブロック)。
		/// </summary>
		/// <param name="sBlockName">ローカルブロック名。</param>
		/// <returns>ローカルＣＰＵアドレスを返します。</returns>
		ICpuLocalAddress GetLocalBlock(string sBlockName);

		/// <summary>
		/// ローカルＣＰＵデバイス情報(マクロ)。
		/// </summary>
		/// <param name="sMacroName">ローカルマクロ名。</param>
		/// <returns>ローカルＣＰＵアドレスを返します。</returns>
		ICpuLocalAddress GetLocalMacro(string sMacroName);
	}
}
