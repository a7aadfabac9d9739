/*
 * Holds one row of identifiers and settings as string properties with no logic beyond storage.
 * Fields can be filled through the six-argument constructor or the setters. Nothing links
 * OriginalId and Id to each other or to ComputerExamId.
 */
namespace Models2
{
    public class DetailRow
    {
        /// <summary>
        /// 计算机考试系统ID
        /// </summary>
        private string computerExamId;

        /// <summary>
        /// 所属试题系统ID
        /// </summary>
        private string systemId;

        /// <summary>
        /// 项目ID
        /// </summary>
        private string projectId;

        /// <summary>
        /// 上机考试时间
        /// </summary>
        private string examTime;

        /// <summary>
        /// 允许IP地址
        /// </summary>
        private string allowedIp;

        /// <summary>
        /// 地区
        /// </summary>
        private string region;

        /// <summary>
        /// 考试批次编号
        /// </summary>
        private string batchNumber;

        public DetailRow()
        {
        }

        /// <summary>
        /// Sets six of the seven fields. systemId is not a parameter and stays null until SystemId
        /// is assigned, as do OriginalId and Id.
        /// </summary>
        public DetailRow(string computerExamId, string projectId, string examTime, string allowedIp, string region, string batchNumber)
        {
            this.computerExamId = computerExamId;
            this.projectId = projectId;
            this.examTime = examTime;
            this.allowedIp = allowedIp;
            this.region = region;
            this.batchNumber = batchNumber;
        }

        public string ComputerExamId
        {
            get { return this.computerExamId; }
            set { this.computerExamId = value; }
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
        /// A string; this class does not parse it as a date or time.
        /// </summary>
        public string ExamTime
        {
            get { return this.examTime; }
            set { this.examTime = value; }
        }

        /// <summary>
        /// A single string; this class does not parse it as an address or split it into several.
        /// </summary>
        public string AllowedIp
        {
            get { return this.allowedIp; }
            set { this.allowedIp = value; }
        }

        public string Region
        {
            get { return this.region; }
            set { this.region = value; }
        }

        public string BatchNumber
        {
            get { return this.batchNumber; }
            set { this.batchNumber = value; }
        }

        // The values that the pages and the data access read and write by these names.
        private string _OriginalId;
        /// <summary>
        /// Independent of Id and ComputerExamId; setting one leaves the others as they were.
        /// </summary>
        public string OriginalId
        {
            get
            {
                return this._OriginalId;
            }
            set
            {
                this._OriginalId = value;
            }
        }

        private string _Id;
        /// <summary>
        /// A field of its own, not filled by the constructor, so it is null until set.
        /// </summary>
        public string Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
            }
        }
    }
}
