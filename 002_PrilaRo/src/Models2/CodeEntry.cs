/*
 * Holds four identifier strings and a security code, plus an OriginalKey and NewKey pair, all as
 * plain properties that store and return values without checks. A caller can fill them through the
 * four-argument constructor and the setters, or through the setters alone.
 */
namespace Models2
{
    public class CodeEntry
    {
        /// <summary>
        /// 每日限时ID
        /// </summary>
        private string dailyLimitId;

        /// <summary>
        /// 所属试题系统ID
        /// </summary>
        private string systemId;

        /// <summary>
        /// 项目ID
        /// </summary>
        private string projectId;

        /// <summary>
        /// 安全码
        /// </summary>
        private string securityCode;

        /// <summary>
        /// 所属培训机构资质ID
        /// </summary>
        private string institutionId;

        public CodeEntry()
        {
        }

        /// <summary>
        /// Sets four of the five fields. systemId is not a parameter and stays null until SystemId
        /// is assigned, as do OriginalKey and NewKey.
        /// </summary>
        public CodeEntry(string dailyLimitId, string projectId, string securityCode, string institutionId)
        {
            this.dailyLimitId = dailyLimitId;
            this.projectId = projectId;
            this.securityCode = securityCode;
            this.institutionId = institutionId;
        }

        public string DailyLimitId
        {
            get { return this.dailyLimitId; }
            set { this.dailyLimitId = value; }
        }

        public string SystemId
        {
            get { return this.systemId; }
            set { this.systemId = value; }
        }

        public string ProjectId
        {
            get { return this.projectId; }
            set { this.projectId = value; }
        }

        /// <summary>
        /// Stored and returned unchanged, with no check of its length or characters.
        /// </summary>
        public string SecurityCode
        {
            get { return this.securityCode; }
            set { this.securityCode = value; }
        }

        public string InstitutionId
        {
            get { return this.institutionId; }
            set { this.institutionId = value; }
        }

        // The values that the pages and the data access read and write by these names.
        private string _OriginalKey;
        /// <summary>
        /// OriginalKey and NewKey are two independent fields; nothing copies one into the other, so
        /// a caller must set both.
        /// </summary>
        public string OriginalKey
        {
            get
            {
                return this._OriginalKey;
            }
            set
            {
                this._OriginalKey = value;
            }
        }

        private string _NewKey;
        public string NewKey
        {
            get
            {
                return this._NewKey;
            }
            set
            {
                this._NewKey = value;
            }
        }
    }
}
