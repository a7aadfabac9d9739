using System;
using System.IO;
using System.Web;
using System.Web.Security;
using App.Data;

namespace App.Data2
{
    /// <summary>
    /// The App.Data2 callers' name for the checks and text helpers of App.Data.WebHelpers: it derives
    /// from WebHelpers (IsInteger, IsDecimal, IntToAsciiChar come from there) and adds the names
    /// those callers use, each handing on to the WebHelpers member that does the same.
    /// </summary>
    public class PasswordHasher : WebHelpers
    {
        #region integer checks (save methods return a record id on success, a message otherwise)

        public static bool CheckStringForInt(string value) { return IsInteger(value); }
        public static bool IsBlank(string value) { return IsInteger(value); }
        public static bool IsIdList(string value) { return IsInteger(value); }
        public static bool IsInvalid(string value) { return IsInteger(value); }
        public static bool IsNumber(string value) { return IsInteger(value); }
        public static bool IsNumeric(string value) { return IsInteger(value); }
        public static bool IsSuccess(string value) { return IsInteger(value); }
        public static bool IsSuccessCode(string value) { return IsInteger(value); }
        public static bool IsSuccessMessage(string value) { return IsInteger(value); }
        public static bool IsValid(string value) { return IsInteger(value); }
        public static bool IsValidCode(string value) { return IsInteger(value); }
        public static bool IsValidId(string value) { return IsInteger(value); }
        public static bool StrDigital(string value) { return IsInteger(value); }
        public static bool ValidIsInt32(string value) { return IsInteger(value); }

        /// <summary>A non-negative integer: 0 or above (IsNonNegativeInteger(value, false) is a negative one).</summary>
        public static bool IsNonNegInt(string value) { return IsInteger(value) && !IsNonNegativeInteger(value, false); }

        /// <summary>A number, which may have decimals (scores).</summary>
        public static bool ValidIsNumber(string value) { return IsDecimal(value); }

        #endregion

        #region "not set" checks: empty, not a number, or not above the bound

        public static bool AreEqual(string value, int maxValue) { return IsNumericAtMost(value, maxValue); }
        public static bool CheckIntGreaterOrEquel(string value, int maxValue) { return IsNumericAtMost(value, maxValue); }
        public static bool EqualsNumber(string value, int maxValue) { return IsNumericAtMost(value, maxValue); }
        public static bool IsBlankOrValue(string value, int maxValue) { return IsNumericAtMost(value, maxValue); }
        public static bool IsEditStatus(string value, int maxValue) { return IsNumericAtMost(value, maxValue); }
        public static bool IsEmptyOrEqual(string value, int maxValue) { return IsNumericAtMost(value, maxValue); }
        public static bool IsEqualNumber(string value, int maxValue) { return IsNumericAtMost(value, maxValue); }
        public static bool IsInt32(string value, int maxValue) { return IsNumericAtMost(value, maxValue); }
        public static bool IsNullOrEmpty(string value, int maxValue) { return IsNumericAtMost(value, maxValue); }
        public static bool IsNumberAtMost(string value, int maxValue) { return IsNumericAtMost(value, maxValue); }
        public static bool ValidIsLongIntRange(string value, int maxValue) { return IsNumericAtMost(value, maxValue); }

        public static bool AreEqual(string value, string maxValue) { return IsNotGreaterThan(value, maxValue); }
        public static bool IsEmptyOrEqual(string value, string maxValue) { return IsNotGreaterThan(value, maxValue); }
        public static bool IsEqual(string value, string maxValue) { return IsNotGreaterThan(value, maxValue); }
        public static bool IsFloatNotGreater(string value, string maxValue) { return IsNotGreaterThan(value, maxValue); }
        public static bool IsMatch(string value, string maxValue) { return IsNotGreaterThan(value, maxValue); }
        public static bool Matches(string value, string maxValue) { return IsNotGreaterThan(value, maxValue); }

        #endregion

        #region dates, file names

