/*
 * Plain record of one operation log entry: a timestamp, a root, a message, a supplement and a user
 * name, all freely readable and writable.
 */
using System;

namespace Welbetor.FAM3
{
    public class Fam3CpuOperationLog
    {
        /// <summary>
        /// The initializer stamps the creation time, so the parameterless constructor yields an
        /// entry dated now; the full constructor overwrites it with the given time.
        /// </summary>
        private System.DateTime m_oDateTime = DateTime.Now;
        private string m_sRoot = "";
        private string m_sMessage = "";
        private string m_sSupplement = "";
        private string m_sUserName = "";

        public Fam3CpuOperationLog()
        {

        }

        /// <summary>
        /// Assigns each argument directly, with no null or range check.
        /// </summary>
        public Fam3CpuOperationLog(DateTime oDateTime, string sRoot, string sMessage, string sSupplement, string sUserName)
        {
            this.m_oDateTime = oDateTime;
            this.m_sRoot = sRoot;
            this.m_sMessage = sMessage;
            this.m_sSupplement = sSupplement;
            this.m_sUserName = sUserName;
        }

        public DateTime DateTime
        {
            get { return this.m_oDateTime; }
            set { this.m_oDateTime = value; }
        }

        public string Root
        {
            get { return this.m_sRoot; }
            set { this.m_sRoot = value; }
        }

        public string Message
        {
            get { return this.m_sMessage; }
            set { this.m_sMessage = value; }
        }

        public string Supplement
        {
            get { return this.m_sSupplement; }
            set { this.m_sSupplement = value; }
        }

        public string UserName
        {
            get { return this.m_sUserName; }
            set { this.m_sUserName = value; }
        }
    }
}
