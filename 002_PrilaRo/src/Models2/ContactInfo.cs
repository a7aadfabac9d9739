/*
 * Holds four strings named account, code, examinee id and submit time. Every getter returns its
 * field as it is and every setter stores the value as given, with no checks or conversion. Equals
 * is not overridden, so two instances holding equal values still compare unequal.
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
    public class ContactInfo
    {



        /// <summary>
        /// Leaves all four fields null until they are assigned.
        /// </summary>
        public ContactInfo()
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

        private string submitTime;

        public string SubmitTime
        {
            get
            {
                return this.submitTime;
            }
            set
            {
                this.submitTime = value;
            }
        }

        /// <summary>
        /// Sets three of the four fields. Code is not a parameter, so new ContactInfo("a", "1",
        /// "t") leaves Code null until it is set directly.
        /// </summary>
        public ContactInfo(string account, string examineeId, string submitTime)
        {
            this.account = account;
            this.examineeId = examineeId;
            this.submitTime = submitTime;
        }

    }
}
