using System;

namespace Welbetor.FAM3.Online.ComCtrlEx
{
	/// <summary>
	/// 接続メディア。
	/// </summary>
	public enum EnumMedia
	{
		/// <summary>未設定。</summary>
		NotSetting = -1,
		/// <summary>RS232C。</summary>
		RS232C = 0,     // 0x0000
		/// <summary>モデム。</summary>
		Modem = 1,     // 0x0001
		/// <summary>Ethernet。</summary>
		Ethernet = 2,     // 0x0002
		/// <summary>FLnet。</summary>
		FLnet = 3,     // 0x0003
		/// <summary>USB。</summary>
		USB = 4,     // 0x0004
		/// <summary>Virtual。</summary>
		Virtual = 5      // 0x0005
	}

	/// <summary>
	/// ＲＳ－２３２Ｃ接続方式定義。
	/// </summary>
	public enum EnumRS232CConnect
	{
		/// <summary>自動接続。</summary>
		Auto = 0,
		/// <summary>手動接続。</summary>
		Fix = 1
	}

	/// <summary>
	/// ＲＳ－２３２Ｃ手動接続方式定義。
	/// </summary>
	public enum EnumRS232CFixParam
	{
		/// <summary>偶数／９６００bps。</summary>
		Even9600 = 0,
		/// <summary>奇数／９６００bps。</summary>
		None9600 = 1,

		/// <summary>偶数／１９２００bps。</summary>
		Even19200 = 2,
		/// <summary>奇数／１９２００bps。</summary>
		None19200 = 3,

		/// <summary>偶数／３８４００bps。</summary>
		Even38400 = 4,
		/// <summary>奇数／３８４００bps。</summary>
		None38400 = 5,

		/// <summary>偶数／５７６００bps。</summary>
		Even57600 = 6,
		/// <summary>奇数／５７６００bps。</summary>
		None57600 = 7,

		/// <summary>偶数／１１５２００bps。</summary>
		Even115200 = 8,
		/// <summary>奇数／１１５２００bps。</summary>
		None115200 = 9
	}

	/// <summary>
	/// ＲＳ－２３２Ｃ接続情報仕様規定。
	/// </summary>
	public interface IParamRS232C
	{
		/// <summary>
		/// ＣＯＭポート。
		/// </summary>
		Int16 ComPort
		{
			get;
		}

		/// <summary>
		/// 接続方式。
		/// </summary>
		EnumRS232CConnect Connect
		{
			get;
		}

		/// <summary>
		/// 手動接続方式。
		/// </summary>
		EnumRS232CFixParam FixParam
		{
			get;
		}

		/// <summary>
		/// タイムアウト値。
		/// </summary>
		Int16 Timeout
		{
			get;
		}

		/// <summary>
		/// リトライ回数。
		/// </summary>
		Int16 Retry
		{
			get;
		}

		/// <summary>
		/// ボーレート自動判別。
		/// </summary>
		bool AutoVelocity
		{
			get;
		}

		/// <summary>
		/// 接続対象が等しいか。
		/// </summary>
		/// <param name="o">比較する接続情報。</param>
		/// <returns>true:等しい false:異なる</returns>
		bool EqualsTarget(IParamRS232C o);

		/// <summary>
		/// 接続パラメータが等しいか。
		/// </summary>
		/// <param name="o">比較する接続情報。</param>
		/// <returns>true:等しい false:異なる</returns>
		bool EqualsParam(IParamRS232C o);
	}

	/// <summary>
	/// モデム情報仕様規定。
	/// </summary>
	public interface IParamModem
	{
		/// <summary>
		/// ﾀﾞｲｱﾙｱｯﾌﾟ名。
		/// </summary>
		string DialupName
		{
			get;
		}

		/// <summary>
		/// ﾀｲﾑｱｳﾄ値。
		/// </summary>
		Int16 Timeout
		{
			get;
		}

		/// <summary>
		/// ﾘﾄﾗｲ回数。
		/// </summary>
		Int16 Retry
		{
			get;
		}

