/*
 * Turns integers and decimals into display labels and parses some of them back.
 * FormatSequenceLabel picks a style: letter labels with a numeric suffix, Roman numerals, or CJK
 * words built from either CountWords or ScaleWords. ToWords splits the integer part into 4-digit
 * groups, spells each with GroupToWords and joins them with fixed scale words. ParseWordsToDecimal
 * reverses this through GroupedWordsToDecimal, GroupWordsToInt and DigitValue, which share a
 * lazily built lookup table.
 */
namespace App.Data {
    public class NumberConverter {
        /// <summary>
        /// Entries 0–9 are digit words read by digit value; entries 10, 11 and 12 are the place
        /// words for tens, hundreds and thousands inside a group (GroupToWords uses words[position
        /// + 9]). Entries 0, 13 and 14 hold the same literals in both arrays, and ToWords also
        /// writes those literals directly. The parse methods recognise only this array's literals.
        /// </summary>
        public static string[] CountWords = new string[]{
            TextCodec.DecodeBase64("9pY="),
            TextCodec.DecodeBase64("AE4="),
            TextCodec.DecodeBase64("jE4="),
            TextCodec.DecodeBase64("CU4="),
            TextCodec.DecodeBase64("21Y="),
            TextCodec.DecodeBase64("lE4="),
            TextCodec.DecodeBase64("bVE="),
            TextCodec.DecodeBase64("A04="),
            TextCodec.DecodeBase64("a1E="),
            TextCodec.DecodeBase64("XU4="),
            TextCodec.DecodeBase64("QVM="),
            TextCodec.DecodeBase64("fnY="),
            TextCodec.DecodeBase64("Q1M="),
            TextCodec.DecodeBase64("B04="),
            TextCodec.DecodeBase64("v04=")
        };

        /// <summary>
        /// Same layout as CountWords: digits at 0–9 and place words at 10–12. ToWords can write
        /// labels from this array, but ParseWordsToDecimal cannot read them back because its
        /// markers are CountWords literals.
        /// </summary>
        public static string[] ScaleWords = new string[]{
            TextCodec.DecodeBase64("9pY="),
            TextCodec.DecodeBase64("+Vg="),
            TextCodec.DecodeBase64("MI0="),
            TextCodec.DecodeBase64("wVM="),
            TextCodec.DecodeBase64("hoA="),
            TextCodec.DecodeBase64("DU8="),
            TextCodec.DecodeBase64("RpY="),
            TextCodec.DecodeBase64("0mc="),
            TextCodec.DecodeBase64("TGM="),
            TextCodec.DecodeBase64("lnM="),
            TextCodec.DecodeBase64("/mI="),
            TextCodec.DecodeBase64("cE8="),
            TextCodec.DecodeBase64("304="),
            TextCodec.DecodeBase64("B04="),
            TextCodec.DecodeBase64("v04=")
        };

        /// <summary>
        /// Filled on the first call to DigitValue and reused after that.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, int> digitValues;

        /// <summary>
        /// Any style other than the five listed falls back to the plain decimal string of the
        /// number.
        /// </summary>
        public static string FormatSequenceLabel(int number, char style) {
            string t;
            switch (style) {
            case 'I':
                t = ToRomanNumeral(number);
                break;

            case 'A':
                t = ToColumnLetters(number);
                break;

            case 'a':
                t = ToLowerLetters(number);
                break;

            case '一':
                t = ToWords((decimal)number, CountWords);
                break;

            case '壹':
                t = ToWords((decimal)number, ScaleWords);
                break;

            default:
                t = number.ToString();
                break;
            }
            return t;
        }

        /// <summary>
        /// The label is one letter for number % 26 plus the quotient as a decimal suffix. For
        /// example, 27 passes code 66 to IntToAsciiChar and appends "1", while 0–25 give a single
        /// letter. ColumnLettersToIndex reverses this.
        /// </summary>
        public static string ToColumnLetters(int number) {
            return WebHelpers.IntToAsciiChar(65 + number % 26) + ((number / 26 == 0) ? "" : ((number / 26).ToString()));
        }

        /// <summary>
        /// Reverses ToColumnLetters: "B1" gives 66 + 26 * 1 - 65 = 27. If the first character is
        /// not a letter, the result is -1. An empty or blank label throws on the [0] index, and a
        /// non-numeric suffix makes int.Parse throw.
        /// </summary>
        public static int ColumnLettersToIndex(string label) {
            int result = -1;
            label = label.Trim();
            int num;
            if ((num = label.ToUpper()[0]) >= 65 && num <= 90) {
                int num2 = 0;
                if (label.Length > 1) {
                    label = label.Substring(1);
                    num2 = 26 * int.Parse(label);
                }
                result = num + num2 - 65;
            }
            return result;
        }

