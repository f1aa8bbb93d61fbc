using System;
using System.Globalization;
using System.Windows.Forms;

namespace CALDARIO.Common
{
    /// <summary>
    /// A text box that takes a number only: digits, one decimal separator and a leading minus
    /// sign, plus spaces when AllowSpace is set. Typed or pasted text that would not be a number
    /// is refused.
    /// </summary>
    public class NumericTextBox : TextBox
    {
        private const int WM_PASTE = 0x0302;

        public bool AllowSpace { get; set; }

        /// <summary>
        /// The value as a float, 0 when the box is empty or holds no number.
        /// </summary>
        public float FloatValue
        {
            get
            {
                float value;
                return float.TryParse(NumberText, NumberStyles.Float, CultureInfo.CurrentCulture, out value) ? value : 0f;
            }
        }

        public int IntValue
        {
            get
            {
                int value;
                return int.TryParse(NumberText, NumberStyles.Integer, CultureInfo.CurrentCulture, out value) ? value : 0;
            }
        }

        public decimal DecimalValue
        {
            get
            {
                decimal value;
                return decimal.TryParse(NumberText, NumberStyles.Number, CultureInfo.CurrentCulture, out value) ? value : 0m;
            }
        }

        private string NumberText
        {
            get { return Text.Replace(" ", ""); }
        }

        /// <summary>
        /// True when the text could be, or could become while typing, a number: "", "-", "1.",
        /// "-0.5". Spaces count only when AllowSpace is set.
        /// </summary>
        private bool IsValidText(string text)
        {
            NumberFormatInfo format = CultureInfo.CurrentCulture.NumberFormat;
            string separator = format.NumberDecimalSeparator;
            string sign = format.NegativeSign;
            if (AllowSpace)
                text = text.Replace(" ", "");
            if (text.StartsWith(sign))
                text = text.Substring(sign.Length);
            int separatorAt = text.IndexOf(separator, StringComparison.Ordinal);
            if (separatorAt >= 0)
                text = text.Remove(separatorAt, separator.Length);
            foreach (char c in text)
            {
                if (!char.IsDigit(c))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The text the box would hold if the given text replaced the selection.
        /// </summary>
        private string TextWith(string insert)
        {
            return Text.Substring(0, SelectionStart) + insert + Text.Substring(SelectionStart + SelectionLength);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!char.IsControl(e.KeyChar) && !IsValidText(TextWith(e.KeyChar.ToString())))
                e.Handled = true;
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_PASTE && Clipboard.ContainsText() && !IsValidText(TextWith(Clipboard.GetText())))
                return;
            base.WndProc(ref m);
        }
    }
}
