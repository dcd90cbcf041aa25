/*
 * Provides static WinForms text-box handlers that filter keystrokes as they are typed and tidy the
 * text when focus leaves, plus a text/value pair for list controls. The KeyPress handlers swallow
 * a rejected character by setting Handled. The Leave handlers parse the box's Text and write it
 * back. The handlers share no state, so each can be wired on its own.
 */
using System;
using System.Windows.Forms;

namespace FakturySeryjne
{
    public class ControlTools
    {
        public static string SymbolZest = "FAKTURY_SERYJNE";
        public static string SymbolZest2 = "FAKTURY_SERYJNE2";
        public static string SymbolZest3 = "FAKTURY_SERYJNE3";

        /// <summary>
        /// Selects all current text on entry, so the first typed character replaces it.
        /// </summary>
        public static void TextBox_Enter(Object sender, EventArgs e)
        {
            ((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
        }

        /// <summary>
        /// Swallows only the percent sign, opening square bracket and single quote; every other
        /// key, control keys included, passes through.
        /// </summary>
        public static void TextBox_KeyPress(Object sender, KeyPressEventArgs e)
        {
            bool specialKey = false;
            switch (e.KeyChar)
            {
                case '%':
                case '[':
                case '\'':
                    specialKey = true;
                    break;
            }
            e.Handled = specialKey;
        }

        /// <summary>
        /// Accepts digits and backspace (character code 8). Anything else is swallowed, including
        /// minus, comma and other control characters such as Ctrl+V.
        /// </summary>
        public static void Long_KeyPress(Object sender, KeyPressEventArgs e)
        {
            bool wrngKey = false;
            if ((e.KeyChar < '0' && e.KeyChar != 8) || e.KeyChar > '9')
                wrngKey = true;
            e.Handled = wrngKey;
        }

        /// <summary>
        /// Trims the text and rewrites it in canonical integer form, so " 007 " becomes "7". Text
        /// outside the Int32 range, such as "3000000000", is cleared rather than clamped.
        /// </summary>
        public static void Long_Leave(Object sender, EventArgs e)
        {
            string text = ((TextBox)sender).Text;
            int number = 0;
            text = text.Trim();
            if (text.Length > 0)
            {
                if (int.TryParse(text, out number) == false)
                    text = String.Empty;
                else
                    text = number.ToString();
            }
            ((TextBox)sender).Text = text;
        }

        /// <summary>
        /// Unlike Long_Leave, a value that parses is kept as typed after trimming, not reformatted;
        /// only unparsable text is cleared.
        /// </summary>
        public static void Double_Leave(Object sender, EventArgs e)
        {
            string text = ((TextBox)sender).Text;
            double number = 0;
            text = text.Trim();
            if (text.Length > 0)
            {
                if(double.TryParse(text, out number) == false)
                    text = String.Empty;
            }
            ((TextBox)sender).Text = text;
        }

        /// <summary>
        /// The decimal separator is a comma, and a typed period is turned into one. A separator is
        /// accepted only when the trimmed text has no comma yet and is either empty or already
        /// parses, so "12" can take a comma while "12,5" cannot take another. Other keys follow
        /// Long_KeyPress's rule.
        /// </summary>
        public static void Double_KeyPress(Object sender, KeyPressEventArgs e)
        {
            bool wrngKey = false;
            string text = ((TextBox)sender).Text.Trim();
            double number;
            switch (e.KeyChar)
            {
                case ',':
                    if (text.IndexOf(',') < 0)
                    {
                        if (text.Length > 0 && double.TryParse(text, out number) == false)
                            wrngKey = true;
                    }
                    else
                        wrngKey = true;
                    break;
                case '.':
                    if (text.IndexOf(',') < 0)
                    {
                        if (text.Length > 0 && double.TryParse(text, out number) == false)
                            wrngKey = true;
                        else
                            e.KeyChar = ',';
                    }
                    else
                        wrngKey = true;
                    break;
                default:
                    if ((e.KeyChar < '0' && e.KeyChar != 8) || e.KeyChar > '9')
                        wrngKey = true;
                    break;
            }
            e.Handled = wrngKey;
        }
    }

    /// <summary>
    /// Pairs the text a list control shows with an arbitrary value; ToString returns the text, so a
    /// ComboBox displays it when no display member is set.
    /// </summary>
    public class ComboItem
    {
        private String _Text = String.Empty;
        private Object _Value;

        public ComboItem()
        { }

        public ComboItem(string text)
        {
            _Text = text;
        }

        public ComboItem(string text, Object val)
        {
            _Text = text;
            _Value = val;
        }

        public string Text
        { 
            get { return _Text; } 
            set { _Text = value; }
        }

        public Object Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        public override string ToString()
        {
            return _Text;
        }
    }
}
