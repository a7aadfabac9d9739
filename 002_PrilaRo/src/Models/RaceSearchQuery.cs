namespace Models
{
    /// <summary>
    /// The values of one RaceSearchQuery as its callers read and write them. Models2.RaceSearchQuery
    /// derives from it, so a query built by a Models2 page goes to the Models data access as it is.
    /// Every property only reads or writes its field, so null and empty are stored as given.
    /// </summary>
    public class RaceSearchQuery
    {
        private string _UserCode;
        public string UserCode
        {
            get
            {
                return this._UserCode;
            }
            set
            {
                this._UserCode = value;
            }
        }

        private string _RaceListId;
        public string RaceListId
        {
            get
            {
                return this._RaceListId;
            }
            set
            {
                this._RaceListId = value;
            }
        }

        /// <summary>
        /// The same value as RaceListId: callers spell the name both ways.
        /// </summary>
        public string RaceListID
        {
            get
            {
                return this.RaceListId;
            }
            set
            {
                this.RaceListId = value;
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

        private string _SubjectID;
        public string SubjectID
        {
            get
            {
                return this._SubjectID;
            }
            set
            {
                this._SubjectID = value;
            }
        }

        /// <summary>
        /// The same value as SubjectID: callers spell the name both ways.
        /// </summary>
        public string SubjectId
        {
            get
            {
                return this.SubjectID;
            }
            set
            {
                this.SubjectID = value;
            }
        }

        private string _Content;
        public string Content
        {
            get
            {
                return this._Content;
            }
            set
            {
                this._Content = value;
            }
        }

        /// <summary>
        /// The same value as RaceAnswerContentList (the answers given): the contest page (RaceCenter) writes
        /// that name, DataGateway6.SaveRecord reads this one.
        /// </summary>
        public string Answers
        {
            get
            {
                return this.RaceAnswerContentList;
            }
            set
            {
                this.RaceAnswerContentList = value;
            }
        }

        /// <summary>
        /// The same value as TargetId: PersonCenter/RaceCenter sets the unit searched and the race list's
        /// old id, and reads the summary's message, under this name; the race data access uses TargetId.
        /// </summary>
        public string UnitCode
        {
            get
            {
                return this.TargetId;
            }
            set
            {
                this.TargetId = value;
            }
        }

        private string _RaceAnswerContentList;
        public string RaceAnswerContentList
        {
            get
            {
                return this._RaceAnswerContentList;
            }
            set
            {
                this._RaceAnswerContentList = value;
            }
        }

        private string _DifficultyID;
        public string DifficultyID
        {
            get
            {
                return this._DifficultyID;
            }
            set
            {
                this._DifficultyID = value;
            }
        }

        private System.Data.DataSet _ResultData;
        public System.Data.DataSet ResultData
        {
            get
            {
                return this._ResultData;
            }
            set
            {
                this._ResultData = value;
            }
        }
    }
}
