using System;
using System.Collections.Generic;
using System.Globalization;

using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Helper class to handle LifeCode maintenance and incrementing
    /// </summary>
    public class LifeCode
    {

        /// <summary>
        /// Construct a LifeCode object
        /// </summary>
        public LifeCode()
        {
        }

        /// <summary>
        /// Retreives the lifecode for the given part
        /// </summary>
        /// <param name="part"></param>
        /// <returns></returns>
        public static string GetLastLifeCode(Part part)
        {
            // The empty string means "no code found"; GetNextLifeCode then starts from the prefix.
            string l = "";
            int codetype = GlobalSettings.Instance.LifeCodeType;
            List<Component> _allComponents = Part.GetAllComponents(part);
            foreach (Component c in _allComponents)
            {
                // Temporary life codes never count towards the last code.
                if (!c.TemporaryLifeCode)
                {
                    // Keeps the code with the highest numeric value; with LifeCodeType 1 every
                    // later non-temporary component replaces it, so the last one in list order
                    // wins, e.g. codes L05 then L03 give L03.
                    if (Utility.Val(c.LifeCode) > Utility.Val(l))
                        l = c.LifeCode;
                    else if (codetype == 1)
                    {
                        l = c.LifeCode;
                    }
                }
            }

            return l;
        }


        /// <summary>
        /// Gets the next lifecode based on the last value for this part
        /// </summary>
        /// <param name="forPart"></param>
        /// <param name="incrementfloat"></param>
        /// <returns></returns>
        public static string GetNextLifeCode(Part forPart, bool incrementfloat = false)
        {
            return GetNextLifeCode(GetLastLifeCode(forPart), incrementfloat);
        }

        /// <summary>
        /// Returns the next Lifecode based on last..
        /// </summary>
        /// <param name="lifeCode">Last lifecode</param>
        /// <param name="incrementfloat">Increment numeric by 2</param>
        /// <returns>Next Lifecode</returns>
        public static string GetNextLifeCode(string lifeCode, bool incrementfloat)
        {
            string result = "";
            string priorVal = lifeCode;

            // No previous code: start at the configured prefix plus "01", e.g. prefix "E" gives
            // "E01", otherwise "L01".
            if (priorVal == "")
            {
                string prefix = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LifeCodePrefix, "");
                return prefix != "" ? prefix + "01" : "L01";
            }

            char[] seps = { '-', '.', '\\', '/', '_' };

            // Only the text after the last separator is incremented, e.g. "A-09" becomes "A-10"
            // and "X.B" becomes "X.C".
            int pos = priorVal.LastIndexOfAny(seps);
            string lastSection = "";
            if (pos != -1)
            {
                string section = priorVal.Substring(pos + 1);
                if (section == "")
                {
                    // A trailing separator, or a final section that is neither all digits nor all
                    // letters, falls through to the tokenised increment over the whole code.
                    pos = 0;
                }
                else if (Utility.isNumeric(section, NumberStyles.Integer))
                {
                    lastSection = Utility.IncrementNumeric(section, incrementfloat ? 2 : 1);
                }
                else if (Utility.isAlpha(section))
                {
                    lastSection = Utility.IncrementAlpha(section);
                }
                else
                    pos = 0;
            }
            // With pos 0 the separator path is not used; that also covers a code that starts with
            // its only separator.
            if (pos > 0)
            {
                result = priorVal.Substring(0, pos + 1) + lastSection;
                if (result == "")
                    result = "1";
            }
            else
            {
                string firstSection = "";
                string numericSection = "";
                string finalSection = "";
                Tokenize(priorVal, ref firstSection, ref numericSection, ref finalSection);
                // Pattern AAA01BBB: the digits are incremented and the text around them kept, e.g.
                // "L07" becomes "L08", or "L09" when incrementfloat is set.
                if (numericSection != "")
                {
                    if (!incrementfloat)
                        numericSection = Utility.IncrementNumeric(numericSection, 1);
                    else
                        numericSection = Utility.IncrementNumeric(numericSection, 2);
                }
                else if (firstSection != "" && finalSection == "")
                    firstSection = Utility.IncrementAlpha(firstSection);

                result = firstSection + numericSection + finalSection;
            }
            return result;
        }

        /// <summary>
        /// Returns the odd or even value of the lifecode
        /// </summary>
        /// <param name="lifeCode">lifecode to check</param>
        /// <returns>1 if even, 2 if odd</returns>
        public static float IsOdd(string lifeCode)
        {
            string firstSection = "";
            string numericSection = "";
            string finalSection = "";
            Tokenize(lifeCode, ref firstSection, ref numericSection, ref finalSection);
            if (numericSection == "")
                return 0;
            // Convert.ToInt64 can overflow on a very long run of digits.
            return Convert.ToInt64(numericSection) % 2f + 1f;
        }

        /// <summary>
        /// Tokenizes the lifecode Pattern AAAA01BBBB into 3 parts for increment
        /// </summary>
        /// <param name="lifeCode">Lifecode to tokenize</param>
        /// <param name="firstSection">First Section</param>
        /// <param name="numericSection">Number section</param>
        /// <param name="lastSection">Final Section</param>
        private static void Tokenize(string lifeCode, ref string firstSection, ref string numericSection, ref string lastSection)
        {
            string token = lifeCode;
            for (int i = 0; i < token.Length; i++)
            {
                char ch = token[i];
                int chv = ch;
                if (chv > 47 && chv < 58 && lastSection == "")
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