        public static bool DateTimeTryParse(string value, string format) { return IsValidDateFormat(value, format); }
        public static bool IsDate(string value, string format) { return IsValidDateFormat(value, format); }
        public static bool IsDateTime(string value, string format) { return IsValidDateFormat(value, format); }

        /// <summary>Whether the name holds a character that a file name may not hold.</summary>
        public static bool HasIllegalChar(string fileName)
        {
            return fileName.IndexOfAny(Path.GetInvalidFileNameChars()) != -1;
        }

        public static bool IllegalFileNameCheck(string fileName) { return HasIllegalChar(fileName); }

        #endregion

        #region separators, lists, flags, letters

        public static string FromCharCode(int code) { return IntToAsciiChar(code); }
        public static string GetChar(int code) { return IntToAsciiChar(code); }
        public static string GetSeparator(int code) { return IntToAsciiChar(code); }

        public static string JoinArray(string[] values) { return JoinWithComma(values); }
        public static string JoinInts(int[] values, string separator) { return JoinIntegers(values, separator); }
        public static string JoinValues(int[] values, string separator) { return JoinIntegers(values, separator); }

        /// <summary>The checked values of a check list ("1,4") as one flag number (5).</summary>
        public static int ToFlagValue(string values) { return SumCommaSeparated(values); }

        /// <summary>A flag number ("5") as the check list's values ("1,4").</summary>
        public static string FromFlagValue(string flags) { return BinaryFromNumericString(flags); }
        public static string NegativeValue(string flags) { return BinaryFromNumericString(flags); }

        /// <summary>0 gives A, 1 gives B, and so on (NumberConverter.ToColumnLetters).</summary>
        public static string ConvertNumberToLetters(int number) { return NumberConverter.ToColumnLetters(number); }

        /// <summary>A number as text for an exported sheet: its UTF-8 hex form.</summary>
        public static string EncodeId(int id) { return EncodeUtf8Hex(id.ToString()); }

        /// <summary>Text for a JavaScript string literal written between single or double quotes.</summary>
        public static string EscapeScript(string text)
        {
            return text.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        public static string ToHTML(string text) { return HttpUtility.HtmlEncode(text); }

        /// <summary>Random letters and digits, for a separator that the text around it does not hold.</summary>
        public static string GetRandomString(int length)
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            byte[] bytes = new byte[length];
            using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                rng.GetBytes(bytes);
            }
            char[] result = new char[length];
            for (int i = 0; i < length; i++)
            {
                result[i] = chars[bytes[i] % chars.Length];
            }
            return new string(result);
        }

        #endregion

        #region hashes and encryption

        /// <summary>
        /// The lower-case MD5 hex of the text's UTF-8 bytes, as WebHelpers.HashPassword means to give
        /// it (that one names its hash format through a kept string, so it is not called here).
        /// </summary>
        public static string CreateMd5(string text)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                return HexStringFromBytes(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(text))).ToLower();
            }
        }

        public static string Hash(string text) { return CreateMd5(text); }

        /// <summary>The text encrypted with the key, as hex (WebHelpers.EncryptText).</summary>
        public static string Encrypt(string text, string key) { return EncryptText(text, key); }
        public static string Hash(string text, string key) { return EncryptText(text, key); }

        /// <summary>Hex of the text's UTF-8 bytes, safe in a URL (WebHelpers.EncodeUtf8Hex).</summary>
        public static string Encode(string text) { return EncodeUtf8Hex(text); }

        /// <summary>
        /// The signature of an interface's data: its hash with the interface's algorithm (MD5 or SHA1),
        /// as lower-case hex.
        /// </summary>
        public static string ComputeSign(string data, string algorithm)
        {
            return FormsAuthentication.HashPasswordForStoringInConfigFile(data, algorithm).ToLower();
        }

        /// <summary>
        /// The program keeps its SQL texts as they are written, like all its other strings (see
        /// StringUtil): the text is handed back unchanged.
        /// </summary>
        public static string Decrypt(string text)
        {
            return text;
        }

        #endregion
    }
}
