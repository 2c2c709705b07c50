/*
 * Holds one FAM3 device registration and converts it to and from a single CSV text used for drag
 * and drop. The registration covers the station name, CPU number, device type and address, signal
 * name, comments, signal type and an optional block or macro name. Writing builds one Name=Value
 * string per field and joins them with LibString.MakeCsvText. Reading splits the text with
 * LibString.AnalyzeCsvText, cuts each item at its first '=' and assigns fields by name. Reading
 * overwrites only the fields whose names appear, so unknown names and items without '=' are
 * ignored and missing fields keep their current values. The DragDropText setter and the string
 * constructor both go through SetDragDropText.
 */
using System;
using System.Text;

using System.Collections.Specialized;

using Welbetor.FAM3.Tag.Fam3;
using Welbetor.FAM3.Library;


namespace Welbetor.FAM3
{
    #region ★★★ RegistFam3DeviceItem クラス ★★★

    //***************************************************************************
    //
    //  RegistFam3DeviceItem クラス
    //  <メモ>
    //
    //***************************************************************************

    public class RegistFam3DeviceItem
    {
        #region 定数定義

        //========================
        //  CSV項目名
        //========================

        private class Const
        {
            /// <summary>
            /// These names are written as item keys and also matched exactly and case-sensitively
            /// when reading, so renaming one stops text that uses the old name from being read into
            /// that field.
            /// </summary>
            public const string Station = "Station";
            public const string CpuNo = "CpuNo";
            public const string Address = "Address";
            public const string SigName = "SigName";
            public const string Comment = "Comment";
            public const string ExComment = "ExComment";
            public const string SigType = "SigType";
            public const string BlockMacro = "BlockMacro";
        }

        #endregion

        #region 公開メンバ

        //****************************************************
        //
        //  コンストラクタ
        //
        //****************************************************

        //************************
        //
        //  基本コンストラクタ
        //
        //************************

        public RegistFam3DeviceItem()
        {

        }

        //************************
        //
        //  ドラッグ＆ドロップの文字列からコンストラクタ
        //
        //************************

        public RegistFam3DeviceItem(string sDragDropText)
        {
            // Fields start from their initializers, so anything absent from the text keeps those
            // defaults; for example, CpuNo stays 1.
            SetDragDropText(sDragDropText);
        }

        //----------------------------------------------------------
        //  パブリック メンバ var/get
        //----------------------------------------------------------

        // CPU ステーション名

        public string StationName
        {
            get { return this.m_sStationName; }
            set { this.m_sStationName = value; }
        }

        // CPUNO

        public short CpuNo
        {
            get { return this.m_nCpuNo; }
            set { this.m_nCpuNo = value; }
        }

        // デバイス種別

        public EnumCpuDeviceType DeviceType
        {
            get { return this.m_eCpuDeviceType; }
            set { this.m_eCpuDeviceType = value; }
        }

        // デバイスアドレス

        public uint Address
        {
            get { return this.m_iAddress; }
            set { this.m_iAddress = value; }
        }

        // シグナル(ラベル相当)名

        public string SigName
        {
            get { return this.m_sSigName; }
            set { this.m_sSigName = value; }
        }

        // コメント（Commtストリングに相当)

        public string Comment
        {
            get { return this.m_sComment; }
            set { this.m_sComment = value; }
        }

        // 拡張コメント（コメントストリングの続き)

        public string ExComment
        {
            get { return this.m_sExComment; }
            set { this.m_sExComment = value; }
        }

        // シグナルタイプ

        public EnumSigType SigType
        {
            get { return this.m_eSigType; }
            set { this.m_eSigType = value; }
        }

        public string BlockMacroName
        {
            get { return this.m_sBlockMacroName; }
            set { this.m_sBlockMacroName = value; }
        }

        // ドラッグ＆ドロップ用の文字列

        public string DragDropText
        {
            // Rebuilt from the current fields on every get, with nothing cached; setting it merges
            // the parsed values into the existing fields rather than resetting them.
            get { return GetDragDropText(); }
            set { SetDragDropText(value); }
        }

        //----------------------------------------------------------
        //  プライベート メンバ
        //----------------------------------------------------------

        //************************
        //
        //  変換: データ ⇒ ドラッグ＆ドロップ用の文字列
        //
        //************************

        string GetDragDropText()
        {
            // 各項目の文字列を作成する

            StringCollection oTextList = new StringCollection();

            // CpuStation
            oTextList.Add(GetItemText(Const.Station, this.StationName));
            // CPUNO
            oTextList.Add(GetItemText(Const.CpuNo, this.CpuNo.ToString()));
            // デバイスタイプ、アドレス
            oTextList.Add(GetItemText(Const.Address, Tag.Fam3.Library.ToDeviceString(this.DeviceType, this.Address)));
            // シグナル名
            oTextList.Add(GetItemText(Const.SigName, this.SigName));
            // コメント
            oTextList.Add(GetItemText(Const.Comment, this.Comment));
            // 拡張コメント
            oTextList.Add(GetItemText(Const.ExComment, this.ExComment));

            // シグナルタイプ
            if (this.SigType != EnumSigType.Unknown)
            {
                // SigType is written only when it is not Unknown; otherwise the item is omitted,
                // and reading such text leaves SigType untouched.
                oTextList.Add(GetItemText(Const.SigType, this.SigType.ToString()));
            }

            // The block or macro name is written only for Block and Macro signals, so a name set
            // on any other signal type is not carried in the text.
            switch (this.SigType)
            {
                case EnumSigType.Block:
                case EnumSigType.Macro:
                    // ブロック名/マクロ名
                    oTextList.Add(GetItemText(Const.BlockMacro, this.BlockMacroName));
                    break;
            }

            // Items come out in the order Station, CpuNo, Address, SigName, Comment, ExComment,
            // then the optional SigType and BlockMacro; values are added unescaped, so keeping a
            // comma inside a value intact is left to MakeCsvText and AnalyzeCsvText.
            return LibString.MakeCsvText(oTextList);
        }

