using System;
using System.Collections.Generic;

namespace Welbetor.FAM3.Tag.Fam3
{
	/// <summary>
	/// ローカルＣＰＵ専用情報仕様規定(FAM3.dllのＦ３ＣＰＵアドレスの実装をサポートする)。
	/// </summary>
	public interface ICpuLocalAddress
	{
		/// <summary>
		/// Ｉアドレス情報。
		/// </summary>
		IAddressMap I
		{
			// Only I, D, F, B, T and C devices have local ranges; the other device types live in
			// the global map alone.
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
		/// Ｉアドレス情報を持つか。
		/// </summary>
		bool HasI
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
		/// ローカルＣＰＵデバイスシグナル取得。
		/// </summary>
		/// <param name="eDeviceType">デバイスタイプ。</param>
		/// <param name="iAddress">取得デバイスのアドレス。</param>
		/// <returns>ＣＰＵデバイスシグナルアイテムを返します。</returns>
		ICpuDeviceSigItem GetItem(EnumCpuDeviceType eDeviceType,
								  UInt32 iAddress);

		/// <summary>
		/// ローカルＣＰＵデバイスシグナル複数取得。
		/// </summary>
		/// <param name="eDeviceType">デバイスタイプ。</param>
		/// <param name="iStartAddress">取得デバイスの開始アドレス。</param>
		/// <param name="iCount">取得デバイスの数。</param>
		/// <returns>ＣＰＵデバイスシグナルアイテムを返します。</returns>
		Dictionary<UInt32, ICpuDeviceSigItem> GetItems(EnumCpuDeviceType eDeviceType,
											           UInt32 iStartAddress,
											           UInt32 iCount);
	}
}
