namespace Models
{
    /// <summary>
    /// The values of one CourseClassDto as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class CourseClassDto
    {
        /// <summary>
        /// The same value as CourseClassIDPre: the course class service reads and writes it by this name.
        /// </summary>
        public string ParentId
        {
            get
            {
                return this.CourseClassIDPre;
            }
            set
            {
                this.CourseClassIDPre = value;
            }
        }

        /// <summary>
        /// The same value as CourseClassID: the course class service reads and writes it by this name.
        /// </summary>
        public string ClassId
        {
            get
            {
                return this.CourseClassID;
            }
            set
            {
                this.CourseClassID = value;
            }
        }

        /// <summary>
        /// The same value as SortNum: the course class service reads and writes it by this name.
        /// </summary>
        public string RegCode
        {
            get
            {
                return this.SortNum;
            }
            set
            {
                this.SortNum = value;
            }
        }

        /// <summary>
        /// The same value as EditOperator: the course class service reads and writes it by this name.
        /// </summary>
        public string IdOrder
        {
            get
            {
                return this.EditOperator;
            }
            set
            {
                this.EditOperator = value;
            }
        }

        /// <summary>
        /// The same value as ViewOperator: the course class service reads and writes it by this name.
        /// </summary>
        public string ClassName
        {
            get
            {
                return this.ViewOperator;
            }
            set
            {
                this.ViewOperator = value;
            }
        }

        private string _EditTime;
        public string EditTime
        {
            get
            {
                return this._EditTime;
            }
            set
            {
                this._EditTime = value;
            }
        }

        /// <summary>
        /// The same value as OldCourseClassID: the course class service reads and writes it by this name.
        /// </summary>
        public string OldParentId
        {
            get
            {
                return this.OldCourseClassID;
            }
            set
            {
                this.OldCourseClassID = value;
            }
        }

        private string _CourseClassName;
        public string CourseClassName
        {
            get
            {
                return this._CourseClassName;
            }
            set
            {
                this._CourseClassName = value;
            }
        }

        private string _CourseClassID;
        public string CourseClassID
        {
            get
            {
                return this._CourseClassID;
            }
            set
            {
                this._CourseClassID = value;
            }
        }

        /// <summary>
        /// The same value as CourseClassID: callers spell the name both ways.
        /// </summary>
        public string CourseClassId
        {
            get
            {
                return this.CourseClassID;
            }
            set
            {
                this.CourseClassID = value;
            }
        }

        private string _CourseClassSId;
        public string CourseClassSId
        {
            get
            {
                return this._CourseClassSId;
            }
            set
            {
                this._CourseClassSId = value;
            }
        }

        private string _SortNum;
        public string SortNum
        {
            get
            {
                return this._SortNum;
            }
            set
            {
                this._SortNum = value;
            }
        }

        private string _EditOperator;
        public string EditOperator
        {
            get
            {
                return this._EditOperator;
            }
            set
            {
                this._EditOperator = value;
            }
        }

        private string _CourseClassIDPre;
        public string CourseClassIDPre
        {
            get
            {
                return this._CourseClassIDPre;
            }
            set
            {
                this._CourseClassIDPre = value;
            }
        }

        private string _ViewOperator;
        public string ViewOperator
        {
            get
            {
                return this._ViewOperator;
            }
            set
            {
                this._ViewOperator = value;
            }
        }

        private string _OldCourseClassID;
        public string OldCourseClassID
        {
            get
            {
                return this._OldCourseClassID;
            }
            set
            {
                this._OldCourseClassID = value;
            }
        }

        private string _ParentCourseClassID;
        public string ParentCourseClassID
        {
            get
            {
                return this._ParentCourseClassID;
            }
            set
            {
                this._ParentCourseClassID = value;
            }
        }
    }
}
