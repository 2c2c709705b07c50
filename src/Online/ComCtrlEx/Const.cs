/*
 * Collects the numeric and string constants of the communication control library in nested
 * classes, together with small helpers that convert or test them. MediaText maps between media
 * display strings and an EnumMedia value paired with a seamless flag. PortNo converts between
 * stored and displayed port numbers. ComMode, FLnetNodeNo and SetMode test or convert raw values.
 * The remaining classes only hold codes for media, modes, CPU and monitor states, device kinds and
 * sizes, and error and end codes.
 */
using System;
using System.Collections.Generic;

namespace Welbetor.FAM3.Online.ComCtrlEx
{
  /// <summary>
  /// COMCTRLEXライブラリ 定数定義
  /// </summary>
  public class Const
  {
    #region 定数

    /// <summary>RSコネクション情報の固定最大値</summary>
    public const short RSFixMax = 10;

    #endregion
    #region メディア文字列

    /// <summary>
    /// メディア文字列
    /// </summary>
    public class MediaText
    {
      /// <summary>シリアル通信</summary>
      public const string RS232C  = "RS232C";
      /// <summary>MODEM通信</summary>
      public const string Modem   = "MODEM";
      /// <summary>Ethernet通信</summary>
      public const string Ethernet= "Ethernet";
      /// <summary>FLnet通信</summary>
      public const string FLnet   = "FL-net";
      /// <summary>USB</summary>
      public const string USB     = "USB";
      /// <summary>SeamlessUSB</summary>
      public const string SeamlessUSB = "SeamlessUSB";
      /// <summary>SeamlessEthernet</summary>
      public const string SeamlessEthernet = "SeamlessEthernet";
      /// <summary>仮想通信</summary>
      public const string Virtual = "Virtual";
      /// <summary>不明</summary>
      public const string Unknown = "";

      /// <summary>メディア文字列配列取得</summary>
      public static string[] Medias
      {
        get
        {
          // A new array is built on every read, in a fixed order, so callers may change it freely;
          // Unknown, the empty string, is left out.
          List<string> medias = new List<string>();
          medias.Add(RS232C);
          medias.Add(Modem);
          medias.Add(Ethernet);
          medias.Add(FLnet);
          medias.Add(USB);
          medias.Add(SeamlessUSB);
          medias.Add(SeamlessEthernet);
          medias.Add(Virtual);
          return medias.ToArray();
        }
      }

      /// <summary>
      /// メディア文字列の取得（通信コントロールパラメータから）
      /// </summary>
      /// <param name="eMedia">メディア</param>
      /// <param name="bSeamless">シームレス設定</param>
      /// <remarks>
      /// Fam3側で対応していないメディアタイプやシームレスに対応していないメディアタイプの場合には
      /// 空文字列を返す
      /// </remarks>
      /// <returns>メディア文字列　※プロパティグリッドのEditableItems_にも使用</returns>
      public static string GetTextFromParam(EnumMedia eMedia, bool bSeamless)
      {
        switch (eMedia)
        {
          case EnumMedia.RS232C: return RS232C;
          case EnumMedia.Modem: return Modem;
          // The seamless flag changes the result only for Ethernet and USB; the other media ignore
          // it, so (RS232C, true) gives RS232C.
          case EnumMedia.Ethernet: return bSeamless ? SeamlessEthernet : Ethernet;
          case EnumMedia.FLnet: return FLnet;
          case EnumMedia.USB: return bSeamless ? SeamlessUSB : USB;
          case EnumMedia.Virtual: return Virtual;
          // Any other EnumMedia value, such as NotSetting, yields Unknown, the empty string.
          default: return MediaText.Unknown;
        }
      }

