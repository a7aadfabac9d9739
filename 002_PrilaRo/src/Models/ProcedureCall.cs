namespace Models
{
    /// <summary>
    /// The values of one ProcedureCall as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class ProcedureCall
    {
        private string _UserId;
        public string UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                this._UserId = value;
            }
        }

        private string _SourceKey;
        public string SourceKey
        {
            get
            {
                return this._SourceKey;
            }
            set
            {
                this._SourceKey = value;
            }
        }

        private string _TargetKey;
        public string TargetKey
        {
            get
            {
                return this._TargetKey;
            }
            set
            {
                this._TargetKey = value;
            }
        }
    }
}
