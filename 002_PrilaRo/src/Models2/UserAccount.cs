/*
 * Holds user name, password, user id, role and note, plus level and sort values, all as strings.
 * Each value is stored and returned unchanged, with no checks or conversion. The four-argument
 * constructor does not take a password, so Password stays null until assigned, as do the level and
 * sort properties. Instances compare by reference.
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
    public class UserAccount 
    {


        /// <summary>
        /// Leaves all ten fields null.
        /// </summary>
        public UserAccount()
        {
        }
        
        private string userName;

        public string UserName
        {
            get
            {
                return this.userName;
            }
            set
            {
                this.userName = value;
            }
        }

        private string password;

        public string Password
        {
            get
            {
                return this.password;
            }
            set
            {
                this.password = value;
            }
        }

        private string userId;

        public string UserId
        {
            get
            {
                return this.userId;
            }
            set
            {
                this.userId = value;
            }
        }

        private string role;

        public string Role
        {
            get
            {
                return this.role;
            }
            set
            {
                this.role = value;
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

        /// <summary>
        /// Password is not a parameter. new UserAccount("n", "1", "r", "") gives Password == null,
        /// while Note is "" rather than null.
        /// </summary>
        public UserAccount(string userName, string userId, string role, string note)
        {
            this.userName = userName;
            this.userId = userId;
            this.role = role;
            this.note = note;
        }


        // The values that the pages and the data access read and write by these names.
        private string _UserLevelId;
        public string UserLevelId
        {
            get
            {
                return this._UserLevelId;
            }
            set
            {
                this._UserLevelId = value;
            }
        }

        private string _OriginalLevelCode;
        /// <summary>
        /// Kept apart from LevelCode so an old code and a new code can travel together. Neither is
        /// updated from the other.
        /// </summary>
        public string OriginalLevelCode
        {
            get
            {
                return this._OriginalLevelCode;
            }
            set
            {
                this._OriginalLevelCode = value;
            }
        }

        private string _LevelCode;
        public string LevelCode
        {
            get
            {
                return this._LevelCode;
            }
            set
            {
                this._LevelCode = value;
            }
        }

        private string _UserLevelCode;
        /// <summary>
        /// A further independent level value. None of UserLevelId, LevelCode, UserLevelCode or
        /// OriginalLevelCode is derived from another.
        /// </summary>
        public string UserLevelCode
        {
            get
            {
                return this._UserLevelCode;
            }
            set
            {
                this._UserLevelCode = value;
            }
        }

        private string _SortNum;
        /// <summary>
        /// Kept as text, so "2" and "02" are different strings, and ordering them by number needs a
        /// parse.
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
    }
}
