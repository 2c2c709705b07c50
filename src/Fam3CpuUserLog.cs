using System;

namespace Welbetor.FAM3
{
	/// <summary>
	/// User log parameter class.
	/// </summary>
	public class Fam3CpuUserLog
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public Fam3CpuUserLog()
		{
		}
		/// <summary>
		/// Parameter constructor.
		/// </summary>
		/// <param name="oDateTime"></param>
		/// <param name="sMessage"></param>
		/// <param name="nMainCode"></param>
		/// <param name="nSubCode"></param>
		public Fam3CpuUserLog(System.DateTime oDateTime, string sMessage, short nMainCode, short nSubCode)
		{
			// The parameterless constructor keeps the field defaults instead: the current time, an
			// empty message and zero codes.
			m_oDateTime = oDateTime;
			m_sMessage = sMessage;
			m_nMainCode = nMainCode;
			m_nSubCode = nSubCode;
		}
		/// <summary>
		/// DateTime log was recorded.
		/// </summary>
		public System.DateTime DateTime
		{
			get { return m_oDateTime; }
			set { m_oDateTime = value; }
		}
		/// <summary>
		/// Log message.
		/// </summary>
		public string Message
		{
			get { return m_sMessage; }
			set { m_sMessage = value; }
		}
		/// <summary>
		/// Main code.
		/// </summary>
		public Int16 MainCode
		{
			get { return m_nMainCode; }
			set { m_nMainCode = value; }
		}
		/// <summary>
		/// Sub code.
		/// </summary>
		public Int16 SubCode
		{
			get { return m_nSubCode; }
			set { m_nSubCode = value; }
		}
		//member variables.
		private Int16 m_nMainCode = 0;
		private Int16 m_nSubCode = 0;
		/// <summary>
		/// Evaluated once per instance at construction, so a default-built record carries its
		/// creation time until DateTime is set.
		/// </summary>
		private System.DateTime m_oDateTime = System.DateTime.Now;
		private string m_sMessage = "";
	}
}
