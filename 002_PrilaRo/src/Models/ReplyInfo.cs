namespace Models
{
    /// <summary>
    /// The values of one ReplyInfo as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class ReplyInfo
    {
        private string _SourceId;
        public string SourceId
        {
            get
            {
                return this._SourceId;
            }
            set
            {
                this._SourceId = value;
            }
        }

        private string _TargetId;
        public string TargetId
        {
            get
            {
                return this._TargetId;
            }
            set
            {
                this._TargetId = value;
            }
        }
    }
}