        /// <summary>
        /// Same scheme as ToColumnLetters but starting at code 97, so 27 gives code 98 followed by
        /// "1".
        /// </summary>
        public static string ToLowerLetters(int number) {
            return WebHelpers.IntToAsciiChar(97 + number % 26) + ((number / 26 == 0) ? "" : ((number / 26).ToString()));
        }

        /// <summary>
        /// Reverses ToLowerLetters; the input is lower-cased first, so upper-case letters are
        /// accepted too. It has the same -1 and exception cases as ColumnLettersToIndex.
        /// </summary>
        public static int LowerLettersToIndex(string label) {
            label = label.Trim().ToLower();
            int num = 0;
            int result;
            int num2;
            if ((num2 = label[0]) >= 97 && num2 <= 122) {
                if (label.Length > 1) {
                    label = label.Substring(1);
                    num = 26 * int.Parse(label);
                }
                result = num2 + num - 97;
            } else result = -1;
            return result;
        }

        /// <summary>
        /// Greedy subtraction over value/symbol pairs that are kept at matching indices in the two
        /// arrays. For example, 1994 takes 1000, 900, 90 and 4 once each, so it appends array[0],
        /// array[1], array[5] and array[11]. Zero or negative input returns an empty string.
        /// </summary>
        public static string ToRomanNumeral(int number) {
            string[] array = new string[]{
                TextCodec.DecodeBase64("TQA="),
                TextCodec.DecodeBase64("QwBNAA=="),
                TextCodec.DecodeBase64("RAA="),
                TextCodec.DecodeBase64("QwBEAA=="),
                TextCodec.DecodeBase64("QwA="),
                TextCodec.DecodeBase64("WABDAA=="),
                TextCodec.DecodeBase64("TAA="),
                TextCodec.DecodeBase64("WABMAA=="),
                TextCodec.DecodeBase64("WAA="),
                TextCodec.DecodeBase64("SQBYAA=="),
                TextCodec.DecodeBase64("VgA="),
                TextCodec.DecodeBase64("SQBWAA=="),
                TextCodec.DecodeBase64("SQA=")
            };
            int[] array2 = new int[13];
            array2[0] = 1000;
            array2[1] = 900;
            array2[2] = 500;
            array2[3] = 400;
            array2[4] = 100;
            array2[5] = 90;
            array2[6] = 50;
            array2[7] = 40;
            array2[8] = 10;
            array2[9] = 9;
            array2[10] = 5;
            array2[11] = 4;
            array2[12] = 1;
            int num = 13;
            string text = "";
            int num2 = number;
            for (int i = 0; i < num; i++) {
                while (num2 >= array2[i]) {
                    text = text + array[i];
                    num2 -= array2[i];
                }
            }
            return text;
        }

        public static string ToWords(decimal value, string[] words) {
            string text = string.Empty;
            if (value < 0m) text = TextCodec.DecodeBase64("H40=");
            else text = "";
            string text4 = string.Empty;
            // The invariant culture makes '.' the decimal separator, so the split below finds the
            // fraction. The integer part must fit a long, so there are at most 19 digits, which
            // the groups 0–4 handled below cover.
            string text2 = value.ToString(System.Globalization.CultureInfo.InvariantCulture).Replace(TextCodec.DecodeBase64("LQA="), string.Empty);
            string[] array = text2.Split(new char[]{
                '.'
            });
            long rest = System.Convert.ToInt64(array[0]);
            long integer = rest;
            string str = (array.Length > 1) ? array[1] : string.Empty;
            if (array.Length > 1) str = DecimalDigitsToWords(str, words);
            string current = string.Empty;
            string lower = string.Empty;
            // Group 0 is the lowest four digits. For example, a 9-digit integer runs groups 0, 1
            // and 2.
            for (int group = 0; group <= (integer.ToString().Length - 1) / 4; group++) {
                int groupValue = System.Convert.ToInt32(rest % 10000L);
                rest = rest / 10000L;
                lower = current;
                current = GroupToWords(groupValue, words);
                // The joint that follows is also computed for group 0, but no switch case uses it.
                if (group == 0) {
                    text4 = current;
                    lower = current;
                }
                // A zero word goes between this group and the lower one unless the lower text has
                // the words[12] word or is just the zero word. For example, 10005 gets the
                // zero word between the 1 and the 5.
                string joint = (lower.IndexOf(words[12]) == -1 && lower != TextCodec.DecodeBase64("9pY=")) ? TextCodec.DecodeBase64("9pY=") : "";
                switch (group) {
                case 1:
                    // A zero lowest group is dropped here, so 10000 becomes words[1] plus the
                    // entry-13 word. Its joint is empty because the lower text is exactly the zero
                    // word.
                    if (text4 == TextCodec.DecodeBase64("9pY=")) text4 = string.Empty;
                    text4 = string.Concat(current, TextCodec.DecodeBase64("B04="), joint, text4);
                    break;

                case 2:
                // Groups 2 and 4 end with the entry-14 word. First a fixed marker string is
                // removed from the lower text.
                case 4:
                    if (text4.IndexOf(TextCodec.DecodeBase64("9pYHTg==")) != -1) text4 = text4.Replace(TextCodec.DecodeBase64("9pYHTg=="), string.Empty);
                    text4 = string.Concat(current, TextCodec.DecodeBase64("v04="), joint, text4);
                    break;

                case 3:
                    // Group 3 ends with the entry-13 word after the entry-14 word already in the
                    // lower text, so 10^12 is written by combining both scale words. Before that,
                    // one fixed marker string in the lower text is replaced with the entry-14
                    // word.
                    if (text4.IndexOf(TextCodec.DecodeBase64("9pa/Tg==")) != -1) text4 = text4.Replace(TextCodec.DecodeBase64("9pa/Tg=="), TextCodec.DecodeBase64("v04="));
                    text4 = string.Concat(current, TextCodec.DecodeBase64("B04="), joint, text4);
                    break;
                }
            }
            text = text + text4 + str;
            return text;
        }

