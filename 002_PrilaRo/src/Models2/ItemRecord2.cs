namespace Models2
{
    /// <summary>
    /// The values of one ItemRecord2 as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class ItemRecord2
    {
        private string _OperatorId;
        public string OperatorId
        {
            get
            {
                return this._OperatorId;
            }
            set
            {
                this._OperatorId = value;
            }
        }

        private string _RemoteTeachUserId;
        public string RemoteTeachUserId
        {
            get
            {
                return this._RemoteTeachUserId;
            }
            set
            {
                this._RemoteTeachUserId = value;
            }
        }

        private string _OldRemoteTeachUserId;
        public string OldRemoteTeachUserId
        {
            get
            {
                return this._OldRemoteTeachUserId;
            }
            set
            {
                this._OldRemoteTeachUserId = value;
            }
        }
    }
}
