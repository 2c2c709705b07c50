/*
 * Holds one finding from comparing FAM3 CPU contents: a classification, the block type and block
 * name where it was found, a command number and a message. Code outside this assembly can only
 * read a result, because every setter is internal. The parameterless constructor leaves the field
 * defaults in place, and the five-argument constructor replaces all of them at once.
 */
using Welbetor.FAM3.Tag.Fam3;

namespace Welbetor.FAM3
{
    #region ※※※ Fam3CpuCompareResult クラス ※※※

    //********************************************************************
    //
    //  Fam3CpuCompareResult
    //  <メモ>
    //
    //********************************************************************

	/// <summary>
	/// Fam3CpuCompareResult
	/// </summary>
	public class Fam3CpuCompareResult
    {
        #region ★★★ メンバ変数・プロパティ・GET SET 定義 ★★★

		//========================
		//  メンバ変数
		//========================
		EnumFam3CpuCompareResult m_eClassification	= EnumFam3CpuCompareResult.Warning;	// 比較結果
		/// <summary>
		/// Together with the Warning default above, these are the values kept by a result built
		/// with the parameterless constructor.
		/// </summary>
		EnumBlockType			m_eBlockType		= EnumBlockType.Unknown;			// ブロックタイプ
		string					m_sBlockName		= "";								// ブロック名
		/// <summary>
		/// Stays at 65536 unless a command number is passed to the constructor or set through the
		/// internal setter.
		/// </summary>
		int						m_iCommandNo		= 65536;							// コマンドNO
		string					m_sMessage			= "";								// メッセージ

		#endregion

		#region ★★★ メソッド定義 ★★★

		//****************************************************
		//
		//  コンストラクタ
		//
		//****************************************************

		//------------------------------
		//  基本コンストラクタ
		//------------------------------

		public Fam3CpuCompareResult()
        {

        }

		//------------------------------
		//  初期値を指定してコンストラクタ
		//------------------------------

		public Fam3CpuCompareResult(EnumFam3CpuCompareResult eClassification, EnumBlockType eBlockType, string sBlockName, int iCommandNo, string sMessage)
		{
			// Stores each argument as given with no checks, so a null name or message is kept as
			// null instead of the empty-string default.
			this.m_eClassification	= eClassification;
			this.m_eBlockType		= eBlockType;
			this.m_sBlockName		= sBlockName;
			this.m_iCommandNo		= iCommandNo;
			this.m_sMessage			= sMessage;
		}

		//----------------------------------------------------------
		//  パブリック プロパティ
		//----------------------------------------------------------

		//------------------------------
		//  比較結果
		//------------------------------
		public EnumFam3CpuCompareResult Classification
		{
			get { return this.m_eClassification; }
			// Internal setter: callers in other assemblies can read the classification but not
			// change it.
			internal set { this.m_eClassification = value; }
		}

		//------------------------------
		//  ブロックタイプ
		//------------------------------
		public EnumBlockType BlockType
		{
			get { return this.m_eBlockType; }
			internal set { this.m_eBlockType = value; }
		}

		//------------------------------
		//  ブロック名
		//------------------------------
		public string BlockName
		{
			get { return this.m_sBlockName; }
			internal set { this.m_sBlockName = value; }
		}

		//------------------------------
		//  コマンドNO
		//------------------------------
		public int CommandNo
		{
			get { return this.m_iCommandNo; }
			internal set { this.m_iCommandNo = value; }
		}

		//------------------------------
		//  メッセージ
		//------------------------------
		public string Message
		{
			get { return this.m_sMessage; }
			internal set { this.m_sMessage = value; }
		}

		#endregion
	}

	#endregion
}