      /// <summary>
      /// 通信コントロールパラメータの取得（メディア文字列から）
      /// </summary>
      /// <param name="sText">メディア文字列</param>
      /// <param name="eMedia">（参照）メディア</param>
      /// <param name="bSeamless">（参照）シームレス設定</param>
      /// <returns>取得成功／取得失敗</returns>
      public static bool GetParamFromText(string sText, out EnumMedia eMedia, out bool bSeamless)
      {
        // The switch compares strings exactly and case-sensitively, so only the constants above
        // are accepted. It reverses GetTextFromParam: SeamlessUSB, for example, gives USB with
        // bSeamless true.
        switch (sText)
        {
          case RS232C:
            eMedia = EnumMedia.RS232C;
            bSeamless = false;
            return true;

          case Modem:
            eMedia = EnumMedia.Modem;
            bSeamless = false;
            return true;

          case Ethernet:
            eMedia = EnumMedia.Ethernet;
            bSeamless = false;
            return true;

          case FLnet:
            eMedia = EnumMedia.FLnet;
            bSeamless = false;
            return true;

          case USB:
            eMedia = EnumMedia.USB;
            bSeamless = false;
            return true;

          case SeamlessUSB:
            eMedia = EnumMedia.USB;
            bSeamless = true;
            return true;

          case SeamlessEthernet:
            eMedia = EnumMedia.Ethernet;
            bSeamless = true;
            return true;

          case Virtual:
            eMedia = EnumMedia.Virtual;
            bSeamless = false;
            return true;

          // Unmatched text, including null or Unknown, sets NotSetting and false and returns
          // false, so both out values are defined on every path.
          default:
            eMedia = EnumMedia.NotSetting;
            bSeamless = false;
            return false;
        }
      }
    }

    #endregion
    #region ポート番号

    /// <summary>
    /// ポート番号
    /// </summary>
    public class PortNo
    {
      public const short Unknown = -1; // 不明
      public const short Min = 0; // 最小ポート番号
      public const short Indication = 1; // 表示用ポート番号加算値

      /// <summary>
      /// 表示用ポート番号の取得
      /// </summary>
      /// <param name="nPortNo">ポート番号</param>
      /// <returns>表示用ポート番号</returns>
      public static short GetIndicationNo(short nPortNo)
      {
        // Stored port numbers start at 0 and displayed ones at 1: port 0 is shown as 1, and port 3
        // as 4.
        return (short)(nPortNo + Indication);
      }

      /// <summary>
      /// 指定表示用ポート番号の取得
      /// </summary>
      /// <param name="nPortNo">表示用ポート番号</param>
      /// <returns>ポート番号</returns>
      public static short GetRealNo(short nPortNo)
      {
        // Reverses GetIndicationNo, so a displayed 1 maps back to 0.
        return (short)(nPortNo - Indication);
      }

      /// <summary>
      /// 有効判定
      /// </summary>
      /// <param name="nValue">値</param>
      /// <returns>有効=true／無効=false</returns>
      public static bool IsValid(short nValue)
      {
        // The upper bound is short.MaxValue, so the check effectively filters only at the low end;
        // Unknown (-1) lies below Min and fails.
        return Library.LibNumber<short>.IsWithin(nValue, Const.PortNo.Min, short.MaxValue);
      }
    }

    #endregion
    #region ポートの状態
    /// <summary>
    /// ポートの状態
    /// </summary>
    public class PortStatus
    {
      public const short Offline = 0;
      public const short Online = 1;
      /// <summary>
      /// NotSetting is a third state alongside Offline and Online, so a status code cannot be
      /// treated as a boolean.
      /// </summary>
      public const short NotSetting = 2;
    }
    #endregion
    #region 接続メディア

    /// <summary>
    /// 接続メディア
    /// </summary>
    public class ConMedia
    {
      /// <summary>
      /// These are enumerated codes, not flags: Virtual jumps to 9, and the values do not match the
      /// SupportMedia bits.
      /// </summary>
      public const short NotSetting = -1;  // 設定無し
      public const short RS232C = 0;       // RS232C
      public const short Modem = 1;        // モデム
      public const short Ethernet = 2;     // Ethernet
      public const short FLnet = 3;        // FL-net
      public const short USB = 4;          // USB
      public const short Virtual = 9;      // 仮想（エミュレータ）
    }

    #endregion
    #region シームレス

