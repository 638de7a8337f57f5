using System;
using System.Globalization;
using System.Windows.Forms;

namespace common
{
    public class ValueChangedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// جعبه متن عددي
    /// A text box for a whole number. Only digits can be typed; Value is the number shown, written
    /// with thousands separators when UseAsCurrency is set, and left blank for zero unless
    /// ShowZeroValue is set. ValueChanged is raised whenever Value changes, by typing or by code.
    /// </summary>
    public class NumberBox : TextBox
    {
        public delegate void ValueChangedCompletedEventHandler(object sender, ValueChangedEventArgs e);
        public event ValueChangedCompletedEventHandler ValueChanged;

        private long value = 0;
        private bool useAsCurrency = true;
        private bool showZeroValue = true;
        private bool updating = false;

        public NumberBox()
        {
            ShowValue();
        }

        public long Value
        {
            get { return value; }
            set
            {
                bool changed = this.value != value;
                this.value = value;
                ShowValue();
                if (changed) OnValueChanged();
            }
        }

        /// <summary>Writes the number with thousands separators.</summary>
        public bool UseAsCurrency
        {
            get { return useAsCurrency; }
            set { useAsCurrency = value; ShowValue(); }
        }

        /// <summary>Writes 0 for zero; otherwise zero leaves the box blank.</summary>
        public bool ShowZeroValue
        {
            get { return showZeroValue; }
            set { showZeroValue = value; ShowValue(); }
        }

        private string Format(long v)
        {
            if (v == 0 && !showZeroValue) return "";
            return useAsCurrency ? v.ToString("#,0", CultureInfo.InvariantCulture) : v.ToString(CultureInfo.InvariantCulture);
        }

        private void ShowValue()
        {
            updating = true;
            Text = Format(value);
            updating = false;
        }

        protected virtual void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, new ValueChangedEventArgs());
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Digits of any script and editing keys pass; a minus sign only at the start.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && !(e.KeyChar == '-' && SelectionStart == 0))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Reads the typed digits (Persian and Arabic ones as well) into Value and writes them back
        /// in the box's format, keeping the caret before the same digit.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (!updating)
            {
                string text = Text;
                string digits = "";
                int digitsAfterCaret = 0;
                for (int i = 0; i < text.Length; i++)
                {
                    if (!char.IsDigit(text[i])) continue;
                    digits += ((int)char.GetNumericValue(text[i])).ToString(CultureInfo.InvariantCulture);
                    if (i >= SelectionStart) digitsAfterCaret++;
                }
                bool negative = text.TrimStart().StartsWith("-");
                long v = 0;
                if (digits.Length > 0 && !long.TryParse(digits, NumberStyles.None, CultureInfo.InvariantCulture, out v))
                {
                    // Too many digits for a long: the last value stays.
                    ShowValue();
                    SelectionStart = Text.Length;
                    base.OnTextChanged(e);
                    return;
                }
                if (negative) v = -v;

                string shown = digits.Length == 0 ? (negative ? "-" : "") : Format(v);
                if (v == 0 && digits.Length > 0) shown = v.ToString(CultureInfo.InvariantCulture);
                if (!shown.Equals(text))
                {
                    updating = true;
                    Text = shown;
                    updating = false;
                    int caret = shown.Length;
                    for (int n = 0; caret > 0 && n < digitsAfterCaret; caret--)
                        if (char.IsDigit(shown[caret - 1])) n++;
                    SelectionStart = caret;
                }
                bool changed = value != v;
                value = v;
                if (changed) OnValueChanged();
            }
            base.OnTextChanged(e);
        }
    }
}
