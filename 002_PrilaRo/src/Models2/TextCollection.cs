/*
 * Holds one record as string properties: a key, a tag, seven numbered text slots and a note, plus
 * two named values, Scores and AnswerStates. Every property reads and writes its own field, with
 * no alias, derived value or check, so unassigned values stay null.
 */
namespace Models2
{
    public class TextCollection
    {
        public TextCollection()
        {
        }

        /// <summary>
        /// Sets key and text1 to text7 in that order; tag, note, Scores and AnswerStates stay null
        /// until assigned.
        /// </summary>
        public TextCollection(string key, string text1, string text2, string text3, string text4, string text5, string text6, string text7)
        {
            this.key = key;
            this.text1 = text1;
            this.text2 = text2;
            this.text3 = text3;
            this.text4 = text4;
            this.text5 = text5;
            this.text6 = text6;
            this.text7 = text7;
        }

        public string Key
        {
            get { return key; }
            set { key = value; }
        }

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

        /// <summary>
        /// Only the setter fills Note; neither constructor takes it.
        /// </summary>
        public string Note
        {
            get { return note; }
            set { note = value; }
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

        private string note;

        // The values that the pages and the data access read and write by these names.
        private string _Scores;
        /// <summary>
        /// Scores is one string, not a list or number; any splitting or arithmetic happens outside
        /// this class.
        /// </summary>
        public string Scores
        {
            get
            {
                return this._Scores;
            }
            set
            {
                this._Scores = value;
            }
        }

        private string _AnswerStates;
        /// <summary>
        /// Separate from Scores; the two are not kept the same length or otherwise linked.
        /// </summary>
        public string AnswerStates
        {
            get
            {
                return this._AnswerStates;
            }
            set
            {
                this._AnswerStates = value;
            }
        }
    }
}