    /// <summary>
    /// シームレス
    /// </summary>
    public class Seamless
    {
      public const short Off = 0; // 無効
      public const short On = 1; // 有効
    }

    #endregion
    #region サポートメディア

    /// <summary>
    /// サポートメディア
    /// </summary>
    public class SupportMedia
    {
      /// <summary>
      /// Each value is a single bit, so supported media combine with OR and are tested with AND;
      /// for example, RS232C | Ethernet is 0x05.
      /// </summary>
      public const short RS232C   = 0x01; // RS232C通信
      public const short Modem    = 0x02; // モデム通信
      public const short Ethernet = 0x04; // Ethernet通信
      public const short FLnet    = 0x08; // FL-net通信
      public const short USB      = 0x10; // USB

      public const short Virtual  = 0x20; // 仮想（エミュレータ）
    }

    #endregion
    #region COMモード

    /// <summary>
    /// COMモード
    /// </summary>
    public class ComMode
    {
      public const short Offline = 0x0000;  // オフライン
      public const short RSAuto = 0x0110;  // RS自動
      public const short RSFix  = 0x0120;  // RS固定
      public const short Modem    = 0x0200;  // モデム
      public const short Ethernet = 0x0300;  // Ethernet
      public const short FLnet    = 0x0401;  // FL-net
      public const short USB      = 0x0500;  // USB
      /// <summary>
      /// Each S_ value equals its plain counterpart plus 0x1000; for example, S_Ethernet is 0x1300
      /// against Ethernet's 0x0300.
      /// </summary>
      public const short S_Ethernet      = 0x1300;  // S_Ethernet
      public const short S_USB      = 0x1500;  // S_USB

      public const short Virtual = 0x0380;  // 仮想（エミュレータ）
      public const short VirtualNetwork = 0x0390;  // 仮想（エミュレータ）

      /// <summary>
      /// RS232C判定
      /// </summary>
      /// <param name="nValue">値</param>
      /// <returns>RS232C=true／RS232C以外=false</returns>
      public static bool IsRS232C(short nValue)
      {
        // Both the automatic and the fixed RS modes count as RS232C: 0x0110 and 0x0120 give true,
        // while Modem (0x0200) gives false.
        if (nValue == ComMode.RSAuto || nValue == ComMode.RSFix)
        {
          return true;
        }
        return false;
      }
      /// <summary>
      /// 仮想通信（エミュレータ）判定
      /// </summary>
      /// <param name="nValue">値</param>
      /// <returns>仮想通信（エミュレータ）=true／非仮想通信=false</returns>
      public static bool IsVirtual(short nValue)
      {
        // Both emulator modes count as virtual; any other value, including Offline, returns false.
        if (nValue == ComMode.Virtual || nValue == ComMode.VirtualNetwork)
        {
          return true;
        }
        return false;
      }
    }

    #endregion
    #region RSコネクション
    /// <summary>
    /// RSコネクション
    /// </summary>
    public class RS_Connect
    {
      public const short Auto = 0x00; // 自動
      public const short Fix = 0x01; // 固定
    }

    #endregion
    #region 同期

    /// <summary>
    /// 同期
    /// </summary>
    public class Sync
    {
      public const short Off = 0; // 非同期
      public const short On = 1; // 同期
    }

    #endregion
    #region Flnet通信先タスクノード番号

    /// <summary>
    /// FLnet通信先タスクノード番号
    /// </summary>
    public class FLnetNodeNo
    {
      public const short Min = 0x01; // 最小ポート番号
      public const short Max = 0xFE; // 最大ポート番号
      /// <summary>
      /// Num equals Max because numbering starts at 1, so node numbers 1 through 254 give 254
      /// values.
      /// </summary>
      public const short Num = 0xFE; // ポート番号の個数

      /// <summary>
      /// 有効判定
      /// </summary>
      /// <param name="nValue">値</param>
      /// <returns>有効=true／無効=false</returns>
      public static bool IsValid(short nValue)
      {
        // The value is checked against Min and Max, so 0, which lies below Min, is rejected.
        return Library.LibNumber<short>.IsWithin(nValue, Const.FLnetNodeNo.Min, Const.FLnetNodeNo.Max);
      }
    }

