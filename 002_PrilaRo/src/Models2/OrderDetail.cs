/*
 * Carries login, seat, timing, course, class and file values as plain strings, filled through the
 * eleven-argument constructor or property by property. Each accessor stores or returns its own
 * field unchanged, except CourseListId and CourseClassId, which forward to CourseListID and
 * CourseClassID. As a result, either spelling reads and writes one shared field. Fields the
 * constructor does not take stay null until set, and instances compare by reference.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SysModule;
using SysCommWeb;

namespace Models2
{
    public class OrderDetail
    {


        
        private string loginName;

        public string LoginName
        {
            get
            {
                return this.loginName;
            }
            set
            {
                this.loginName = value;
            }
        }

        private string displayName;

        public string DisplayName
        {
            get
            {
                return this.displayName;
            }
            set
            {
                this.displayName = value;
            }
        }

        /// <summary>
        /// Taken by neither constructor, so it stays null unless assigned directly. DisplayName,
        /// MachineName and LoginTime behave the same way.
        /// </summary>
        private string accessCode;

        public string AccessCode
        {
            get
            {
                return this.accessCode;
            }
            set
            {
                this.accessCode = value;
            }
        }

        private string examineeId;

        public string ExamineeId
        {
            get
            {
                return this.examineeId;
            }
            set
            {
                this.examineeId = value;
            }
        }

        private string arrangementId;

        public string ArrangementId
        {
            get
            {
                return this.arrangementId;
            }
            set
            {
                this.arrangementId = value;
            }
        }

        private string roomId;

        public string RoomId
        {
            get
            {
                return this.roomId;
            }
            set
            {
                this.roomId = value;
            }
        }

        /// <summary>
        /// Stored as text, so leading zeros are kept: "07" and "7" are different values here.
        /// </summary>
        private string seatNumber;

        public string SeatNumber
        {
            get
            {
                return this.seatNumber;
            }
            set
            {
                this.seatNumber = value;
            }
        }

        private string startTime;

        public string StartTime
        {
            get
            {
                return this.startTime;
            }
            set
            {
                this.startTime = value;
            }
        }

        private string endTime;

        public string EndTime
        {
            get
            {
                return this.endTime;
            }
            set
            {
                this.endTime = value;
            }
        }

        /// <summary>
        /// Held separately from StartTime and EndTime. Nothing computes it from them or checks it
        /// against them, so all three can disagree, and this class fixes no unit for it.
        /// </summary>
        private string duration;

        public string Duration
        {
            get
            {
                return this.duration;
            }
            set
            {
                this.duration = value;
            }
        }

        private string paperName;

        public string PaperName
        {
            get
            {
                return this.paperName;
            }
            set
            {
                this.paperName = value;
            }
        }

        private string status;

        public string Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }

        private string note;

        public string Note
        {
            get
            {
                return this.note;
            }
            set
            {
                this.note = value;
            }
        }

        private string machineName;

        public string MachineName
        {
            get
            {
                return this.machineName;
            }
            set
            {
                this.machineName = value;
            }
        }

        private string loginTime;

        public string LoginTime
        {
            get
            {
                return this.loginTime;
            }
            set
            {
                this.loginTime = value;
            }
        }

        /// <summary>
        /// Leaves all thirty fields null.
        /// </summary>
        public OrderDetail()
        {
        }

        /// <summary>
        /// Sets eleven of the fifteen fields above it. DisplayName, AccessCode, MachineName and
        /// LoginTime stay null, as does every property declared below.
        /// </summary>
        public OrderDetail(string loginName, string examineeId, string arrangementId, string roomId, string seatNumber, string startTime, string endTime, string duration, string paperName, string status, string note)
        {
            this.loginName = loginName;
            this.examineeId = examineeId;
            this.arrangementId = arrangementId;
            this.roomId = roomId;
            this.seatNumber = seatNumber;
            this.startTime = startTime;
            this.endTime = endTime;
            this.duration = duration;
            this.paperName = paperName;
            this.status = status;
            this.note = note;
        }


        // The values that the pages and the data access read and write by these names.
        private string _CourseListID;
        /// <summary>
        /// The single backing field behind both spellings. CourseListIDHide is a different field,
        /// and neither spelling updates it.
        /// </summary>
        public string CourseListID
        {
            get
            {
                return this._CourseListID;
            }
            set
            {
                this._CourseListID = value;
            }
        }

        /// <summary>
        /// The same value as CourseListID: callers spell the name both ways.
        /// </summary>
        public string CourseListId
        {
            get
            {
                // Goes through the CourseListID property rather than the field, so this spelling
                // always returns exactly what that property returns.
                return this.CourseListID;
            }
            set
            {
                // Writes _CourseListID through the other property: after x.CourseListId = "5",
                // x.CourseListID is "5" as well.
                this.CourseListID = value;
            }
        }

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

        private string _OriginalClassId;
        /// <summary>
        /// OriginalClassId and TargetClassId are independent. Nothing requires them to differ or
        /// keeps either in step with CourseClassID.
        /// </summary>
        public string OriginalClassId
        {
            get
            {
                return this._OriginalClassId;
            }
            set
            {
                this._OriginalClassId = value;
            }
        }

        private string _TargetClassId;
        public string TargetClassId
        {
            get
            {
                return this._TargetClassId;
            }
            set
            {
                this._TargetClassId = value;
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
                // Reads the CourseClassID property, so both spellings always return the same
                // value.
                return this.CourseClassID;
            }
            set
            {
                // x.CourseClassId = "3" sets _CourseClassID, and x.CourseClassID then returns "3".
                // Assigning null through either spelling clears both.
                this.CourseClassID = value;
            }
        }

        private string _CourseName;
        public string CourseName
        {
            get
            {
                return this._CourseName;
            }
            set
            {
                this._CourseName = value;
            }
        }

        private string _ProvideUnit;
        public string ProvideUnit
        {
            get
            {
                return this._ProvideUnit;
            }
            set
            {
                this._ProvideUnit = value;
            }
        }

        private string _Author;
        public string Author
        {
            get
            {
                return this._Author;
            }
            set
            {
                this._Author = value;
            }
        }

        private string _KeyWord;
        public string KeyWord
        {
            get
            {
                return this._KeyWord;
            }
            set
            {
                this._KeyWord = value;
            }
        }

        private string _CourseListIDHide;
        /// <summary>
        /// Its own field, untouched by CourseListID and CourseListId, so it can hold a different
        /// id.
        /// </summary>
        public string CourseListIDHide
        {
            get
            {
                return this._CourseListIDHide;
            }
            set
            {
                this._CourseListIDHide = value;
            }
        }

        private string _Content;
        /// <summary>
        /// No length limit or encoding is applied; the text is stored exactly as given.
        /// </summary>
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

        private string _Memo;
        public string Memo
        {
            get
            {
                return this._Memo;
            }
            set
            {
                this._Memo = value;
            }
        }

        private string _FileName;
        public string FileName
        {
            get
            {
                return this._FileName;
            }
            set
            {
                this._FileName = value;
            }
        }

        private string _SortNum;
        /// <summary>
        /// String ordering puts "10" before "9", so parse it before sorting by number.
        /// </summary>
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

        private string _PageImage;
        /// <summary>
        /// Stored as text; this class neither loads nor checks what the string names.
        /// </summary>
        public string PageImage
        {
            get
            {
                return this._PageImage;
            }
            set
            {
                this._PageImage = value;
            }
        }
    }
}