        //************************
        //
        //  変換: ドラッグ＆ドロップ用の文字列 ⇒ データ
        //  <メモ>
        //      DragDropText = value ⇒ SetDragDropText(value)
        //
        //************************

        void SetDragDropText(string sDragDropText)
        {
            // Item order in the text does not matter, and a name that appears twice ends with the
            // later value.
            StringCollection oTextList = LibString.AnalyzeCsvText(sDragDropText);
            string sName, sValue;

            foreach (string sItemText in oTextList)
            {
                if (ParseItemText(sItemText, out sName, out sValue))
                {
                    // Names are matched exactly and case-sensitively. In the CpuNo branch a failed
                    // short.TryParse still writes 0 to the field, so "CpuNo=abc" or "CpuNo=40000"
                    // sets 0. The Address branch fills both the device type and the address
                    // through the out parameters of GetDevice.
                    if (sName == Const.Station)
                    {
                        // CPUステーション
                        this.StationName = sValue;
                    }
                    else if (sName == Const.CpuNo)
                    {
                        // CPUNO

                        short.TryParse(sValue, out this.m_nCpuNo);
                    }
                    else if (sName == Const.Address)
                    {
                        // デバイスタイプ、アドレス

                        Tag.Fam3.Library.GetDevice(sValue, out this.m_eCpuDeviceType, out this.m_iAddress);
                    }
                    else if (sName == Const.SigName)
                    {
                        // シグナル名
                        this.SigName = sValue;
                    }
                    else if (sName == Const.Comment)
                    {
                        // コメント
                        this.Comment = sValue;
                    }
                    else if (sName == Const.ExComment)
                    {
                        // 拡張コメント
                        this.ExComment = sValue;
                    }
                    else if (sName == Const.SigType)
                    {
                        // シグナルタイプ

                        object objSigType = EnumSigType.Unknown;
                        // objSigType starts as a boxed Unknown and is passed by ref, so if
                        // TryParse leaves it unchanged, the cast below yields Unknown.
                        LibString.TryParse(sValue, typeof(EnumSigType), EnumSigType.Unknown, ref objSigType);
                        this.SigType = (EnumSigType)objSigType;
                    }
                    else if (sName == Const.BlockMacro)
                    {
                        // ブロック名/マクロ名
                        this.BlockMacroName = sValue;
                    }
                }
            }
        }

        //************************
        //
        //  文字列から、行の変換処理
        //
        //************************

        string GetItemText(string sName, string sValue)
        {
            // Builds Name=Value with no escaping; for example, ("CpuNo", "3") gives "CpuNo=3", and
            // a null value appends nothing, giving "SigName=".
            System.Text.StringBuilder oTextBuilder;

            // ターグ名

            oTextBuilder = new System.Text.StringBuilder(sName);

            // イコール

            oTextBuilder.Append("=");

            // 値

            oTextBuilder.Append(sValue);

            return oTextBuilder.ToString();
        }

        //************************
        //
        //  行から、文字列データの取り出し処理(Name=Valueの形式)
        //  戻り値: 取り出しに成功したらTrue / 失敗したらFalse
        //
        //************************

        bool ParseItemText(string sItemText, out string sName, out string sValue)
        {
            //----
            // = で分割

            int iEqualPos = sItemText.IndexOf('=');
            // Splits on the first '=' only, so the value may itself contain '='; for example,
            // "Comment=a=b" gives name Comment and value "a=b", while "=x" gives an empty name
            // that matches no field.
            if (iEqualPos == -1)
            {
                sName = "";
                sValue = "";
                // Both out values must be assigned even on failure; SetDragDropText then skips the
                // item.
                return false;
            }

            sName = sItemText.Substring(0, iEqualPos);
            sValue = sItemText.Substring(iEqualPos + 1);

            return true;
        }

        #endregion

        #region メンバ変数・プロパティ・GET SET　定義

        //---------------------------
        //  メンバ変数
        //  <メモ>
        //      全フィールド
        //---------------------------

        // 基本 

        uint m_iAddress;              // アドレス (uint)
        /// <summary>
        /// Like the address field above, this has no initializer and starts at the enum's zero
        /// value; whether that equals Unknown decides whether a fresh item writes a SigType entry.
        /// </summary>
        EnumSigType m_eSigType;       // シグナルタイプ

        string m_sStationName = "";   // CpuSt(HR-HR)名
        /// <summary>
        /// A new item starts at CPU number 1, not 0.
        /// </summary>
        short m_nCpuNo = 1;    // CPUNO

        EnumCpuDeviceType m_eCpuDeviceType = EnumCpuDeviceType.Unknown;   // デバイスタイプ

        string m_sSigName = "";       // シグナル名
        string m_sComment = "";       // コメント
        string m_sExComment = "";     // 拡張コメント
        string m_sBlockMacroName = "";//ブロック名、マクロ名


        #endregion
    }

    #endregion  // class RegistFam3DeviceItem
}
