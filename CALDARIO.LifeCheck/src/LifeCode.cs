/*
 * Works out component life codes. GetLastLifeCode picks a reference code from a part's
 * non-temporary components, and GetNextLifeCode derives a successor from it. The successor comes
 * either from the text after the last separator or from the first run of digits that Tokenize
 * splits out. IsOdd uses the same split to classify a code by that digit run. The LifeCodeType and
 * the prefix setting are read from GlobalSettings.
 */
namespace CALDARIO.LifeCheck
{
    using System;
    using System.Globalization;
    using CALDARIO.Common;

    public class LifeCode
    {
        public LifeCode()
        {
        }

        /// <summary>
        /// Codes are compared by Utility.Val, and components marked as temporary are ignored. When
        /// LifeCodeType is not 1, a tie keeps the earliest code.
        /// </summary>
        public static string GetLastLifeCode(Part part)
        {
            string lastCode = "";
            int lifeCodeType = GlobalSettings.Instance.LifeCodeType;
            foreach (Component component in Part.GetAllComponents(part))
            {
                if (!component.TemporaryLifeCode)
                {
                    if (Utility.Val(component.LifeCode) > Utility.Val(lastCode))
                    {
                        lastCode = component.LifeCode;
                    }
                    else if (lifeCodeType == 1)
                    {
                        lastCode = component.LifeCode;
                    }
                }
            }
            return lastCode;
        }

        public static string GetNextLifeCode(Part forPart, bool incrementfloat)
        {
            return GetNextLifeCode(GetLastLifeCode(forPart), incrementfloat);
        }

        public static string GetNextLifeCode(string lifeCode, bool incrementfloat)
        {
            string result = "";
            string code = lifeCode;
            // With no previous code, the first code is built from the prefix setting. The default
            // "L00" ends in 0 and gives "L001"; a prefix "LC" gives "LC001".
            if (code == "")
            {
                string prefix = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LifeCodePrefix, "L00");
                if (prefix.EndsWith("0"))
                {
                    return prefix + "1";
                }
                return prefix + "001";
            }
            char[] separators = new char[] { '-', '.', '\\', '/', '_' };
            int separatorIndex = code.LastIndexOfAny(separators);
            string suffix = "";
            if (separatorIndex != -1)
            {
                string tail = code.Substring(separatorIndex + 1);
                // A code that ends with a separator, such as "A-", falls through to the tokenizing
                // branch.
                if (tail == "")
                {
                    separatorIndex = 0;
                }
                else if (Utility.isNumeric(tail, NumberStyles.Integer))
                {
                    // A numeric tail such as "12" in "A-12" is incremented by 1, or by 2 when
                    // incrementfloat is set, and the part up to the separator is kept.
                    suffix = Utility.IncrementNumeric(tail, incrementfloat ? 2 : 1);
                }
                else if (Utility.isAlpha(tail))
                {
                    suffix = Utility.IncrementAlpha(tail);
                }
                else
                {
                    // A tail mixing letters and digits, such as "3B", also falls through to the
                    // tokenizing branch.
                    separatorIndex = 0;
                }
            }
            // A separator at index 0, as in "-5", fails this test too, so any suffix already
            // computed is discarded and the whole code is tokenized.
            if (separatorIndex > 0)
            {
                result = code.Substring(0, separatorIndex + 1) + suffix;
                if (result == "")
                {
                    result = "1";
                }
            }
            else
            {
                string firstSection = "";
                string numericSection = "";
                string lastSection = "";
                Tokenize(code, ref firstSection, ref numericSection, ref lastSection);
                // The first digit run is incremented in place. A code with no digits at all is
                // entirely firstSection and gets an alphabetic increment instead.
                if (numericSection != "")
                {
                    if (!incrementfloat)
                    {
                        numericSection = Utility.IncrementNumeric(numericSection, 1);
                    }
                    else
                    {
                        numericSection = Utility.IncrementNumeric(numericSection, 2);
                    }
                }
                else if ((firstSection != "") && (lastSection == ""))
                {
                    firstSection = Utility.IncrementAlpha(firstSection);
                }
                result = firstSection + numericSection + lastSection;
            }
            return result;
        }

        /// <summary>
        /// Returns 0 when there are no digits, 2 for an odd number and 1 for an even one: "L13"
        /// gives 13 % 2 + 1 = 2, and "L12" gives 1. Convert.ToInt64 overflows on digit runs longer
        /// than a long can hold.
        /// </summary>
        public static float IsOdd(string lifeCode)
        {
            string firstSection = "";
            string numericSection = "";
            string lastSection = "";
            Tokenize(lifeCode, ref firstSection, ref numericSection, ref lastSection);
            if (numericSection == "")
            {
                return 0f;
            }
            return (Convert.ToInt64(numericSection) % 2f) + 1f;
        }

        /// <summary>
        /// Splits a code at its first digit run, so "AB12C3" becomes "AB", "12" and "C3". Digits
        /// that follow a later letter go to lastSection. Characters are appended to the ref
        /// strings, so callers pass empty strings.
        /// </summary>
        private static void Tokenize(string lifeCode, ref string firstSection, ref string numericSection, ref string lastSection)
        {
            foreach (char ch in lifeCode)
            {
                bool isDigit = (ch >= '0') && (ch <= '9');
                if (isDigit && (lastSection == ""))
                {
                    numericSection += ch.ToString();
                }
                else if (numericSection == "")
                {
                    firstSection += ch.ToString();
                }
                else
                {
                    lastSection += ch.ToString();
                }
            }
        }
    }
}