    #endregion
    #region CPU停止監視モード

    /// <summary>
    /// CPU停止監視モード
    /// </summary>
    public class RunMonMode
    {
      public const short Stop = 0x00; // CPU停止監視しない
      public const short StartOldCpu = 0x01; // CPU運転監視（旧中継ユニット）
      public const short StartNewCpu = 0x02; // CPU運転監視（新中継ユニット）
    }

    #endregion
    #region エラーコード
    /// <summary>
    /// エラーコード
    /// </summary>
    public class ErrorCode
    {
      public const UInt32 M_OK = 0;                   //正常
      /// <summary>
      /// These codes exceed int.MaxValue, which is why they are UInt32. They run consecutively from
      /// M_NOT_OPENED to M_CANCEL, and M_USER_NOTHING skips two values after that.
      /// </summary>
      public const UInt32 M_NOT_OPENED = 2147745793;    //接続先を開いていない
      public const UInt32 M_SEND_ERR = 2147745794;      //送信エラー
      public const UInt32 M_MCOMTERM_ERR = 2147745795;      //MCOMTERMがおちている
      public const UInt32 M_TIMEOUT = 2147745796;    //タイムアウト（リトライ回数はM_Opript-_l.f_nert）
      public const UInt32 M_ERRCODE = 2147745797;    //エラーコード返信
      public const UInt32 M_RET = 2147745798;    //終了コードの返信
      public const UInt32 M_QUIT = 2147745799;    //送信中断要求
      public const UInt32 M_COMMNG = 2147745800;    //通信管理エラー
      public const UInt32 M_MEDIA_ERR = 2147745801;    //通信回線エラー
      public const UInt32 M_COMCTRL_BUSY = 2147745802;     //通信コントロールが実行中
      public const UInt32 M_CLOSE = 2147745803;     //クローズ中のエラー
      public const UInt32 M_PARAM_ERR = 2147745804;     //パラメータエラー
      public const UInt32 M_CANCEL = 2147745805;    //ユーザ中断
      public const UInt32 M_USER_NOTHING = 2147745808;    //ユーザモジュール登録無し

      /// <summary>終了コード</summary>
      public class RET
      {
        //送受信正常終了
        public const int SOUSIN = 0x1;         //送信正常終了
        public const int JUSIN = 0x2;         //受信正常終了
        //送信命令におけるエラー
        public const int BUSY = 0x3;         //Fam3 RUN中かREMOTE/LOCAL中
        public const int MONSTOP = 0x4;         //モニタ停止中
        /// <summary>
        /// The MONSTOP variants sit at 0x29 to 0x2B, apart from the 0x1 to 0xA run of the other end
        /// codes, so a range test over 0x1 to 0xA does not cover them.
        /// </summary>
        public const int MONSTOP_UPLOAD = 0x29;         //モニタ停止中（UPLOAD）
        public const int MONSTOP_DOWNLOAD = 0x2A;         //モニタ停止中（DOWNLOAD）
        public const int MONSTOP_EDIT = 0x2B;         //モニタ停止中（エディット中）
        public const int DATE = 0x5;         //日時不一致
        public const int PASSWORD = 0x6;         //パスワード不一致
        //通信回線における終了コード
        public const int IP = 0x7;         //IPアドレス不一致
        public const int CPUNO = 0x8;         //MCPUNO不一致
        public const int MODEM = 0x9;         //モデム不定形エラー
        public const int SERVER = 0xA;         //モデム不定形エラー
      } 
    }

    #endregion
    #region CPUタイプ
    /// <summary>
    /// CPUタイプ
    /// </summary>
    public class CpuType
    {
      public const short Sequence = 0x11;
      public const short Basic = 0x12;
      public const short C = 0x14;
    }

    #endregion
    #region ROM

    /// <summary>
    /// ROM
    /// </summary>
    public class Rom
    {
      public const short Exist = 0x01; // ROM有り
    }

