/*
 * Holds account, code, examinee and arrangement values, plus group, source and target ids, as
 * plain strings with pass-through accessors. The three-argument constructor sets Account,
 * ExamineeId and ArrangementId. Code and the three ids declared below stay null until assigned.
 * Instances compare by reference.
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
    public class SessionToken
    {



        /// <summary>
        /// Leaves all seven fields null.
        /// </summary>
        public SessionToken()
        {
        }
        
        private string account;

        public string Account
        {
            get
            {
                return this.account;
            }
            set
            {
                this.account = value;
            }
        }

        /// <summary>
        /// Not a constructor parameter, so it stays null unless set directly.
        /// </summary>
        private string code;

        public string Code
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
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

        /// <summary>
        /// Argument order is account, examinee id, arrangement id. All three are strings, so
        /// swapped arguments still compile and land in the wrong fields.
        /// </summary>
        public SessionToken(string account, string examineeId, string arrangementId)
        {
            this.account = account;
            this.examineeId = examineeId;
            this.arrangementId = arrangementId;
        }


        // The values that the pages and the data access read and write by these names.
        private string _GroupId;
        public string GroupId
        {
            get
            {
                return this._GroupId;
            }
            set
            {
                this._GroupId = value;
            }
        }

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
        /// <summary>
        /// SourceId and TargetId are independent fields, and nothing requires them to differ.
        /// </summary>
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