        /// <summary>
        /// The result starts with the separator word that ParseWordsToDecimal later splits on,
        /// followed by one digit word per fraction digit. Then characters are cut from the end
        /// while the last one equals the zero word or the separator word.
        /// </summary>
        private static string DecimalDigitsToWords(string digits, string[] words) {
            string text = TextCodec.DecodeBase64("uXA=");
            for (int j = 0; j < digits.Length; j++) {
                text += words[System.Convert.ToInt32(digits[j].ToString())];
            }
            while (text.Length > 0) {
                string last = text[text.Length - 1].ToString();
                if (last != TextCodec.DecodeBase64("9pY=") && last != TextCodec.DecodeBase64("uXA=")) break;
                text = text.Substring(0, text.Length - 1);
            }
            return text;
        }

        /// <summary>
        /// Spells a value of 0–9999 from the lowest digit up. A zero in the units place writes
        /// nothing. A run of inner zeros writes one zero word, and nonzero digits get their place
        /// word. For example, 1005 gives words[1] words[12] words[0] words[5], and 1050 gives
        /// words[1] words[12] words[0] words[5] words[10]. A zero group returns just the zero word.
        /// </summary>
        private static string GroupToWords(int number, string[] words) {
            if (number == 0) return TextCodec.DecodeBase64("9pY=");
            string result = string.Empty;
            bool zeroWritten = false;
            int rest = number;
            int length = number.ToString().Length;
            for (int position = 0; position < length; position++) {
                int digit = rest % 10;
                rest = rest / 10;
                if (position == 0) {
                    if (digit == 0) zeroWritten = true;
                    else result = words[digit];
                } else if (digit != 0) {
                    result = words[digit] + words[position + 9] + result;
                    zeroWritten = false;
                } else if (!zeroWritten) {
                    result = words[digit] + result;
                    zeroWritten = true;
                }
            }
            return result;
        }

        /// <summary>
        /// The separator word is swapped for a literal so that Split('.') separates the fraction.
        /// Then the count of entry-14 words decides the scale: none means one block; one means
        /// blocks scaled by 10^8 and 1; two means 10^16, 10^8 and 1. Three or more leave the result
        /// at 0.
        /// </summary>
        public static decimal ParseWordsToDecimal(string words) {
            decimal @decimal = new decimal(0);
            string text = words;
            bool negative = false;
            if (words.IndexOf(TextCodec.DecodeBase64("H40=")) != -1) {
                negative = true;
                text = text.Replace(TextCodec.DecodeBase64("H40="), string.Empty);
            }
            text = text.Replace(TextCodec.DecodeBase64("uXA="), TextCodec.DecodeBase64("LgA="));
            string[] parts = text.Split('.');
            string integerPart = parts[0];
            decimal fraction = new decimal(0);
            if (parts.Length > 1) fraction = FractionWordsToDecimal(parts[1]);
            int count = 0;
            int index = 0;
            while (index < integerPart.Length) {
                if (integerPart.IndexOf(TextCodec.DecodeBase64("v04="), index) == -1) break;
                count++;
                // The search restarts one character after each hit, so every occurrence is counted
                // once.
                index = integerPart.IndexOf(TextCodec.DecodeBase64("v04="), index) + 1;
            }
            decimal sign = negative ? -1 : 1;
            if (count == 0) {
                @decimal = sign * (GroupedWordsToDecimal(integerPart) + fraction);
            } else if (count == 1) {
                string[] sections = integerPart.Replace(TextCodec.DecodeBase64("v04="), TextCodec.DecodeBase64("LAA=")).Split(',');
                @decimal = sign * (GroupedWordsToDecimal(sections[0]) * new decimal(100000000L) + GroupedWordsToDecimal(sections[1]) + fraction);
            } else if (count == 2) {
                string[] sections = integerPart.Replace(TextCodec.DecodeBase64("v04="), TextCodec.DecodeBase64("LAA=")).Split(',');
                @decimal = sign * (GroupedWordsToDecimal(sections[0]) * new decimal(10000000000000000L) + GroupedWordsToDecimal(sections[1]) * new decimal(100000000L) + GroupedWordsToDecimal(sections[2]) + fraction);
            }
            return @decimal;
        }