    #endregion
    #region モジュール種別

    /// <summary>
    /// モジュール種別
    /// </summary>
    public class ModKind
    {
      /// <summary>
      /// The codes are ushort because SequenceCpu and the other values from 0x8000 up lie outside
      /// the short range.
      /// </summary>
      public const ushort Space        = 0x0000; /* スペース名（なし）      */
      /// <summary>
      /// DIO through BurstSupport are single bits from 0x0001 to 0x0040 and can be combined; NewDIO
      /// (0x0101) is DIO's bit plus 0x0100.
      /// </summary>
      public const ushort DIO          = 0x0001; /* デジタルモジュール      */
      public const ushort NewDIO           = 0x0101; /* New デジタルモジュール   */
      public const ushort SmallRegIF   = 0x0002; /* 小容量レジスタＩＦ      */
      public const ushort LargeRegIF   = 0x0004; /* 大容量レジスタＩＦ      */
      public const ushort CommandIF    = 0x0008; /* コマンドＩＦ            */
      public const ushort LinkIF       = 0x0010; /* リンクＩＦ              */
      public const ushort FaLinkIF     = 0x0020; /* ＦＡリンクＩＦ          */
      public const ushort BurstSupport = 0x0040; /* Burstアクセス対応      */
      public const ushort Others       = 0x8000; /* その他モジュール        */
      public const ushort SequenceCpu  = 0x8100; /* シーケンスＣＰＵ        */
      public const ushort BasicCpu     = 0x8200; /* Ｂａｓｉｃ　ＣＰＵ        */
      public const ushort C_Cpu        = 0x8300; /* Ｃ言語　ＣＰＵ0x8300     */
      public const ushort Extender     = 0xF100; /* エクスティンダー、フレーム終端手*/
    }

    #endregion
    #region CPU状態

    /// <summary>
    /// CPU状態
    /// </summary>
    public class CpuStatus
    {
      /// <summary>状態</summary>
      public class Status
      {
        public const short Ready = 0x00; // 運用可能
        public const short NotReady = 0x01; // 運用不可
      }

      /// <summary>プログラム</summary>
      public class Program
      {
        public const short Run = 0x01; // 運転中
        public const short Stop = 0x02; // シーケンスプログラム停止中
        public const short Debug = 0x03; // デバッグ中
        /// <summary>
        /// Rom is negative, so it sits outside the 1 to 3 run of the other program states;
        /// MonInfo.RunMode repeats the same four values.
        /// </summary>
        public const short Rom = -0x01; // ライタ中
      }
    }
    #endregion
    #region モニタ情報

    /// <summary>
    /// モニタ情報
    /// </summary>
    public class MonInfo
    {
      public const short LedOff = 0x00; // LED消灯

      #region 運転状態

      /// <summary>
      /// 運転状態
      /// </summary>
      public class Ready
      {
        public const short Stop = 0x00; // 運転停止
        public const short Run = 0x01; // 運転中
      }

      #endregion

      #region 実行モード

      /// <summary>
      /// 実行モード
      /// </summary>
      public class RunMode
      {
        public const short Run = 0x01; // 運転中
        public const short Stop = 0x02; // シーケンスプログラム停止中
        public const short Debug = 0x03; // デバッグ中
        public const short Rom = -0x01;// ライタ中
      }

      #endregion
      #region リフレッシュマスク

      /// <summary>
      /// リフレッシュマスク
      /// </summary>
      public class RefreshMask
      {
        public const short X = 0x01; // X
        public const short Y = 0x02; // Y
        public const short ER = 0x04; // ER
        public const short LW = 0x08; // LW
        /// <summary>
        /// All is the OR of the four masks: 0x01 | 0x02 | 0x04 | 0x08 gives 0x0F.
        /// </summary>
        public const short All = 0x0F; // 全て
      }

      #endregion

      #region 外部ＣＰＵ用ＬＥＤ状態

