namespace Models2
{
    /// <summary>
    /// Holder whose setters store values exactly as passed, with no checks.
    /// </summary>
    public class TextQuintet
    {
        public TextQuintet()
        {
        }

        /// <summary>
        /// Tag is not a parameter, so it stays null after this constructor until set through its
        /// property.
        /// </summary>
        public TextQuintet(string key, string text1, string text2, string content)
        {
            this.key = key;
            this.text1 = text1;
            this.text2 = text2;
            this.content = content;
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

        public string Content
        {
            get { return content; }
            set { content = value; }
        }

        private string key;

        private string tag;

        private string text1;

        private string text2;

        private string content;
    }
}
