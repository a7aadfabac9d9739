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
    /// <summary>
    /// Login and seating data for a formal exam. All fields are strings, so any number or time in
    /// them must be parsed by the caller before use.
    /// </summary>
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
        /// SeatNumber and RoomId are text, so sorting them as strings puts "10" before "9". Parse
        /// them first when order matters.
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
        /// Duration is stored separately from StartTime and EndTime. Nothing here keeps the three
        /// consistent, so a caller that changes one has to update the others.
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

        /// <summary>
        /// Status is stored as given, with no check against a fixed set of values.
        /// </summary>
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
        /// Leaves every field null.
        /// </summary>
        public OrderDetail()
        {
        }

        /// <summary>
        /// Leaves DisplayName, AccessCode, MachineName and LoginTime null. Those have to be
        /// assigned through their properties after construction.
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

    }
}