      /// <summary>
      /// 外部ＣＰＵ用ＬＥＤ状態
      /// </summary>
      public class NewCpuLed
      {
        public const short Off = 0x00; // 消灯
        public const short On = 0x01; // 点灯
        public const short Blink = 0x02; // 点滅
      }

      #endregion
      #region 回転ＳＷ状態

      /// <summary>
      /// 回転ＳＷ状態
      /// </summary>
      public class RotarySW
      {
        public const short Disable = 0x00; // 無効
        public const short Enable = 0x01; // 有効
        public const short Software = 0x02; // ソフトウェア設定
      }

      #endregion
      #region フラッシュ状態

      /// <summary>
      /// フラッシュ状態
      /// </summary>
      public class Flash
      {
        public const short NotWrite = 0x00; // 書き込み不可
        public const short Writing = 0x01; // 書き込み中
      }

      #endregion
    }

    #endregion
    #region デバイスサイズ

    /// <summary>
    /// デバイスサイズ
    /// </summary>
    public class DeviceSize
    {
      public const short Bit = 0x00; // ビット
      public const short Word = 0x02; // ワード
      public const short Long = 0x04; // ロング
    }

    #endregion
    #region デバイス種別

    /// <summary>
    /// デジタルデバイス種別
    /// </summary>
    public class DeviceType
    {
      public const short X     = 0x18;  // X
      public const short Y     = 0x19;  // Y
      public const short I     = 0x09;  // I
      public const short E     = 0x05;  // E
      public const short M     = 0x0D;  // M
      public const short T     = 0x14;  // T
      public const short C     = 0x03;  // C
      public const short L     = 0x0C;  // L
      public const short D     = 0x04;  // D
      public const short F     = 0x06;  // F
      public const short B     = 0x02;  // B
      public const short Z     = 0x1A;  // Z
      public const short W     = 0x17;  // W
      public const short R     = 0x12;  // R
      public const short V     = 0x16;  // V
      public const short P     = 0x10;  // P
      public const short H     = 0x08;  // H
      public const short A     = 0x01;  // A
      public const short U     = 0x15;  // U
      public const short G     = 0x07;  // G

      /// <summary>
      /// The timer current-value codes start at 0x20 and the counter codes at 0x30, above the
      /// single-letter device codes, which all stay at or below 0x1A.
      /// </summary>
      public const short TM1   = 0x20;  // タイマ現在値(整数型１ビット取得)     	:TM1ビットスクロール
      public const short TMD   = 0x21;  // タイマ現在値(Time型取得)				:TMDタイマダウン
      public const short TMU   = 0x25;  // タイマ現在値(Time型取得)				:TMUタイマアップ
      public const short TM2   = 0x27;  // タイマ現在値(Time型取得)				:TM2タイマスイッチ(TMU,TMD切り替え)
      
      public const short CNT1  = 0x30;  // カウンタ現在値(補数 2 進数型１ビット取得)	:CNT1ビットスクロール
      public const short CNTD  = 0x31;  // カウンタ現在値(２進数型取得)		:CNTDカウンタダウン
      public const short CNTU  = 0x32;  // カウンタ現在値(２進数型取得)		:CNTUカウンタアップ
    }

    #endregion
    #region 操作種別

    /// <summary>
    /// 操作種別（真偽）
    /// </summary>
    public class SetMode
    {
      public const int Set = 1; // 設定
      public const int Reset = 0; // 解除

      /// <summary>
      /// 操作種別の取得
      /// </summary>
      /// <param name="bMode">操作種別</param>
      /// <returns>操作種別（数値）</returns>
      public static int Parse(bool bMode) 
      {
        // true maps to Set (1), and false maps to Reset (0).
        return bMode ? Set : Reset;
      }

      /// <summary>
      /// 操作種別の取得
      /// </summary>
      /// <param name="iMode">操作種別</param>
      /// <returns>操作種別（真偽）</returns>
      public static bool Parse(int iMode) 
      {
        // Any value other than Reset counts as true, so 1, 2 and -1 all give true, and only 0
        // gives false.
        return !iMode.Equals(Reset);
      }
    }

    #endregion
  }
}