        /// <summary>
        /// Splits at each entry-13 word. The last piece is the units group, and each earlier piece
        /// is multiplied by a further 10000. For example, "A [13] B" gives GroupWordsToInt(B) +
        /// GroupWordsToInt(A) * 10000.
        /// </summary>
        private static decimal GroupedWordsToDecimal(string words) {
            decimal value = new decimal(0);
            string text = words.Replace(TextCodec.DecodeBase64("B04="), TextCodec.DecodeBase64("LAA="));
            string[] array = text.Split(',');
            for (int i = 0; i < array.Length; i++) {
                value = value + System.Convert.ToDecimal(GroupWordsToInt(array[array.Length - i - 1])) * System.Convert.ToDecimal(System.Math.Pow(10000d, System.Convert.ToDouble(i)));
            }
            return value;
        }

        /// <summary>
        /// Each character is mapped through DigitValue and appended after a fixed literal, then
        /// parsed with the invariant culture. A character that DigitValue does not know adds -1 to
        /// the text.
        /// </summary>
        private static decimal FractionWordsToDecimal(string words) {
            string text = TextCodec.DecodeBase64("MAAuAA==");
            for (int i = 0; i < words.Length; i++) {
                text = text + DigitValue(words[i].ToString()).ToString();
            }
            return System.Convert.ToDecimal(text, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// If the text starts with the tens word, CountWords[1] is put in front so it parses like a
        /// written-out leading one. Zero words carry no value and are removed. The thousands,
        /// hundreds and tens markers are then read in that order: the digit word before each marker
        /// is multiplied by its place value, and the text is cut past that point. Whatever remains
        /// is the units digit.
        /// </summary>
        private static int GroupWordsToInt(string words) {
            string text = words;
            if (text == TextCodec.DecodeBase64("9pY=")) return 0;
            if (text != string.Empty && text[0].ToString() == TextCodec.DecodeBase64("QVM=")) {
                text = TextCodec.DecodeBase64("AE4=") + text;
            }
            text = text.Replace(TextCodec.DecodeBase64("9pY="), string.Empty);
            int num = 0;
            int index;
            if ((index = text.IndexOf(TextCodec.DecodeBase64("Q1M="))) != -1) {
                num += DigitValue(text.Substring(0, index)) * 1000;
                text = text.Remove(0, index + 1);
            }
            if ((index = text.IndexOf(TextCodec.DecodeBase64("fnY="))) != -1) {
                num += DigitValue(text.Substring(0, index)) * 100;
                text = text.Remove(0, index + 1);
            }
            if ((index = text.IndexOf(TextCodec.DecodeBase64("QVM="))) != -1) {
                num += DigitValue(text.Substring(0, index)) * 10;
                text = text.Remove(0, index + 1);
            }
            if (text != string.Empty) num += DigitValue(text);
            return num;
        }

        /// <summary>
        /// Maps the ten CountWords digit literals to 0–9. Null or any other string returns -1, and
        /// so does an empty string.
        /// </summary>
        private static int DigitValue(string word) {
            if (word != null) {
                if (digitValues == null) {
                    System.Collections.Generic.Dictionary<string, int> dictionary = new System.Collections.Generic.Dictionary<string, int>(10);
                    dictionary.Add(TextCodec.DecodeBase64("9pY="), 0);
                    dictionary.Add(TextCodec.DecodeBase64("AE4="), 1);
                    dictionary.Add(TextCodec.DecodeBase64("jE4="), 2);
                    dictionary.Add(TextCodec.DecodeBase64("CU4="), 3);
                    dictionary.Add(TextCodec.DecodeBase64("21Y="), 4);
                    dictionary.Add(TextCodec.DecodeBase64("lE4="), 5);
                    dictionary.Add(TextCodec.DecodeBase64("bVE="), 6);
                    dictionary.Add(TextCodec.DecodeBase64("A04="), 7);
                    dictionary.Add(TextCodec.DecodeBase64("a1E="), 8);
                    dictionary.Add(TextCodec.DecodeBase64("XU4="), 9);
                    digitValues = dictionary;
                }

                int num;
                if (digitValues.TryGetValue(word, out num)) return num;
            }
            return -1;
        }
    }
}
