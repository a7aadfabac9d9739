namespace Models2
{
    /// <summary>
    /// The values of one ReportRequest as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class ReportRequest
    {
        private string _OrgId;
        public string OrgId
        {
            get
            {
                return this._OrgId;
            }
            set
            {
                this._OrgId = value;
            }
        }

        private string _OriginalCode;
        public string OriginalCode
        {
            get
            {
                return this._OriginalCode;
            }
            set
            {
                this._OriginalCode = value;
            }
        }

        private string _Code;
        public string Code
        {
            get
            {
                return this._Code;
            }
            set
            {
                this._Code = value;
            }
        }
    }
}
