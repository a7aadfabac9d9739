/*
 * Holds detail, question, group, examinee and item ids, an answer, a score and a sort order, all
 * as strings with pass-through accessors. The six-argument constructor leaves QuestionId and
 * SortOrder null until assigned. Instances compare by reference because Equals is not overridden.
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
    public class ShipmentInfo
    {



        /// <summary>
        /// Leaves all eight fields null.
        /// </summary>
        public ShipmentInfo()
        {
        }
        
        private string detailId;

        public string DetailId
        {
            get
            {
                return this.detailId;
            }
            set
            {
                this.detailId = value;
            }
        }

        /// <summary>
        /// Separate from ItemId. The constructor sets ItemId but not QuestionId.
        /// </summary>
        private string questionId;

        public string QuestionId
        {
            get
            {
                return this.questionId;
            }
            set
            {
                this.questionId = value;
            }
        }

        private string groupId;

        public string GroupId
        {
            get
            {
                return this.groupId;
            }
            set
            {
                this.groupId = value;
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

        private string answer;

        public string Answer
        {
            get
            {
                return this.answer;
            }
            set
            {
                this.answer = value;
            }
        }

        private string score;

        /// <summary>
        /// Stored as text, so summing scores needs each one parsed first, and a null or "" value
        /// fails a plain parse.
        /// </summary>
        public string Score
        {
            get
            {
                return this.score;
            }
            set
            {
                this.score = value;
            }
        }

        private string itemId;

        public string ItemId
        {
            get
            {
                return this.itemId;
            }
            set
            {
                this.itemId = value;
            }
        }

        private string sortOrder;

        /// <summary>
        /// Ordinal string comparison puts "10" before "9", so parse it before sorting by number.
        /// </summary>
        public string SortOrder
        {
            get
            {
                return this.sortOrder;
            }
            set
            {
                this.sortOrder = value;
            }
        }

        /// <summary>
        /// The parameter order differs from the field order: groupId comes second, ahead of
        /// examineeId, and there is no questionId parameter.
        /// </summary>
        public ShipmentInfo(string detailId, string groupId, string examineeId, string answer, string score, string itemId)
        {
            this.detailId = detailId;
            this.groupId = groupId;
            this.examineeId = examineeId;
            this.answer = answer;
            this.score = score;
            this.itemId = itemId;
        }

    }
}
