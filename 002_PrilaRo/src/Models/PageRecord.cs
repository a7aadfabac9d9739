namespace Models
{
    /// <summary>
    /// The sign-in interface record under the names ExamMarking.PageService and the interface page use: its
    /// values are those of Models2.EndpointConfig, which the data access reads, and the names below stand for
    /// some of them.
    /// </summary>
    public class PageRecord : Models2.EndpointConfig
    {
        /// <summary>
        /// The same value as InterfaceID (the interface's id): the interface page writes this name, the data access
        /// reads that one.
        /// </summary>
        public string ID
        {
            get
            {
                return this.InterfaceID;
            }
            set
            {
                this.InterfaceID = value;
            }
        }

        /// <summary>
        /// The same value as OldInterfaceID (the id the interface had): the interface page writes this name, the
        /// data access reads that one.
        /// </summary>
        public string HideID
        {
            get
            {
                return this.OldInterfaceID;
            }
            set
            {
                this.OldInterfaceID = value;
            }
        }

        /// <summary>
        /// The same value as OriginalInterfaceID: the id the interface had.
        /// </summary>
        public string OldInterfaceID
        {
            get
            {
                return this.OriginalInterfaceID;
            }
            set
            {
                this.OriginalInterfaceID = value;
            }
        }

        /// <summary>
        /// The same value as CheckKey: the name of the check value.
        /// </summary>
        public string CheckFlag
        {
            get
            {
                return this.CheckKey;
            }
            set
            {
                this.CheckKey = value;
            }
        }

        /// <summary>
        /// The same value as VerifyUrl: the URL that verifies the sign-in.
        /// </summary>
        public string SignData
        {
            get
            {
                return this.VerifyUrl;
            }
            set
            {
                this.VerifyUrl = value;
            }
        }

        /// <summary>
        /// The same value as VerifyValue: the value the verify URL must answer.
        /// </summary>
        public string Sign
        {
            get
            {
                return this.VerifyValue;
            }
            set
            {
                this.VerifyValue = value;
            }
        }

        /// <summary>
        /// The same value as UserCodeKey: the request name of the user's code.
        /// </summary>
        public string UserCode
        {
            get
            {
                return this.UserCodeKey;
            }
            set
            {
                this.UserCodeKey = value;
            }
        }

        /// <summary>
        /// The same value as UserNameKey: the request name of the user's name.
        /// </summary>
        public string UserName
        {
            get
            {
                return this.UserNameKey;
            }
            set
            {
                this.UserNameKey = value;
            }
        }
    }
}
