namespace Models2
{
    public class TextPair
    {
        public TextPair()
        {
        }

        /// <summary>
        /// ownerKey is the last argument, after text1, unlike TextQuad. All are strings, so a swap
        /// compiles silently.
        /// </summary>
        public TextPair(string key, string text1, string ownerKey)
        {
            this.key = key;
            this.text1 = text1;
            this.ownerKey = ownerKey;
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

        public string OwnerKey
        {
            get { return ownerKey; }
            set { ownerKey = value; }
        }

        private string key;

        private string tag;

        private string text1;

        private string ownerKey;
    }
}
