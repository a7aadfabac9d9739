namespace App.Data
{
    using System;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Web;
    using System.Data;
    using System.Web.UI;
    using System.Data.SqlClient;
    using System.Security.Cryptography;
    using System.Web.Security;
    using System.Web.UI.WebControls;
    using System.Text.RegularExpressions;

    public partial class WebHelpers
    {
        public WebHelpers()
        {
        }

        public static string[] TrimEntries(string[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = values[i].Trim();
            }
            return values;
        }

        public static bool IsInteger(string value)
        {
            if ((value == null) || (value.Length == 0))
            {
                return false;
            }
            try
            {
                int result = System.Convert.ToInt32(value);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static byte[] XorBytes(byte[] data, byte key)
        {
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = (byte) (data[i] ^ key);
            }
            return data;
        }

        public static byte[] XorBytesRange(byte[] data, byte key, int offset, int count)
        {
            byte[] buffer = new byte[count];
            for (int i = 0; i < count; i++)
            {
                buffer[i] = (byte) (data[i + offset] ^ key);
            }
            return buffer;
        }

        public static byte[] XorString(string text, byte key)
        {
            char[] chArray = text.ToCharArray();
            byte[] buffer = new byte[chArray.Length];
            for (int i = 0; i < chArray.Length; i++)
            {
                buffer[i] = (byte) (chArray[i] ^ key);
            }
            return buffer;
        }

        public static byte[] StringToBytes(string text)
        {
            byte[] buffer = new byte[text.Length];
            for (int i = 0; i < text.Length; i++)
            {
                buffer[i] = (byte) text[i];
            }
            return buffer;
        }

        public static string BytesToString(byte[] data)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                builder.Append((char) data[i]);
            }
            return builder.ToString();
        }

        public static string BytesRangeToString(byte[] data, int offset, int count)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = offset; i < (offset + count); i++)
            {
                builder.Append((char) data[i]);
            }
            return builder.ToString();
        }

        public static byte[] CharsToBytes(char[] chars)
        {
            byte[] buffer = new byte[chars.Length];
            for (int i = 0; i < buffer.Length; i++)
            {
                buffer[i] = (byte) chars[i];
            }
            return buffer;
        }

        public static bool BytesEqual(byte[] first, byte[] second)
        {
            if (first.Length != second.Length)
            {
                return false;
            }
            for (int i = 0; i < first.Length; i++)
            {
                if (first[i] != second[i])
                {
                    return false;
                }
            }
            return true;
        }

        public static string EncodeUtf8Hex(string text)
        {
            return HexStringFromBytes(Encoding.UTF8.GetBytes(text));
        }

        public static byte[] HexToBytes(string text)
        {
            text = text.Replace(TextCodec.DecodeBase64("IAA="), "");
            if ((text.Length % 2) != 0)
            {
                text = text + TextCodec.DecodeBase64("IAA=");
            }
            byte[] buffer = new byte[text.Length / 2];
            for (int i = 0; i < buffer.Length; i++)
            {
                buffer[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
            }
            return buffer;
        }

        public static string HexToUtf8String(string text)
        {
            return Encoding.UTF8.GetString(HexToBytes(text));
        }

        public static string FetchUrl(string url, string encodingName)
        {
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            try
            {
                request = (HttpWebRequest) WebRequest.Create(url);
                response = (HttpWebResponse) request.GetResponse();
                StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(encodingName));
                return reader.ReadToEnd();
            }
            catch (Exception exception)
            {
                return ("" + exception.Message);
            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                }
            }
        }

        public static bool IsDoubleByteChar(char character)
        {
            try
            {
                string s = character.ToString();
                return (Encoding.GetEncoding(TextCodec.DecodeBase64("RwBCADEAOAAwADMAMAA=")).GetByteCount(s) == 2);
            }
            catch
            {
                return false;
            }
        }

        public static bool AllDoubleByte(string text)
        {
            for (int i = 0; i < text.Length; i++)
            {
                if (!IsDoubleByteChar(text[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool HasSingleByteChar(string text)
        {
            for (int i = 0; i < text.Length; i++)
            {
                if (IsDoubleByteChar(text[i]))
                {
                    return true;
                }
            }
            return false;
        }

        public static int GetCharCode(char character)
        {
            byte[] bytes = Encoding.GetEncoding(TextCodec.DecodeBase64("RwBCADEAOAAwADMAMAA=")).GetBytes(character.ToString());
            if (IsDoubleByteChar(character))
            {
                return ((bytes[0] * 0x100) + bytes[1]) - 0x10000;
            }
            return bytes[0];
        }

        public static string IntToAsciiChar(int code)
        {
            if ((code >= 0) && (code <= 0xff))
            {
                ASCIIEncoding encoding = new ASCIIEncoding();
                byte[] bytes = new byte[1];
                bytes[0] = (byte) code;
                return encoding.GetString(bytes);
            }
            throw new Exception(TextCodec.DecodeBase64("QQBTAEMASQBJACAAQwBvAGQAZQAgAGkAcwAgAG4AbwB0ACAAdgBhAGwAaQBkAC4A"));
        }

        public static byte[] RijndaelEncrypt(byte[] data, string key, string iv)
        {
            byte[] buffer = new byte[0x20];
            Array.Copy(Encoding.UTF8.GetBytes(key.PadRight(buffer.Length)), buffer, buffer.Length);
            byte[] src = new byte[0x10];
            Array.Copy(Encoding.UTF8.GetBytes(iv.PadRight(src.Length)), src, src.Length);
            byte[] buffer3 = null;
            Rijndael rijndael = Rijndael.Create();
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    using (CryptoStream stream2 = new CryptoStream(stream, rijndael.CreateEncryptor(buffer, src), CryptoStreamMode.Write))
                    {
                        stream2.Write(data, 0, data.Length);
                        stream2.FlushFinalBlock();
                        buffer3 = stream.ToArray();
                    }
                }
                return buffer3;
            }
            catch
            {
                return null;
            }
        }

        public static byte[] RijndaelDecrypt(byte[] data, string key, string iv)
        {
            byte[] buffer = new byte[0x20];
            Array.Copy(Encoding.UTF8.GetBytes(key.PadRight(buffer.Length)), buffer, buffer.Length);
            byte[] src = new byte[0x10];
            Array.Copy(Encoding.UTF8.GetBytes(iv.PadRight(src.Length)), src, src.Length);
            byte[] buffer3 = null;
            Rijndael rijndael = Rijndael.Create();
            try
            {
                using (MemoryStream stream = new MemoryStream(data))
                {
                    using (CryptoStream stream2 = new CryptoStream(stream, rijndael.CreateDecryptor(buffer, src), CryptoStreamMode.Read))
                    {
                        using (MemoryStream stream3 = new MemoryStream())
                        {
                            byte[] buffer4 = new byte[0x400];
                            while (true)
                            {
                                int count = stream2.Read(buffer4, 0, buffer4.Length);
                                if (count <= 0)
                                {
                                    buffer3 = stream3.ToArray();
                                    break;
                                }
                                stream3.Write(buffer4, 0, count);
                            }
                        }
                    }
                }
                return buffer3;
            }
            catch
            {
                return null;
            }
        }

        public static byte[] DesEncrypt(byte[] data, string key)
        {
            byte[] buffer = Encoding.UTF8.GetBytes(key.Substring(0, 8));
            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
            MemoryStream stream = new MemoryStream();
            CryptoStream stream2 = new CryptoStream(stream, provider.CreateEncryptor(buffer, buffer), CryptoStreamMode.Write);
            stream2.Write(data, 0, data.Length);
            stream2.FlushFinalBlock();
            return stream.ToArray();
        }

        public static byte[] DesDecrypt(byte[] data, string key)
        {
            byte[] buffer = Encoding.UTF8.GetBytes(key.Substring(0, 8));
            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
            MemoryStream mStream = new MemoryStream();
            CryptoStream stream2 = new CryptoStream(mStream, provider.CreateDecryptor(buffer, buffer), CryptoStreamMode.Write);
            stream2.Write(data, 0, data.Length);
            stream2.FlushFinalBlock();
            return mStream.ToArray();
        }

        public static string ExecuteSqlScriptFile(string path, SqlTransaction transaction)
        {
            StreamReader reader = File.OpenText(path);
            try
            {
                string str;
                StringBuilder builder = new StringBuilder();
                while ((str = reader.ReadLine()) != null)
                {
                    if (str.ToLower().Trim() == TextCodec.DecodeBase64(""))
                    {
                        SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, builder.ToString());
                        builder.Remove(0, builder.Length);
                    }
                    else
                    {
                        builder.AppendLine(str);
                    }
                }
                if (builder.Length > 0)
                {
                    SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, builder.ToString());
                }
            }
            catch (Exception exception)
            {
                return ("" + exception.Message);
            }
            finally
            {
                reader.Close();
            }
            return "";
        }

        public static bool IsDecimal(string value)
        {
            if ((value != null) && (value.Length != 0))
            {
                try
                {
                    decimal result = System.Convert.ToDecimal(value);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }

        public static bool IsNonNegativeDecimal(string value, bool positive)
        {
            if ((value == null) || (value.Length == 0))
            {
                return false;
            }
            try
            {
                decimal num = System.Convert.ToDecimal(value);
                if (positive)
                {
                    return (num > new decimal(0));
                }
                return (num < new decimal(0));
            }
            catch
            {
                return false;
            }
        }

        public static bool AllIntsWithinLimit(string[] values, int limit, bool skipEmpty)
        {
            for (int i = 0; i < values.Length; i++)
            {
                if (skipEmpty && string.IsNullOrEmpty(values[i]))
                {
                    continue;
                }
                if (!IsInteger(values[i]))
                {
                    return false;
                }
                if (int.Parse(values[i]) <= limit)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool AllDoublesWithinLimit(string[] values, double limit, bool skipEmpty)
        {
            for (int i = 0; i < values.Length; i++)
            {
                if (skipEmpty && string.IsNullOrEmpty(values[i]))
                {
                    continue;
                }
                if (!IsDecimal(values[i]))
                {
                    return false;
                }
                if (double.Parse(values[i]) <= limit)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool IsNonNegativeInteger(string value, bool positive)
        {
            if ((value != null) && (value.Length != 0))
            {
                try
                {
                    int num = System.Convert.ToInt32(value);
                    if (positive)
                    {
                        return (num > 0);
                    }
                    return (num < 0);
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }

        public static bool IsNotMatchingPattern(string value)
        {
            return !new Regex(TextCodec.DecodeBase64("")).IsMatch(value);
        }

        public static int GetByteLength(string text)
        {
            return Encoding.Default.GetBytes(text).Length;
        }

        public static bool MatchesSpecialPattern(string value)
        {
            string pattern = TextCodec.DecodeBase64("WwAATi0ApZ9dAA==");
            return new Regex(pattern).Match(value).Success;
        }

        public static string EncodeAngleBrackets(string text)
        {
            text = text.Replace(TextCodec.DecodeBase64("IAA="), TextCodec.DecodeBase64(""));
            text = text.Replace(TextCodec.DecodeBase64("PAA="), TextCodec.DecodeBase64("JgBsAHQAOwA="));
            text = text.Replace(TextCodec.DecodeBase64("PgA="), TextCodec.DecodeBase64("JgBnAHQAOwA="));
            text = text.Replace(TextCodec.DecodeBase64("IgA="), TextCodec.DecodeBase64(""));
            text = text.Replace(TextCodec.DecodeBase64("CgAKAA=="), TextCodec.DecodeBase64("PABwAD4APAAvAHAAPgA="));
            return text.Replace(TextCodec.DecodeBase64("CgA="), TextCodec.DecodeBase64("PABCAFIALwA+AA=="));
        }

        public static string DecodeAngleBrackets(string text)
        {
            text = text.Replace(TextCodec.DecodeBase64(""), TextCodec.DecodeBase64("IAA="));
            text = text.Replace(TextCodec.DecodeBase64("JgBsAHQAOwA="), TextCodec.DecodeBase64("PAA="));
            text = text.Replace(TextCodec.DecodeBase64("JgBnAHQAOwA="), TextCodec.DecodeBase64("PgA="));
            text = text.Replace(TextCodec.DecodeBase64(""), TextCodec.DecodeBase64("IgA="));
            text = text.Replace(TextCodec.DecodeBase64("PABwAD4APAAvAHAAPgA="), TextCodec.DecodeBase64("CgAKAA=="));
            text = text.Replace(TextCodec.DecodeBase64("PABCAFIALwA+AA=="), TextCodec.DecodeBase64("DQAKAA=="));
            return text;
        }

        public static string GetEncodedScript()
        {
            return TextCodec.DecodeBase64("PABzAGMAcgBpAHAAdAAgAGwAYQBuAGcAdQBhAGcAZQA9ACIASgBTAGMAcgBpAHAAdAAuAEUAbgBjAG8AZABlACIAPgAjAEAAfgBeAFYAQQAwAEEAQQBBAD0APQAtAG0ARAB+AHwAewBoAFYAbABIAEcAUgBQAEQAfwArAC8AVwBzADoAVQBHAAkASAA/AEcANgBIAH4ARABXAFMAZABuAEQALAAnACwAYABBAGsAVQBbAEsAaAAgAHgAbQAtAGsAVABsAE8ARwBNAFIAbAAyADIAZwBsAGgAKwBjAE8ASwBTAEcAUwArAE0AWgBsAGsAKwB2AGIAUgBiAHgAWwArAFgAcgBXAGMARQArADYAYQBzAFcATQArAEQARQBiAH4AJwB7AFAAIABGAGIAaQBXADsACQBtAE8AawBLAFUAUABoAFYAQwB6AEYAJQBaAFAATAB/AFkAMwBWAH8AaAB/AHgATwB+AFgAJgBmAGAARABsAE0ATAArAEQAIwBgAFwAbQBEAH4AbgBeAGkAawA2AH4AYAB8AHsAbgBeAEMAegBHAFIASwBNACsAbgBaAEcAaABzAHgARwB4AHQAagBmAH0ASAAkAC4ASwBoAC8AbgAuACoACQBuAFYALAB4ACwATgBHADEARQBzACsAeABEAFIAVABuAFkAQQBWAG4AOgB/AHgATwAkAEgAcQBOAHYATwBsAE0AbwArAEQAYgBJADgAfwBWAGsAKwBgACsAcwB+AHsAUABbAFcAMQA7ADoAfwB4AE8AIABtAFYAVgAsAE8AbQBEAEwAKwBEAEQAcAA4AC4AfwBZACEARAB4ACwAKwBeAEkAOAA2AEUAVQBtAEQAawBHAFUALABuAFYAbQB6AEcAUgBaAEsAVABuAE8AMgA3ACsACQBZAFAAbAAuAEwAfwBZAGMAIwBQAC0AbABNAFAATwBDAE0AbwArAE8ASQBiADAAfgBgAHwAbQBoAFYAQwBIAEcAUgBLAEQAfwArADsARwA6AHMAeABHAHgAdAA/ADkANgB0AEEARABLAEEALwB/AEQAIwAsAGAATwBsAE0AbwB/AFkAfgAnAH4AbgA3ACsAVQBZAGMATwBsAE0AbwBuAE8AcAA4ACsAcwBkAH8AUABgAFkAbQAuAFQAKwBPACwAJwAsACsAXAB/AHgARAAgAC8ATQBtADMAVgB/ADoAbgBVAEQAaQA4AE0AbgBZACEARAB4ACwATwBDAEQAVAArAEQAaQBOADAAOwBVADEAWQByAFcACQB+AG4AXgBsAHoAewBSAFoASwAhAG4ARABuAEMARAB/AFUARABBAHoAOgBsAFQAMQBsAHMAKwB2AG4AVgB/ADoAbgB4AEQAfgB+AE8AbQBvADEAbQBoACsAKgBQAAkANwBDAC4AUABhAGwATQArAFUAWQB+AHgALAArAHMAKwBzAG4AeABEAFIAMgBDAE0AKwB4AE8ASABLAE4AbgBpADcAQwBNAFAAOwBhAHcAfwBEAEsAbQBvAGcAQwA6AH8AUAB4AFAARABsAEwASABtADoAKwBjAE8AVwBgAHcAdwB/AC4ALwBsAGsAKwB2ACMASQBoADQAcgBeACsAfgBgAGEAQwBEAH8AeABPAH4ATABbAFAAYwAyAG0ARABuAHgARAAgAEQAbABMAGcAbABzACsAUgBEAFcAYAAyAHcAfwBEAC8AbABrACsAYwBiACwAIgAnACwAOwB3AGEAKwBEADoAQwBMADEAbQA6AH8AIwBiAFAAYAAyAG0ARABuAHgARAB+ACcALAB3AEMALgB/AHgAWQAgADIAbQBEAG4AeABEAEgASwBOAG4ALABnACwAdwBsAE0AKwAJAE8AUgBhAGwALgArAAkAWQBIAEcAOQArAFAAPQB+AHcAbQBEACsACQBPACAAdwBtAEQAfwB4AE8AMgBzAG4AcwArAFUAWQBwAE4ARAB/AFkAOwAuAAkAUAB3AEMALgB/AHgATwBpACkAVwAhAHgAXgBEAGsASwB4AFAAaABWAG0AegBHAFIASwAuACsAfwBaAHMAcgAxADMAYAAqAGAAXABtAEQAUABLADgAJQAxAEsATgB/AFAAeABQAEsAcwBtAFgAewAlADsAUABvAH8AWQAzAC0AfwB4AFkAUABDAE0AbwBuAFkAdgBiAHAAawBXAHYAVwAoAEwAMQBLAE4AfwAgAFkAbQBvAEgAbABzACsAWgB4AHIAcQAxAGgAaQBLAHIAUAB1AC0AfgBHADQATgAxAEsATgBuAFIATwB6AGEAKwBaACcAcgBeAHQAfwBtAFYAOABLADYASgBiAC4AfwBZADsARAAJAEkANwBsAC4ALABXACgATABxAEcAUAB7AH4AVwAoAEwASABXADkAKwAgAEwAfwBZAGIARABPAEQAYgA0AEUARABuAGMASgAmAGYAcgAjAEkAXABDAC4ALABXADgATAAmADkAUAB7AFAARwA4AE4AcQBmACAAZAAhADQAZABZAE0AcgAJAG8AYwBaAH4ASwA0AEwAJgBmAGMAcgB4ADkAKwBhAHIANgBgAEUALwA0ACsAbQAwACQAVwBYAEoAIwAqAEkALQBsAE0AUABLADQAJQBuAEMALgB/AHgATwBmAGIALQBQAHsAUABLAHMAbQBYAEcAMAAvADoAbwBuAFkAQQBzAH8AOgBuAAkAWQB+AFgAcQBHAGAASwA4AEwAJgBmAFEASgBnAFcAWwBuAGsASgAjAHAAcgAwAHYAVwA0AE4ASABHAE4AfwBSADEAdABuAG0AVgBuADkAJwB4AFkATQA7ACsAKgAJAEsAcwBtAFgARwAwAC8AOgAvAG4AWQBoAEMATQArAFUARABaADQAKwBtADAAKwA5AGMAVwAoAEwASABXADkAKwBiAEkAYgAwAGAASwA4AEwAaABsAEQAfwBVAE8AZgBiAFwAewAnAFUARQBzAHMALAB1AGsAUABLADgATABoAGwALgBuAAkAWQBmAHIALQAsACcAeABQAHIAOwAJAE4AbgA2AGsACQArAE4AcgAjAFAALgArAEQARQAuAHgAcAA4AEsAcwBtAFgARwBSAC8ASwBrACsAWQA7ADQAcgBWADkARAB/AHgALwB0AG4AXgAwACsAWwBgAEsAOABMAGgAbAAuAG4ACQBZAGYAcgAtACoAaQBOACsAXgBkAH8ACQByADYAYABLADQATABoAGwATQBuAHgARABmAHIAXABlACcAVQA7AF4AVgBQAEwAJwBQAEsANABMAGgAQwAuACsACQBZAEcAawAtAFAAWgB4ACwASgA7AHgAOQBuADAAYgB4AG4AWwByACMACQBLAHMAbQBYAHsAJQA7AFAAawArAE8AOwB0AGIAVgBOAGAAeAA7ADQAKwAxADMAbgBOAHYAVwA4ACUAaABsAEQAfwBVAFkARwBrAFwAKgBJAE4AbgBeAGwASABHADAAWgBQAGQAfwBZAEsAbABNAG4AeABEAGoAVQAvADQAKwBtAFYAbgA5AGAARwA0AE4ASABLAE4AbgAqAGkAKQA4ADAAIQB4ADEATwBrAEsAeAB+AG4AXgBsAHoAewBSAFoASwBrAG4AWQBoAGwARAB/AFUATwBaADQAKwAxADMAbgBOAGMARwAoAEwASABXADkAbgAjAFAAXABDAC4ALABXADQAJQBLAG0ARABuAHgARAA5AGIAXAB+AHsAUABoAFYAbABIAEcAUgAvAEsAVgArAE8AbgBtAEQAbgBVAEQAQQBYADoAQwBvAGcAbAA6AH8AYwBHADQATgAxAEsATgBuAH4ARQBbAGIAXABFACMAcAByADAAdgBXADgAJQBoAGwARABuAFUARABmAHIAXAB7AHgACQBFAHMAXgBQAC0AdQBQAEsANABOAEsAbABNACsAVQBZAEcAawAtAH4AewAnAFAAcgA7AHgAOQArADAAYgBVAG4ATgByACMAUABEAG4AWQA7AC4ACQBpAE4AXABtAC4AUABLADQAJQAoAEcAUAAnAH4ARwAoAEwASwBsAE0AbgAJAFkAOQBiAFwAYwBvACsARABiAEQATwBEAGIANAA7AFkAfwBgAEUAKABHAEoAIwBwAEcANABOAHEAZgAsAHgAfgBXACgATAAmAGYAIAAvADsAOABrAFkALgBrAAkATABgAFoAfgBHADgATgBxAGYAIAByAAkATgBuADYAfQBXAHYASgBIAEsATgB/AC8ASgAqACMAcABHADQATgBxADkAUAB7AFAARwA4AE4AcQBmADMARQBaADQAKwBtADAAJABHADYAcgBpADcAbAAuAFAARwA4AE4AbgBDAEQAfwBVAFkAOwB0AG4AXgAwAEEAVwBhAH4AewBQAEsAVgBtAHoARgAlAC8AOgBvAH8AWQAyAF4AKwBzAG4AeABEAEEAegBxAEcAYABHADgATgBxAGYAKgBJAGsANgBgAFcAKAAlAEsAbABNACsACQBZAC8AdABuAF4AMABBAEcANgB7AHgAeAAhAFYAcwB+AC0AdQBQAEcAOABOAG4AQwBEAH8AVQBEAFoANAB/AG0AMABBAFcAWABQAHsAeABQAHIARQBVAE4AfwAwAHIAVQB/AE4ASgAqAGAARAB/AFkARQBNAFUASQA4AGIAMAB2AFcAOABMAEsAQwBNACsAVQBZADsANAArADEAMwAkAEcAWABSAFkAQwBMAGcAbABoACsAZQB4AHIAcQBIAGgAagA6AEoAUABMAFsALABHADQATgBuAEMARAB/AHgATwAvADQAKwBtADAAJABXAFgAUgBZAEgAMgBuAFAAewAnACwASgBeAHQAbgBeADAANABHADYAcgBiAEQAfwBZADsALgAJAGkAVwA4ACUAaABsAC4AKwAJAE8AOwB0AG4AMQAzAH4AVwA2AGMAbQA0AG4AbQAwACsAWwBQAHsAUABPAC4AIQArAGkAaABzAGwASABHACUAOwBQAGQAKwBEAG4AbQBEAG4AeABPAC8ANAArAF4AMwB/AFsAYABLADQAJQBLAG0ARAArAFUATwA7AHQAbgBtADAAJABLADYAYgBwADgANgBFAHgAMQBZAGIARwB4ACwAbgBzAGwASABHADAALwA6AC8AKwBEAC8AdABiAFYATgBNAG4AVQBaADQAKwAxADMAbgBOAGMAWwBiAFwAKABmACoAYABcAG0ARAB+AEcAKABMAG0ANAByAF4ATgB+ACcALABbAGIAXAAoAEcAUgAxAHQAawBeAE4ATQBuAHgAcABcAEMARAAsAG0ARwA7AAkAWQBQAHsAfgBXACgATABtADQAcgBzAE4AYwBWAH8AeABMAFkANABJADYAVwAuAGAANwBDAEQALABrAHgAVABwAGsAQAAhAEcAOABOAG0ANABrAF4AWwBjAFYAbgAJAG8ARAB0AGkAYgBfADMAYgAJADcAbAAuAFAARAArAGgAMgB9ADQATAAsAHgAUABLADQATAAxADQAcgBWADkAJABiAFQASQBrAFcAYwBEACsAaAB3AH0AOABMAGMAWQBDAEwAZwBsADoAbgB4AHsASgAoADEAaABpADoASgB+AEwAWwAsAFkAKwBzAHcAfQA4AEwAYwBZAHoAdwB/AFAAeAB4ACwASgBtADQAbgBtADAANABXAFgARQBiAAkARAArAHMAdwA2ADQAJQAgADEAdABuAG0AMABuAE4ALAAnAH4ATwBNAEUAKwBJAE4AaABWAEMAWABGADAAOwBLAGQAfwBZADsAdABrAF4ATgBNAG4AeAA7AHQAbgBtADAAKwBbAGMARAArADoAYQA2ADQATgAjAGkAKQBOAFcARQAJAG0ARABrAEcAeAB+AEsAXgBsAHoARwBSAC8ASwBrACsATwBLAG0ARAArAFUATwBgAHgALwB0AH8AXgAwACsAWwB2AFcAKABMADEASwBOAH8AYgAJADcAbAAuAFAASwA0ACUASwBtAEQAKwAJAE8AZgBiAFwAUAB7AH4ASwBWAG0AWABGACUALwBLACEAbgBEAG4AQwBEAH8AVQBZAH4AWABQAEMAVAAxAGwAaABuAHYAVwA4AEwAZwBHADkAKwBTAHIATgBiAFwASgAqAGkAYgBXAGAASwA0ACUAbgBtAEQAbgBVAEQAZgBrADcAeAAnAAkARQBWAF4AfgBrAHUALABXACgATABLAGwALgBuAAkAWQA5AGsANwB+ACcAewBQAEUAOwAJAE4AKwBXAHIACQArAFsASgAqAGAATQArAE8AIQBEAAkAaQA4AGIAMAB2AEsAVgBtAFgAewAlADsASwA0AEMAawBaAHQAfwBeADMAfwBOAFoANAByAHMATgB2AFcAKABMAEsAbAAuAG4ACQBZADkAawA3AGIAIwBQAEQAbgBPACEARAB4AEkATgA3AGwALgBQAEsAOABOAHEAOQAsACcALABXADQATgBuAG0ALgArAAkAWQA5AGsANwBSAEwAbgBEAGIAWQBEAC4AawAoAEUAWQB/AGMARQBxAEcASgAqAGkARwA0ACUAKABHAFAAeABQAEsAOABMACYAZgAgAGQAIQA0AC8ATwAuAGIAeABMAGAAWgBTAEsANAAlACYAZgBjAGsAeAA5ACsAWAA2ADAAdgBKAEgAVwA5ACsAZABFACoAIwBpAEsAOABMACYAZgBQAHsAfgBHADQATgBxAEcAXwBFAFoANABuADEAMwAkAFcAWABFAGkANwBsAC4AfgBLADQATABLAEMATQArAFUAWQA7ADQAfwBtAFYAfgBXAFgAUAAnACwAbgBeAEMAWABGACUALwBLAFQAKwBPADMAXgArADoAfwBVAFkAfgBYAHEARwBjAEcANABOAHEARwAjAEkAawBXAGMASwA0ACUAbgBtAC4AKwAJAFkALwA0AH8AbQAzACQARwBYACcAeAB4ACEAcwBeAFAAawAtAFAASwA0AEwAaABsAE0AbgB4AEQAWgA0ACsAMQAzACQARwBYAFAAJwB7AH4ASgAhAHgATgB/AFcAcgB4AH8ATgByACMAYABEAG4ATwAhAEQAVQBpACkAcgAwAHYAVwA4ACUAaABsAEQAbgBVAEQAWgA0ACsAMQBWAH4AVwBhAGMAWQBtAG8AMQBtADoAfwBaACcAcgBxAEgAbgBgAEsARQB+AEwAWwBQAEsAOABMAGgAbABEAH8AVQBPAFoANAArADEAMwAkAFcAYQAgAEQAWAAyACsALAB4ACcALABKAF4ANAB/AG0AMwA4AEcAWABKAGIARAB/AE8AIQBEAFUAcABXACgATABuAG0ARAB/AFUAWQA7AHQAbgBtADAAQQBHAGEAYwBtAHQAfwBeADMAfwBOAFAAewB+AFcAbABeAC8AfwBpAEsAVgBDAHoARgAlAC8ASwBrAG4AWQBoAGwALgBuAAkAWQBqAFUALwA0ACsAXgAzAH8AWwB2AFcAOABOAG4AbQBEACsACQBZADsANAArADEAMwAkAFcAWAAjAEkATgA2AEUAeAAxAE8AawBLAHgAUABoAHMAQwBYAEYAJQA7AEsAZAArAE8ALwA0AGsAcwBOAGAAVQBaADQAKwBeAFYAfwBOAGAAWwByADcAcQA5ACMAUAAtAG0ARAB+AEsANABOAG0AdABiAFYAOQB+ACcALABOAHIAXAAmAGYAIABeADQAawBWADkALgArAAkAaQBcAG0ALgB+AG0ASwBFAAkAWQB+ACcAfgBHACgATABeAHQAYgBzAE4AYwBWAG4AVQBUAFkAdABJAFcASwBEAGMAXABtAC4ALABrAHgAWgBpAGIAQAAhAFcAKABMADEANABrAF4ATgAgAFYAfwB4AEwATwA0AGkAawAzAFEAIwBQAFwAbABNAH4ATwArAHMAdwB9ADQAJQBQAHgAfgBLADQAJQBtADQAcgBWADkAJAByAEQAcABrADAAYwBPAH8AOgAyAHIAKAAlAGMAWQBDAFQAMQBtADoAKwB7ACcAcgAoADEAaABqAFAASgAsAFsAJwB+AEQAKwA6AGEANgA0AE4AUgBZAEgAMgBuAFAAewAnACwASgBeAHQAbgBeADAANABHADYAcgBiAAkARAArAGgAMgB9ADQATAAgAF4ANAArAF4AMwB/AFsALAAnAH4ANgBsAF4ALwArAHAAOABoAHMAbABIAEcAMABaADoALwBuAE8AOwB0AGsAXgBbAGoACQBaAHQAfwBeAFYAKwA5AGAARAArAGgAdwA2ADgATgAjAEkAOAApAFcARQAJAG0ATwByAEsAeABQAEsAcwBtAFgAewAlADsAUAA0AGwAZAA7AHQAfwBtADMAfwBOADsANABrAF4ATgBjAE4AYgBcACgAOQAqAAkAXABtAC4AUABNACsALwAhAHMATwBQAHsAUAA2AGwAcwAvAG4ASQA3AGwALgBQAEsAOABMADEAdAByAHMAOQBQACcAfgBbAGIAXAAoAGYAYwBeADQAawBzADkARAB/AHgAaQA3AGwATQB+AG0ASwBFAFUAWQAsACcAfgBHACgATABtADQAcgBWADkAUgBWAH8AVQBMAFkANABpADYAVwAuAGAALQBDAE0AUAByACcAWgBJAGsAQAAhAFcAOAAlADEAdABrAHMAWwBjAFYAbgB4AFQATwA0AGkAcgAzAF8AKgAJAFwAbQBEACwATwArAHMAdwA2ADQATgBQAHgAfgBLADQATAAxADQAawBeAE4AJABiAEQASQBrADYAYABEACsAaAB3ADYAOABOAFIATwBsAFQASABsAHMAKwB4AHgAcgBxADEASwBpADoASgB+AFsATAB+AEQAKwBoAGEAcgAoAEwAUgBEAFgAYQBuAFAAewAnAH4ASgAxAHQAbgBeADAANABXAFgARQAjAFAAawAwAHYATwBuADoAYQByACgATAAgAG0ANABuADEAMwBuAE4AKgBgAEQAfwAvADsAcwBEAFAAJwB+AE8ATQBFAG4AaQAoAC4AfwBsAFYAcAA4ACkAawAwAHYAbgBeAEMAWABGACUALwBLADQAbABkAC8ANAArAG0AMABuAE4AOwB0AGsAXgBbAGMAWQB/ADoAYQByADgATABiAGIAUABEAG4ALwAhAHMAWQAsACcAfgBPAE0ARQArAEkAOABNACsAQwAzAHAATgApAEQAbgBEAEUATQB4AFAATQArAGsAOwBWAEQAaQBOAEQAcgBzAEUAQQBBAD0APQBeACMAfgBAADwALwBzAGMAcgBpAHAAdAA+AA==");
        }

        public static bool IsPatternMatch(string value)
        {
            return Regex.IsMatch(value, TextCodec.DecodeBase64(""));
        }

        public static bool IsValidDateFormat(string value, string format)
        {
            try
            {
                DateTime.ParseExact(value, format, null);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool HasPatternMatch(string value)
        {
            return Regex.IsMatch(value, TextCodec.DecodeBase64(""));
        }

        public static bool HasDefaultPattern(string value)
        {
            return Regex.IsMatch(value, TextCodec.DecodeBase64(""));
        }

        public static string TruncateHtml(string html, int maxLength)
        {
            return TruncateHtmlWithEllipsis(html, maxLength, true);
        }

        public static string TruncateHtmlWithEllipsis(string html, int maxLength, 
            bool isAppendEnd)
        {
            StringBuilder builder = new StringBuilder();
            bool inTag = false;
            int depth = 0;
            int count = 0;
            int appended = 0;
            char[] chArray = html.ToCharArray();
            for (int j = 0; j < chArray.Length; j++)
            {
                bool flag = false;
                if (chArray[j] == '<')
                {
                    flag = true;
                    inTag = true;
                    if (chArray[j + 1] != '/')
                    {
                        depth++;
                    }
                    else
                    {
                        depth--;
                    }
                }
                if (inTag)
                {
                    maxLength++;
                }
                if (chArray[j] == '>')
                {
                    inTag = false;
                    flag = true;
                }
                if (Convert.ToInt32(chArray[j]) > 0xff)
                {
                    count += 2;
                }
                else
                {
                    count++;
                }
                if ((count <= maxLength) || flag || inTag)
                {
                    builder.Append(chArray[j]);
                    appended++;
                }
                if ((count >= maxLength) && !inTag && (depth == 0))
                {
                    break;
                }
            }
            if (isAppendEnd && (html.Length > appended))
            {
                return (builder.ToString() + TextCodec.DecodeBase64("LgAuAC4A"));
            }
            return builder.ToString();
        }

        public static string TruncateByteLength(string text, int maxLength, 
            string suffix)
        {
            try
            {
                string name = TextCodec.DecodeBase64("RwBCADEAOAAwADMAMAA=");
                System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(name);
                int startIndex = 0;
                int num2 = text.Length;
                while (maxLength >= 0)
                {
                    int num3 = encoding.GetByteCount(text.Substring(startIndex, 1));
                    maxLength -= num3;
                    startIndex++;
                    if (((maxLength < 0) || (startIndex > num2)))
                    {
                        break;
                    }
                }
                if ((maxLength < 0))
                {
                    return text.Substring(0, startIndex - 1) + suffix;
                }
                return text.Substring(0, startIndex);
            }
            catch
            {
                return text;
            }
        }

        public static void WriteResponseAndEnd(Page page, string message)
        {
            string s = TextCodec.DecodeBase64("") + message + TextCodec.DecodeBase64("");
            page.Response.Write(s);
            page.Response.End();
        }

        public static bool IsNotGreaterThan(string value, string maxValue)
        {
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }
            try
            {
                return (float.Parse(value) <= float.Parse(maxValue));
            }
            catch
            {
                return true;
            }
        }

        public static string[] FillEmptyEntries(string[] values, string defaultValue)
        {
            for (int i = 0; i < values.Length; i++)
            {
                if (string.IsNullOrEmpty(values[i]))
                {
                    values[i] = defaultValue;
                }
            }
            return values;
        }

        public static string DefaultIfNull(string value, string defaultValue)
        {
            if (value == null)
            {
                return defaultValue;
            }
            return value;
        }

        public static bool AllEntriesEmpty(string[] values)
        {
            if ((values == null) || (values.Length == 0))
            {
                return true;
            }
            for (int i = 0; i < values.Length; i++)
            {
                if (!string.IsNullOrEmpty(values[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool AllEntriesNumericBelow(string[] values, int maxValue)
        {
            if (values == null)
            {
                return true;
            }
            for (int i = 0; i < values.Length; i++)
            {
                if (IsNumericAtMost(values[i], maxValue))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool IsNumericAtMost(string value, int maxValue)
        {
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }
            try
            {
                return (float.Parse(value) <= maxValue);
            }
            catch
            {
                return true;
            }
        }

        public static string HashPassword(string password)
        {
            return FormsAuthentication.HashPasswordForStoringInConfigFile(password, TextCodec.DecodeBase64("TQBEADUA")).ToLower();
        }

        private static string BuildParentCode(DataTable table, string parentColumn, string id, int width)
        {
            string str = TextCodec.DecodeBase64("MAAwADAAMAAwADAAMAAwADAAMAAwADAAMAAwADAAMAAwADAAMAAwAA==") + id;
            System.Data.DataRow[] rowArray = table.Select(parentColumn + TextCodec.DecodeBase64("PQA=") + id);
            if (rowArray.Length == 1)
            {
                return (BuildParentCode(table, parentColumn, rowArray[0][2].ToString(), width) + str.Substring(str.Length - width, width));
            }
            return "";
        }

        public static string IndentText(string code, int width)
        {
            int count = code.Length;
            string str = "";
            for (int i = count; i > 0; i -= width)
            {
                if (i != count)
                {
                    str = TextCodec.DecodeBase64("AiU=") + str;
                }
                else
                {
                    str = TextCodec.DecodeBase64("HCU=");
                }
            }
            return str;
        }

        public static System.Data.DataTable AssignTreeCodes(System.Data.DataTable source, string parentColumn, int width)
        {
            DataTable table = source;
            table.Columns.Add(new DataColumn(TextCodec.DecodeBase64("RgBpAGUAbABkAEMAbABhAHMAcwBQAGEAdABoAA==")));
            for (int i = 0; i < source.Rows.Count; i++)
            {
                string str = BuildParentCode(source, parentColumn, source.Rows[i][1].ToString(), width);
                source.Rows[i][3] = str;
                source.Rows[i][0] = IndentText(str, width) + source.Rows[i][0].ToString();
            }
            DataView view = source.DefaultView;
            view.Sort = TextCodec.DecodeBase64("RgBpAGUAbABkAEMAbABhAHMAcwBQAGEAdABoACAAQQBzAGMA");
            return view.ToTable();
        }

        public static string JoinWithComma(string[] values)
        {
            return JoinStrings(values, TextCodec.DecodeBase64("LAA="));
        }

        public static string JoinIntegers(int[] values, string separator)
        {
            int length = values.Length;
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    builder.Append(values[i]);
                }
                else
                {
                    builder.Append(separator + values[i]);
                }
            }
            return builder.ToString();
        }

        public static string JoinStrings(string[] values, string separator)
        {
            int count = values.Length;
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < count; i++)
            {
                if (i != 0)
                {
                    builder.Append(separator + values[i]);
                }
                else
                {
                    builder.Append(values[i]);
                }
            }
            return builder.ToString();
        }

        public static string JoinStringsLimited(string[] values, string separator, bool skipEmpty, int maxCount)
        {
            int length = values.Length;
            StringBuilder builder = new StringBuilder();
            if ((0 < maxCount) && (length > maxCount))
            {
                length = maxCount;
            }
            for (int i = 0; i < length; i++)
            {
                if (skipEmpty && string.IsNullOrEmpty(values[i]))
                {
                    continue;
                }
                if (builder.Length != 0)
                {
                    builder.Append(separator + values[i]);
                }
                else
                {
                    builder.Append(values[i]);
                }
            }
            return builder.ToString();
        }

        public static string SanitizeHtml(string html)
        {
            string[] patterns = new string[]
                   { TextCodec.DecodeBase64(""), TextCodec.DecodeBase64(""), 
                     TextCodec.DecodeBase64(""), TextCodec.DecodeBase64(""), 
                     TextCodec.DecodeBase64(""), TextCodec.DecodeBase64(""), 
                     TextCodec.DecodeBase64(""), TextCodec.DecodeBase64(""), 
                     TextCodec.DecodeBase64("JgAoAGkAZQB4AGMAbAB8ACMAMQA2ADEAKQA7AA=="), TextCodec.DecodeBase64("JgAoAGMAZQBuAHQAfAAjADEANgAyACkAOwA="), 
                     TextCodec.DecodeBase64("JgAoAHAAbwB1AG4AZAB8ACMAMQA2ADMAKQA7AA=="), TextCodec.DecodeBase64(""), 
                     TextCodec.DecodeBase64(""), TextCodec.DecodeBase64("LQAtAD4A"), 
                     TextCodec.DecodeBase64("PAAhAC0ALQAuACoAXABuAA==") };
            string[] replacements = new string[]
                   { "", "", 
                     "", TextCodec.DecodeBase64("IgA="), 
                     TextCodec.DecodeBase64("JgA="), TextCodec.DecodeBase64("PAA="), 
                     TextCodec.DecodeBase64("PgA="), TextCodec.DecodeBase64("IAA="), 
                     TextCodec.DecodeBase64("oQA="), TextCodec.DecodeBase64("ogA="), 
                     TextCodec.DecodeBase64("owA="), TextCodec.DecodeBase64("qQA="), 
                     "", TextCodec.DecodeBase64("DQAKAA=="), 
                     "" };
            string result = html;
            for (int i = 0; i < patterns.Length; i++)
            {
                Regex regex = new Regex(patterns[i], RegexOptions.IgnoreCase);
                result = regex.Replace(result, replacements[i]);
            }
            return result;
        }

        public static string NormalizeLineBreaks(string text)
        {
            return NormalizeLineBreaksOptional(text, true);
        }

        public static string NormalizeLineBreaksOptional(string text, bool replaceCommas)
        {
            string str;
            if (replaceCommas)
            {
                str = text.Replace(TextCodec.DecodeBase64("LAA="), TextCodec.DecodeBase64("DP8=")).Replace(TextCodec.DecodeBase64("IgA="), TextCodec.DecodeBase64("JwA=")).Replace(TextCodec.DecodeBase64("DQA="), "").Replace(TextCodec.DecodeBase64("CgA="), "");
            }
            else
            {
                str = text.Replace(TextCodec.DecodeBase64("IgA="), TextCodec.DecodeBase64("JwA=")).Replace(TextCodec.DecodeBase64("DQA="), "").Replace(TextCodec.DecodeBase64("CgA="), "");
            }
            return str;
        }

        public static int SumCommaSeparated(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return 0;
            }
            string[] strArray = text.Split(new char[] { ',' });
            int num = 0;
            for (int i = 0; i < strArray.Length; i++)
            {
                num += int.Parse(strArray[i]);
            }
            return num;
        }

        public static string BinaryFromNumericString(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }
            return IntToBinary(int.Parse(value));
        }

        public static string IntToBinary(int value)
        {
            string str = "";
            for (int i = 0; Math.Pow(2.0, i) <= value; i++)
            {
                int num2 = (int) Math.Pow(2.0, i);
                if ((value & num2) == num2)
                {
                    if (string.IsNullOrEmpty(str))
                    {
                        str = num2.ToString();
                    }
                    else
                    {
                        str = str + TextCodec.DecodeBase64("LAA=") + num2.ToString();
                    }
                }
            }
            return str;
        }

        public static string FormatNumberText(int value)
        {
            return FormatNumberDigits(value.ToString());
        }

        public static string FormatNumberDigits(string value)
        {
            string str = "";
            string[] strArray = new string[]
                   { TextCodec.DecodeBase64("9pY="), TextCodec.DecodeBase64("+Vg="), TextCodec.DecodeBase64("MI0="), TextCodec.DecodeBase64("wVM="), TextCodec.DecodeBase64("hoA="), 
                     TextCodec.DecodeBase64("DU8="), TextCodec.DecodeBase64("RpY="), TextCodec.DecodeBase64("0mc="), TextCodec.DecodeBase64("TGM="), TextCodec.DecodeBase64("q3M=") };
            string[] strArray2 = new string[] { "", TextCodec.DecodeBase64("/mI="), TextCodec.DecodeBase64("cE8="), TextCodec.DecodeBase64("304=") };
            string[] strArray3 = new string[] { "", TextCodec.DecodeBase64("LAAHTiwA"), TextCodec.DecodeBase64("LAC/TiwA"), TextCodec.DecodeBase64("LAAHTr9OLAA=") };
            int length = value.Length;
            int position = 0;
            int remainder = length % 4;
            int groupCount = (remainder <= 0) ? (length / 4) : ((length / 4) + 1);
            for (int group = groupCount; group > 0; group--)
            {
                int size = 4;
                if ((group == groupCount) && (remainder != 0))
                {
                    size = remainder;
                }
                string str2 = value.Substring(position, size);
                int num3 = str2.Length;
                for (int k = 0; k < num3; k++)
                {
                    int num4 = Convert.ToInt32(str2.Substring(k, 1));
                    if (num4 == 0)
                    {
                        if ((k < (num3 - 1)) && (Convert.ToInt32(str2.Substring(k + 1, 1)) > 0) && !str.EndsWith(strArray[0]))
                        {
                            str = str + strArray[0];
                        }
                    }
                    else
                    {
                        if (!((num4 == 1) && (str.EndsWith(strArray[0]) || (str.Length == 0)) && (k == (num3 - 2))))
                        {
                            str = str + strArray[num4];
                        }
                        str = str + strArray2[num3 - k - 1];
                    }
                }
                position += num3;
                if ((group == groupCount) || (Convert.ToInt32(str2) != 0))
                {
                    str = str + strArray3[group - 1];
                }
            }
            return str;
        }

        public static string FormatOrdinalText(int value)
        {
            return FormatOrdinalDigits(value.ToString());
        }

        public static string FormatOrdinalDigits(string value)
        {
            string str = "";
            string[] strArray = new string[]
                   { TextCodec.DecodeBase64("9pY="), TextCodec.DecodeBase64("AE4="), TextCodec.DecodeBase64("jE4="), TextCodec.DecodeBase64("CU4="), TextCodec.DecodeBase64("21Y="), 
                     TextCodec.DecodeBase64("lE4="), TextCodec.DecodeBase64("bVE="), TextCodec.DecodeBase64("A04="), TextCodec.DecodeBase64("a1E="), TextCodec.DecodeBase64("XU4=") };
            string[] strArray2 = new string[] { "", TextCodec.DecodeBase64("QVM="), TextCodec.DecodeBase64("fnY="), TextCodec.DecodeBase64("Q1M=") };
            string[] strArray3 = new string[] { "", TextCodec.DecodeBase64("LAAHTiwA"), TextCodec.DecodeBase64("LAC/TiwA"), TextCodec.DecodeBase64("LAAHTr9OLAA=") };
            int length = value.Length;
            int position = 0;
            int remainder = length % 4;
            int groupCount = (remainder <= 0) ? (length / 4) : ((length / 4) + 1);
            for (int group = groupCount; group > 0; group--)
            {
                int size = 4;
                if ((group == groupCount) && (remainder != 0))
                {
                    size = remainder;
                }
                string str2 = value.Substring(position, size);
                int num3 = str2.Length;
                for (int m = 0; m < num3; m++)
                {
                    int num4 = Convert.ToInt32(str2.Substring(m, 1));
                    if (num4 == 0)
                    {
                        if ((m < (num3 - 1)) && (Convert.ToInt32(str2.Substring(m + 1, 1)) > 0) && !str.EndsWith(strArray[0]))
                        {
                            str = str + strArray[0];
                        }
                    }
                    else
                    {
                        if (!((num4 == 1) && (str.EndsWith(strArray[0]) || (str.Length == 0)) && (m == (num3 - 2))))
                        {
                            str = str + strArray[num4];
                        }
                        str = str + strArray2[num3 - m - 1];
                    }
                }
                position += num3;
                if ((group == groupCount) || (Convert.ToInt32(str2) != 0))
                {
                    str = str + strArray3[group - 1];
                }
            }
            return str;
        }

        public static string GetSelectedListValue(ListBox list)
        {
            return list.SelectedItem.Value;
        }

        public static void SelectListItemByValue(ListBox list, string value)
        {
            ListItem item = list.Items.FindByValue(value);
            if (item != null)
            {
                item.Selected = true;
            }
        }

        public static void FillListBoxFromQuery(ListBox list, SqlConnection connection, string query)
        {
            using (SqlDataReader reader = SqlHelper.ExecuteReader(connection, CommandType.Text, query))
            {
                while (reader.Read())
                {
                    list.Items.Add(new ListItem(reader[0].ToString(), reader[1].ToString()));
                }
            }
        }

        public static string GetSelectedDropDownValue(DropDownList list)
        {
            return list.SelectedItem.Value;
        }

        public static void SelectDropDownItemByValue(DropDownList list, string value)
        {
            ListItem item = list.Items.FindByValue(value);
            if (item != null)
            {
                item.Selected = true;
            }
        }

        public static void FillDropDownFromQuery(DropDownList list, SqlConnection connection, string query)
        {
            using (SqlDataReader reader = SqlHelper.ExecuteReader(connection, CommandType.Text, query))
            {
                while (reader.Read())
                {
                    list.Items.Add(new ListItem(reader[0].ToString(), reader[1].ToString()));
                }
            }
        }

        public static string PassThrough(string value)
        {
            return value;
        }

        public static string RegexOptionsToText(int options)
        {
            StringBuilder builder = new StringBuilder();
            if ((options & 1) == 1)
            {
                builder.Append(TextCodec.DecodeBase64(""));
            }
            if ((options & 2) == 2)
            {
                builder.Append(TextCodec.DecodeBase64("w35gTiwA"));
            }
            if ((options & 4) == 4)
            {
                builder.Append(TextCodec.DecodeBase64(""));
            }
            if ((options & 8) == 8)
            {
                builder.Append(TextCodec.DecodeBase64(""));
            }
            if ((options & 0x10) == 0x10)
            {
                builder.Append(TextCodec.DecodeBase64("TIDEiywA"));
            }
            if (builder.Length > 0)
            {
                builder.Remove(builder.Length - 1, 1);
            }
            return builder.ToString();
        }

        public static System.Data.DataTable LoadConfiguredTable(OnOffState cacheState)
        {
            DataTable t = null;
            System.Web.HttpApplicationState state = System.Web.HttpContext.Current.Application;
            string str = System.Configuration.ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")];
            if (cacheState != OnOffState.On)
            {
                return null;
            }
            t = (DataTable) state[str + TextCodec.DecodeBase64("")];
            if (t == null)
            {
                t = SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABxAHQALgBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQALABxAHQALgBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBOAGEAbQBlACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAUwB1AGYAZgBpAHgALABxAHQALgBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBNAGUAbQBvACAAZgByAG8AbQAgAFMATgBEAF8AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAIABxAHQAIABvAHIAZABlAHIAIABiAHkAIABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAIABhAHMAYwA=")).Tables[0];
                state.Lock();
                state[str + TextCodec.DecodeBase64("")] = t;
                state.UnLock();
            }
            return t;
        }

        public static string AddOnlineUser(string userName, string userId)
        {
            System.Web.HttpApplicationState state = null;
            try
            {
                state = System.Web.HttpContext.Current.Application;
                state.Lock();
                state[TextCodec.DecodeBase64("UwBuAEUAeABhAG0A")] = userId;
                return "";
            }
            catch (Exception)
            {
                return TextCodec.DecodeBase64("");
            }
            finally
            {
                if (state != null)
                {
                    state.UnLock();
                }
            }
        }

        public static bool IsUserOnline(string userId)
        {
            Encoding encoding = Encoding.UTF8;
            byte[] bytes = DesDecrypt(HexToBytes(TextCodec.DecodeBase64("QwA5ADEAMQA1ADQANgAwAEIANQA4ADIANwBCAEMANQAxADUANgA2ADcAOQAzADYANwAyAEIAOAA3AEQAOABGADMAMQAzAEUAMwA1ADUANABFADIANABDADYAMwA4AEUA")), TextCodec.DecodeBase64(""));
            string s = TextCodec.DecodeBase64("");
            string str2 = TextCodec.DecodeBase64("ZQBvAHIAcgBvAE0AcwBnAA==");
            byte[] buffer2 = RijndaelDecrypt(bytes, s, str2);
            string key = encoding.GetString(buffer2);
            object obj2 = System.Web.HttpContext.Current.Application[key];
            if (obj2 != null)
            {
                if (obj2.ToString() != userId)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        public static string EncryptText(string text, string key)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            byte[] ivBytes = Convert.FromBase64String(TextCodec.DecodeBase64(""));
            return HexStringFromBytes(RijndaelEncrypt(data, key, BytesToString(ivBytes)));
        }

        public static string DecryptText(string hexText, string key)
        {
            byte[] ivBytes = Convert.FromBase64String(TextCodec.DecodeBase64(""));
            return Encoding.UTF8.GetString(RijndaelDecrypt(HexToBytes(hexText), key, BytesToString(ivBytes)));
        }
    }
}
