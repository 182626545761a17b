/*
 * Lets a WinForms text box edit a byte string. Printable letters, digits and punctuation appear as
 * themselves, and any other byte appears as a backslash followed by two hex digits. On each change
 * the text is parsed into bytes, the bytes are stored in the box's Tag, and the text is rewritten
 * in canonical form with the caret shifted by the change in length; a parse failure only turns the
 * box red. The background color also signals fullness: white below the limit and orange at it.
 * isValid reads that color.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Memory
{
    internal class TextBoxBinaryDataHelper
    {
        /// <summary>
        /// Set while updateTxt assigns Text, so an OnTextChanged call caused by that assignment
        /// returns at once instead of reparsing.
        /// </summary>
        private bool skipTxtRS232TestMessagChanged;
        public void OnTextChanged(TextBox txtBox, int maxBytesLen)
        {
            if (skipTxtRS232TestMessagChanged)
                return;
            int cursorPos = txtBox.SelectionStart;
            String currentString = txtBox.Text;
            byte[] bytes = convertToBytes(currentString, maxBytesLen);
            if (bytes == null)
            {
                txtBox.BackColor = Color.Red;
                return;
            }
            txtBox.Tag = bytes;
            updateTxt(txtBox, maxBytesLen);
            // Example: typing "\41" gives byte 0x41, which is a letter and is shown as "A". The
            // text shrinks from 3 to 1 character, so the offset is -2 and a caret at 3 moves to 1,
            // just after the A.
            int offset = txtBox.Text.Length - currentString.Length;
            int finalPos = cursorPos + offset;
            if (finalPos >= 0 && finalPos <= txtBox.Text.Length)
                txtBox.SelectionStart = finalPos;
            else if (cursorPos <= txtBox.Text.Length)
                txtBox.SelectionStart = cursorPos;
            txtBox.SelectionLength = 0;
        }

        /// <summary>
        /// Each plain character becomes one byte, keeping only its low 8 bits through the cast. A
        /// backslash must be followed by two hex digits. Returns null if more than maxBytesLen
        /// bytes would result, if a backslash has fewer than two characters after it, or if the hex
        /// is invalid. Example: "a\0D" with a limit of 4 gives {0x61, 0x0D}.
        /// </summary>
        public byte[] convertToBytes(String txt, int maxBytesLen)
        {
            byte[] arr = new byte[maxBytesLen];
            int arrPos = 0;
            int i;
            for (i = 0; i < txt.Length; i++)
            {
                // Checked before each write, so exactly maxBytesLen bytes is accepted and only one
                // more is rejected.
                if (arrPos >= maxBytesLen)
                    // too long
                    return null;
                if (txt[i] == '\\')
                {
                    // special
                    if ((txt.Length < i + 3))
                        return null;
                    try
                    {
                        byte b = byte.Parse(txt.Substring(i + 1, 2),
                                            NumberStyles.HexNumber);
                        arr[arrPos++] = b;
                        i += 2;
                    }
                    catch (FormatException)
                    {
                        return null; // wrong format

                    }
                }
                else
                {
                    byte b = (byte)(txt[i]);
                    arr[arrPos++] = b;
                }
            }
            // Copies just the filled part of the working buffer.
            byte[] res = new byte[arrPos];
            for (i = 0; i < res.Length; i++)
                res[i] = arr[i];
            return res;
        }

        /// <summary>
        /// Escapes the backslash itself, every byte of 128 or more, and anything that is not a
        /// letter, digit or punctuation. For example, space 0x20 becomes "\20" and 0x5C becomes
        /// "\5C". The output therefore parses back to the same bytes through convertToBytes. A null
        /// array gives "", and at most length bytes are converted.
        /// </summary>
        public String convertToString(byte[] value, int length)
        {
            String res = "";
            for (int i = 0; (value != null) && (i < value.Length) && (i < length); i++)
            {
                res += ((((value[i] == '\\')) ||
                (value[i] >= 128) ||
                (!Char.IsLetterOrDigit((char)(value[i])) &&
                !Char.IsPunctuation((char)(value[i])))) ?
                "\\" + (((int)value[i]).ToString("X2")) : (((char)(value[i])).ToString()));
            }
            return res;
        }

        public void updateTxt(TextBox txtBox, int maxBytesLen)
        {
            skipTxtRS232TestMessagChanged = true;
            byte[] arr = (byte[])(txtBox.Tag);
            // A null Tag shows as an empty text with a white background.
            txtBox.Text = convertToString(arr, arr == null ? 0 : arr.Length);
            if (arr == null || arr.Length < maxBytesLen)
                txtBox.BackColor = Color.White;
            else if (arr.Length == maxBytesLen)
                txtBox.BackColor = Color.Orange;
            else // untreated in convert
                txtBox.BackColor = Color.Red;
            skipTxtRS232TestMessagChanged = false;
        }

        public bool isValid(TextBox txtBox)
        {
            return (txtBox.BackColor != Color.Red);
        }
    }
}
