using System;
using System.Collections.Generic;

namespace Welbetor.FAM3.Tag.Fam3
{
	/// <summary>
	/// ＩＯアドレス専用情報仕様規定(FAM3.dllのＦ３ＩＯアドレスの実装をサポートする)。
	/// </summary>
	public interface IIoAddress
	{
		/// <summary>
		/// Ｘアドレス情報。
		/// </summary>
		IAddressMap XRelay
		{
			get;
		}

		/// <summary>
		/// Ｙアドレス情報。
		/// </summary>
		IAddressMap YRelay
		{
			get;
		}

		/// <summary>
		/// レジスタアドレス情報。
		/// </summary>
		IAddressMap Register
		{
			get;
		}

		/// <summary>
		/// レジスタグループ情報。
		/// </summary>
		string[] RegisterGroups
		{
			// Group names that GetRegisterGroup accepts.
			get;
		}

		/// <summary>
		/// レジスタアドレスリスト。
		/// </summary>
		List<UInt32> RegisterAddresses
		{
			// Register addresses may not be contiguous, so this list can hold fewer entries than
			// the Register range spans.
			get;
		}

		/// <summary>
		/// ＩＯリレー単一取得。
		/// </summary>
		/// <param name="iAddress">アドレス。</param>
		/// <returns>ＩＯリレーアイテムを返します。</returns>
		IIoRelayItem GetXRelayItem(UInt32 iAddress);

		/// <summary>
		/// ＩＯリレー複数取得。
		/// </summary>
		/// <param name="iStartAddress">取得デバイスの開始アドレス。</param>
		/// <param name="iCount">取得デバイスの数。</param>
		/// <returns>ＩＯリレーアイテムを返します。</returns>
		Dictionary<uint, IIoRelayItem> GetXRelayItems(UInt32 iStartAddress,
														  UInt32 iCount);

		/// <summary>
		/// ＩＯリレー単一取得。
		/// </summary>
		/// <param name="iAddress">アドレス。</param>
		/// <returns>ＩＯリレーアイテムを返します。</returns>
		IIoRelayItem GetYRelayItem(UInt32 iAddress);

		/// <summary>
		/// ＩＯリレー複数取得。
		/// </summary>
		/// <param name="iStartAddress">取得デバイスの開始アドレス。</param>
		/// <param name="iCount">取得デバイスの数。</param>
		/// <returns>ＩＯリレーアイテムを返します。</returns>
		Dictionary<uint, IIoRelayItem> GetYRelayItems(UInt32 iStartAddress,
														  UInt32 iCount);

		/// <summary>
		/// ＩＯレジスタグループ取得。
		/// </summary>
		/// <param name="sGroupName">グループ名称。</param>
		/// <returns>ＩＯレジスタグループを返します。</returns>
		Dictionary<UInt32, IIoRegisterItem> GetRegisterGroup(string sGroupName);

		/// <summary>
		/// ＩＯレジスタ単一取得。
		/// </summary>
		/// <param name="iAddress">アドレス。</param>
		/// <returns>ＩＯレジスタアイテムを返します。</returns>
		IIoRegisterItem GetRegisterItem(UInt32 iAddress);

		/// <summary>
		/// ＩＯレジスタ複数取得。
		/// </summary>
		/// <param name="iStartAddress">取得デバイスの開始アドレス。</param>
		/// <param name="iCount">取得デバイスの数。</param>
		/// <returns>ＩＯレジスタアイテムを返します。</returns>
		Dictionary<UInt32, IIoRegisterItem> GetRegisterItems(UInt32 iStartAddress,
																 UInt32 iCount);
	}
}