		/// <summary>
		/// 接続対象が等しいか。
		/// </summary>
		/// <param name="o">比較する接続情報。</param>
		/// <returns>true:等しい false:異なる</returns>
		bool EqualsTarget(IParamModem o);

		/// <summary>
		/// 接続パラメータが等しいか。
		/// </summary>
		/// <param name="o">比較する接続情報。</param>
		/// <returns>true:等しい false:異なる</returns>
		bool EqualsParam(IParamModem o);
	}

	/// <summary>
	/// Ethernet情報仕様規定。
	/// </summary>
	public interface IParamEthernet
	{
		/// <summary>
		/// ＩＰアドレス。
		/// </summary>
		string IPAddress
		{
			get;
		}

		/// <summary>
		/// ﾀｲﾑｱｳﾄ値。
		/// </summary>
		Int16 Timeout
		{
			get;
		}

		/// <summary>
		/// 接続対象が等しいか。
		/// </summary>
		/// <param name="o">比較する接続情報。</param>
		/// <returns>true:等しい false:異なる</returns>
		bool EqualsTarget(IParamEthernet o);

		/// <summary>
		/// 接続パラメータが等しいか。
		/// </summary>
		/// <param name="o">比較する接続情報。</param>
		/// <returns>true:等しい false:異なる</returns>
		bool EqualsParam(IParamEthernet o);
	}

	/// <summary>
	/// ＦＬｎｅｔ情報仕様規定。
	/// </summary>
	public interface IParamFLnet
	{
		/// <summary>
		/// ｵﾝﾗｲﾝﾉｰﾄﾞ番号。
		/// </summary>
		Int16 NodeNo
		{
			get;
		}

		/// <summary>
		/// 自ﾉｰﾄﾞIPアドレス。
		/// </summary>
		string LocalIPAddress
		{
			get;
		}

		/// <summary>
		/// 自ﾉｰﾄﾞﾉｰﾄﾞ番号。
		/// </summary>
		Int16 LocalNodeNo
		{
			get;
		}

		/// <summary>
		/// ﾃﾞﾌｫﾙﾄ自ﾉｰﾄﾞIPアドレスの使用の有無。
		/// </summary>
		bool IsDefaultNIC
		{
			get;
		}

		/// <summary>
		/// ﾃﾞﾌｫﾙﾄ自ﾉｰﾄﾞﾉｰﾄﾞ番号の使用の有無。
		/// </summary>
		bool IsDefaultNodeNo
		{
			get;
		}

		/// <summary>
		/// 接続対象が等しいか。
		/// </summary>
		/// <param name="o">比較する接続情報。</param>
		/// <returns>true:等しい false:異なる</returns>
		bool EqualsTarget(IParamFLnet o);

		/// <summary>
		/// 接続パラメータが等しいか。
		/// </summary>
		/// <param name="o">比較する接続情報。</param>
		/// <returns>true:等しい false:異なる</returns>
		bool EqualsParam(IParamFLnet o);
	}

	/// <summary>
	/// Seamless定義読込情報仕様規定。
	/// </summary>
	public interface IParamSeamless
	{
		/// <summary>
		/// 定義読込に使用するＦＬネット（ゲートウエイ）スロット番号（ドライバ番号）。
		/// </summary>
		Int16 GatewayFLnetSlotNo
		{
			get;
		}

		/// <summary>
		/// 読込対象となるＦＬネットのノード番号。
		/// </summary>
		Int16 TargetNodeNo
		{
			get;
		}

		/// <summary>
		/// 読込対象となるＦＬネットのＣＰＵ番号。
		/// </summary>
		Int16 TargetCpuNo
		{
			get;
		}

		/// <summary>
		/// 接続対象が等しいか。
		/// </summary>
		/// <param name="o">比較する接続情報。</param>
		/// <returns>true:等しい false:異なる</returns>
		bool EqualsTarget(IParamSeamless o);

		/// <summary>
		/// 接続パラメータが等しいか。
		/// </summary>
		/// <param name="o">比較する接続情報。</param>
		/// <returns>true:等しい false:異なる</returns>
		bool EqualsParam(IParamSeamless o);
	}

