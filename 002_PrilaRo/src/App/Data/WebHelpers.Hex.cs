namespace App.Data
{
    using System.Text;

    public partial class WebHelpers
    {
        /// <summary>The bytes as upper-case hex, two digits a byte; HexToBytes reads it back.</summary>
        public static string HexStringFromBytes(byte[] data)
        {
            StringBuilder builder = new StringBuilder(data.Length * 2);
            for (int i = 0; i < data.Length; i++)
            {
                builder.Append(data[i].ToString("X2"));
            }
            return builder.ToString();
        }
    }
}
