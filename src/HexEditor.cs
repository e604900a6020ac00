/*
 * Shows the bytes of a ByteSegment as two-digit hex pairs in a rich text box and writes typed hex
 * digits straight into the segment's underlying array. SetByteSegment builds the text, with three
 * characters per byte. The key handlers swallow all edits except digit overwrites, so the text
 * length stays fixed and caret position divided by three always maps to a byte. SelectionChanged
 * moves the caret off separators in the direction of the last Left or Right arrow key.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace EXBINEditor
{
    public partial class HexEditor : UserControl
    {
        //注意:ArraySegment<T> は immutable
        private ByteSegment byteSegment;
        /// <summary>
        /// Static, so it is shared by every HexEditor instance. KeyDown sets it and
        /// SelectionChanged reads it as the skip direction.
        /// </summary>
        private static bool lorPressed;

        public HexEditor()
        {
            InitializeComponent();
        }

        private void richTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every character is swallowed and hex digits are applied by hand, so typing can never
            // insert or remove text.
            e.Handled = true;
            // At the end of the text there is no digit to overwrite.
            if(richTextBox1.SelectionStart == richTextBox1.TextLength){
                return;
            }
            var kc = Char.ToUpper(e.KeyChar);
            if(((kc >= 'A') && (kc <= 'F')) || ((kc >= '0') && (kc <= '9'))){
                var select = richTextBox1.SelectionStart;
                var sb = new StringBuilder(richTextBox1.Text);
                sb[select] = kc;
                richTextBox1.Text = sb.ToString();
                // Each byte takes three characters. For example, caret 7 gives byte Offset+2, and
                // 7%3=1 selects its low digit.
                var index = byteSegment.value.Offset + select / 3;
                switch(select % 3){
                    case 0: byteSegment.value.Array[index] = SetHighHexDigit(byteSegment.value.Array[index], Byte.Parse(kc.ToString(), System.Globalization.NumberStyles.HexNumber)); break;
                    case 1: byteSegment.value.Array[index] = SetLowHexDigit(byteSegment.value.Array[index], Byte.Parse(kc.ToString(), System.Globalization.NumberStyles.HexNumber)); break;
                    default: throw new Exception("The input is invalid.");
                }
                //次の数値へ移動
                richTextBox1.SelectionStart = AlignSelection(select + 1, true);
            }
        }

        private void richTextBox1_CursorChanged(object sender, EventArgs e)
        {
            Console.WriteLine('a');
        }

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {
            
        }

        private void richTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys pressed with Control are marked handled, and keys that would delete text are
            // suppressed.
            e.Handled = e.Control;
            switch (e.KeyCode)
            {
                case Keys.Left: lorPressed = false; break;
                case Keys.Right: lorPressed = true; break;
                case Keys.Clear:
                case Keys.Return:
                case Keys.Back:
                case Keys.Delete:
                case Keys.Control: e.SuppressKeyPress = true; break;
            }
        }

        private void richTextBox1_SelectionChanged(object sender, EventArgs e)
        {
            // Set only when it moves: Mono raises SelectionChanged again even for an unchanged value.
            var aligned = AlignSelection(richTextBox1.SelectionStart, lorPressed);
            if(aligned != richTextBox1.SelectionStart){
                richTextBox1.SelectionStart = aligned;
            }
        }

        private int AlignSelection(int index, bool direction)
        {
            // For example, on a separator at index 2 this moves right to 3 or left to 1.
            if(index >= richTextBox1.TextLength){
                return richTextBox1.TextLength;
            }
            if(Char.IsWhiteSpace(richTextBox1.Text[index])){
                return index + (direction ? 1 : -1);
            }
            return index;
        }

        public void SetByteSegment(ByteSegment _byteSegment)
        {
            this.byteSegment = _byteSegment;
            var result = new StringBuilder();
            for(var i = 0; i <_byteSegment.value.Count; i++){
                result.Append(byteSegment.value.Array[byteSegment.value.Offset + i].ToString("X2"));
                // A newline follows every sixteenth byte (i = 15, 31, and so on), and a space
                // follows every other byte.
                result.Append(((i & 0xf) == 0xf) ? '\n' : ' ');
            }
            // Drops the trailing separator. An empty segment leaves the text empty.
            if(result.Length > 0){
                result.Remove(result.Length - 1, 1);
            }
            richTextBox1.Text = result.ToString();
        }

        private static byte SetHighHexDigit(byte value, byte hexDigit)
        {
            // For example, value 0x3A with digit 0x7 gives 0x7A.
            return (byte)((value & 0x0f) | (hexDigit << 4));
        }

        private static byte SetLowHexDigit(byte value, byte hexDigit)
        {
            // For example, value 0x3A with digit 0x5 gives 0x35.
            return (byte)((value & 0xf0) | hexDigit);
        }

    }
}
