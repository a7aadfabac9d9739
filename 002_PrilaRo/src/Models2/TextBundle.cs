/*
 * Carries one record as string properties: a key, a tag, eleven numbered text slots and two extras
 * filled by the long constructor, plus a further set of named values, each backed by its own
 * field. The only shared state is between alias pairs: AddUserId reads and writes AddUserID, and
 * VoteID reads and writes VoteId. Every other pair of similar names, such as Title and VoteTitle,
 * Options and VoteOptions, or VoteId and VoteIDHide, keeps separate storage, so setting one leaves
 * the other unchanged. No value is parsed, checked or defaulted, and unassigned properties stay
 * null.
 */
namespace Models2
{
    public class TextBundle
    {
        /// <summary>
        /// Everything starts null, including the named values below.
        /// </summary>
        public TextBundle()
        {
        }

        /// <summary>
        /// Arguments map positionally: after key come text1 to text9, then extra1 and extra2, and
        /// only then text10 and text11, so passing the texts in numeric order would put the tenth
        /// text into Extra1. Tag and the named values are not set here.
        /// </summary>
        public TextBundle(string key, string text1, string text2, string text3, string text4, string text5, string text6, string text7, string text8, string text9, string extra1, string extra2, string text10, string text11)
        {
            this.key = key;
            this.text1 = text1;
            this.text2 = text2;
            this.text3 = text3;
            this.text4 = text4;
            this.text5 = text5;
            this.text6 = text6;
            this.text7 = text7;
            this.text8 = text8;
            this.text9 = text9;
            this.extra1 = extra1;
            this.extra2 = extra2;
            this.text10 = text10;
            this.text11 = text11;
        }

        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        /// <summary>
        /// Only the setter fills Tag; no constructor touches it.
        /// </summary>
        public string Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        public string Text1
        {
            get { return text1; }
            set { text1 = value; }
        }

        public string Text2
        {
            get { return text2; }
            set { text2 = value; }
        }

        public string Text3
        {
            get { return text3; }
            set { text3 = value; }
        }

        public string Text4
        {
            get { return text4; }
            set { text4 = value; }
        }

        public string Text5
        {
            get { return text5; }
            set { text5 = value; }
        }

        public string Text6
        {
            get { return text6; }
            set { text6 = value; }
        }

        public string Text7
        {
            get { return text7; }
            set { text7 = value; }
        }

        public string Text8
        {
            get { return text8; }
            set { text8 = value; }
        }

        public string Text9
        {
            get { return text9; }
            set { text9 = value; }
        }

        public string Extra1
        {
            get { return extra1; }
            set { extra1 = value; }
        }

        public string Extra2
        {
            get { return extra2; }
            set { extra2 = value; }
        }

        public string Text10
        {
            get { return text10; }
            set { text10 = value; }
        }

        public string Text11
        {
            get { return text11; }
            set { text11 = value; }
        }

        private string key;

        private string tag;

        private string text1;

        private string text2;

        private string text3;

        private string text4;

        private string text5;

        private string text6;

        private string text7;

        private string text8;

        private string text9;

        private string extra1;

        private string extra2;

        private string text10;

        private string text11;

        // The values that the pages and the data access read and write by these names.
        private string _AddUserID;
        public string AddUserID
        {
            get
            {
                return this._AddUserID;
            }
            set
            {
                this._AddUserID = value;
            }
        }

        /// <summary>
        /// The same value as AddUserID: callers spell the name both ways.
        /// </summary>
        public string AddUserId
        {
            get
            {
                // Reads through the AddUserID property, so both spellings share one field and
                // always agree.
                return this.AddUserID;
            }
            set
            {
                this.AddUserID = value;
            }
        }

        private string _VoteId;
        public string VoteId
        {
            get
            {
                return this._VoteId;
            }
            set
            {
                this._VoteId = value;
            }
        }

        /// <summary>
        /// The same value as VoteId: callers spell the name both ways.
        /// </summary>
        public string VoteID
        {
            get
            {
                return this.VoteId;
            }
            set
            {
                // Writes go through VoteId, so assigning either spelling updates the one field
                // behind both.
                this.VoteId = value;
            }
        }

        private string _SourceId;
        /// <summary>
        /// Kept apart from Key, Id and VoteId; none of them feeds this value.
        /// </summary>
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

        private string _PeriodEnd;
        /// <summary>
        /// PeriodEnd and PeriodStart stay raw strings; nothing here checks that the start comes
        /// before the end or that either is a date.
        /// </summary>
        public string PeriodEnd
        {
            get
            {
                return this._PeriodEnd;
            }
            set
            {
                this._PeriodEnd = value;
            }
        }