	/// <summary>
	/// 仮想モード情報仕様規定。
	/// </summary>
	public interface IParamVirtual
	{
		/// <summary>
		/// Virtual connection settings; the other setting interfaces provide the EqualsTarget and
		/// EqualsParam pair in the same way.
		/// </summary>
		bool Network
		{
			get;
		}

		string Address
		{
			get;
		}

		/// <summary>
		/// ﾀｲﾑｱｳﾄ値。
		/// </summary>
		Int16 Timeout
		{
			get;
		}

		/// <summary>
		/// When IsDefaultSocketPort is true, the default port is used rather than this value.
		/// </summary>
		int SocketPortNo
		{
			get;
		}

		bool IsDefaultSocketPort
		{
			get;
		}

		string Target
		{
			get;
		}

		/// <summary>
		/// 接続対象が等しいか。
		/// </summary>
		/// <param name="o">比較する接続情報。</param>
		/// <returns>true:等しい false:異なる</returns>
		bool EqualsTarget(IParamVirtual o);

		/// <summary>
		/// 接続パラメータが等しいか。
		/// </summary>
		/// <param name="o">比較する接続情報。</param>
		/// <returns>true:等しい false:異なる</returns>
		bool EqualsParam(IParamVirtual o);
	}

	/// <summary>
	/// 表示用接続情報仕様規定。
	/// </summary>
	public interface IParamText
	{
		/// <summary>
		/// メディア。
		/// </summary>
		string Media
		{
			get;
		}
	
		/// <summary>
		/// ＣＰＵ番号。
		/// </summary>
		string CpuNo
		{
			get;
		}

		/// <summary>
		/// 接続条件。
		/// </summary>
		string Condition
		{
			get;
		}
	}

	/// <summary>
	/// 接続情報仕様規定。
	/// </summary>
	public interface IParam
	{
		/// <summary>
		/// オンライン情報毎の設定済みか。
		/// </summary>
		bool IsSetting
		{
			// False means the settings for this online entry have not yet been set, so Media is
			// expected to be NotSetting.
			get;
		}

		/// <summary>
		/// ＣＰＵ番号。
		/// </summary>
		Int16 CpuNo
		{
			get;
		}

		/// <summary>
		/// 接続メディア。
		/// </summary>
		EnumMedia Media
		{
			get;
		}

		/// <summary>
		/// シームレス接続（ＦＬｎｅｔ前提）するか。
		/// </summary>
		bool WithSeamless
		{
			// Seamless connection relies on FL-net; the Seamless settings apply only when this
			// flag is true.
			get;
		}

		/// <summary>
		/// ＲＳ－２３２Ｃ情報。
		/// </summary>
		IParamRS232C RS232C
		{
			get;
		}

		/// <summary>
		/// モデム情報。
		/// </summary>
		IParamModem Modem
		{
			get;
		}

		/// <summary>
		/// Ethernet情報。
		/// </summary>
		IParamEthernet Ethernet
		{
			get;
		}

		/// <summary>
		/// ＦＬｎｅｔ情報。
		/// </summary>
		IParamFLnet FLnet
		{
			get;
		}

		/// <summary>
		/// Seamless定義読込情報。
		/// </summary>
		IParamSeamless Seamless
		{
			get;
		}

		/// <summary>
		/// 仮想モード情報。
		/// </summary>
		IParamVirtual Virtual
		{
			// Only the block that matches Media is relevant; the others may hold stale or default
			// values.
			get;
		}

		/// <summary>
		/// 接続対象が等しいか。
		/// </summary>
		/// <param name="o">比較する接続情報。</param>
		/// <param name="bCheckCpuNo">ＣＰＵ番号をチェックするとき、trueを指定する。</param>
		/// <returns>true:等しい false:異なる</returns>
		bool EqualsTarget(IParam o, bool bCheckCpuNo);

		/// <summary>
		/// 接続パラメータが等しいか。
		/// </summary>
		/// <param name="o">比較する接続情報。</param>
		/// <returns>true:等しい false:異なる</returns>
		bool EqualsParam(IParam o);
	}
}
