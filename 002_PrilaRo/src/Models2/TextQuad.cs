namespace Models2
{
    public class TextQuad
    {
        public TextQuad()
        {
        }

        /// <summary>
        /// ownerKey is the second argument here, unlike TextPair, where it comes last. Tag stays
        /// null until set.
        /// </summary>
        public TextQuad(string key, string ownerKey, string text1)
        {
            this.key = key;
            this.ownerKey = ownerKey;
            this.text1 = text1;
        }

        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        /// <summary>
        /// No constructor assigns this value.
        /// </summary>
        public string Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        public string OwnerKey
        {
            get { return ownerKey; }
            set { ownerKey = value; }
        }

        public string Text1
        {
            get { return text1; }
            set { text1 = value; }
        }

        private string key;

        private string tag;

        private string ownerKey;

        private string text1;
    }
}