        private string _PeriodStart;
        public string PeriodStart
        {
            get
            {
                return this._PeriodStart;
            }
            set
            {
                this._PeriodStart = value;
            }
        }

        private string _VoteResult;
        /// <summary>
        /// VoteResult and VoteDetails are separate strings; neither is built from VoteOptions,
        /// VotedAnswers or the user fields.
        /// </summary>
        public string VoteResult
        {
            get
            {
                return this._VoteResult;
            }
            set
            {
                this._VoteResult = value;
            }
        }

        private string _VoteOptions;
        public string VoteOptions
        {
            get
            {
                return this._VoteOptions;
            }
            set
            {
                this._VoteOptions = value;
            }
        }

        private string _VotedUserId;
        /// <summary>
        /// VotedUserId, VotedUsers and VoteUsers are three independent fields despite their similar
        /// names, so setting one leaves the other two unchanged.
        /// </summary>
        public string VotedUserId
        {
            get
            {
                return this._VotedUserId;
            }
            set
            {
                this._VotedUserId = value;
            }
        }

        private string _VoteDetails;
        public string VoteDetails
        {
            get
            {
                return this._VoteDetails;
            }
            set
            {
                this._VoteDetails = value;
            }
        }

        private string _VotedUsers;
        public string VotedUsers
        {
            get
            {
                return this._VotedUsers;
            }
            set
            {
                this._VotedUsers = value;
            }
        }

        private string _Id;
        /// <summary>
        /// Not an alias of VoteId or Key: Id has its own backing field.
        /// </summary>
        public string Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
            }
        }

        private string _Title;
        /// <summary>
        /// Title and VoteTitle are stored separately; assigning one does not fill the other.
        /// </summary>
        public string Title
        {
            get
            {
                return this._Title;
            }
            set
            {
                this._Title = value;
            }
        }

        private string _Options;
        /// <summary>
        /// Separate from VoteOptions; neither is copied into the other.
        /// </summary>
        public string Options
        {
            get
            {
                return this._Options;
            }
            set
            {
                this._Options = value;
            }
        }

        private string _VoteUsers;
        public string VoteUsers
        {
            get
            {
                return this._VoteUsers;
            }
            set
            {
                this._VoteUsers = value;
            }
        }

        private string _ViewUsers;
        public string ViewUsers
        {
            get
            {
                return this._ViewUsers;
            }
            set
            {
                this._ViewUsers = value;
            }
        }

        private string _IsStart;
        /// <summary>
        /// Held as a string rather than a bool, so whatever text is assigned comes back unchanged
        /// and no true or false form is enforced.
        /// </summary>
        public string IsStart
        {
            get
            {
                return this._IsStart;
            }
            set
            {
                this._IsStart = value;
            }
        }

        private string _VoteType;
        /// <summary>
        /// Stored as given, with no fixed set of allowed values.
        /// </summary>
        public string VoteType
        {
            get
            {
                return this._VoteType;
            }
            set
            {
                this._VoteType = value;
            }
        }

        private string _Answer;
        /// <summary>
        /// Answer and VotedAnswers are independent fields.
        /// </summary>
        public string Answer
        {
            get
            {
                return this._Answer;
            }
            set
            {
                this._Answer = value;
            }
        }

        private string _VoteTitle;
        public string VoteTitle
        {
            get
            {
                return this._VoteTitle;
            }
            set
            {
                this._VoteTitle = value;
            }
        }

        private string _VoteNum;
        /// <summary>
        /// VoteNum is text too; counting or parsing it is left to the caller.
        /// </summary>
        public string VoteNum
        {
            get
            {
                return this._VoteNum;
            }
            set
            {
                this._VoteNum = value;
            }
        }

        private string _VotedAnswers;
        public string VotedAnswers
        {
            get
            {
                return this._VotedAnswers;
            }
            set
            {
                this._VotedAnswers = value;
            }
        }

        private string _IsAllVoted;
        /// <summary>
        /// Like IsStart, held as free text with no enforced values.
        /// </summary>
        public string IsAllVoted
        {
            get
            {
                return this._IsAllVoted;
            }
            set
            {
                this._IsAllVoted = value;
            }
        }

        private string _VoteIDHide;
        /// <summary>
        /// Independent of VoteId and VoteID; writing VoteId does not refresh it.
        /// </summary>
        public string VoteIDHide
        {
            get
            {
                return this._VoteIDHide;
            }
            set
            {
                this._VoteIDHide = value;
            }
        }
    }
}
