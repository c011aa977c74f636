using System;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Windows.Forms;
using Xunit;

namespace LansaNo.Briterel.Tests
{
    /// <summary>STextBox が AcceptKeys ごとに受け付ける文字（名刺・ストック名などの入力欄が頼る規則）</summary>
    public class STextBoxTests
    {
        /// <summary>キー入力（WM_CHAR）を1文字ずつ送るテキストボックス</summary>
        private class TypingTextBox : STextBox
        {
            /// <summary>
            /// Each character goes through WndProc one at a time, the same path as a key press, so
            /// the AcceptKeys filter sees every character.
            /// </summary>
            public void Type(string text)
            {
                foreach (char c in text)
                {
                    // Reading Handle creates the window if needed; 0x0102 is WM_CHAR, with the
                    // character code in wParam.
                    Message m = Message.Create(this.Handle, 0x0102, (IntPtr)c, IntPtr.Zero);
                    this.WndProc(ref m);
                }
            }
        }

        /// <summary>
        /// The expected text shows both dropping and converting: AllKana turns hiragana into
        /// katakana, Pitrec widens half-width letters, and HalfWidth drops full-width letters and
        /// kana.
        /// </summary>
        [Theory]
        [InlineData(AcceptKeys.All, "aあ/é", "aあ/é")]
        [InlineData(AcceptKeys.AllKana, "あいa", "アイa")]
        [InlineData(AcceptKeys.Pitrec, "aア", "ａア")]
        [InlineData(AcceptKeys.PitrecKana, "あa", "アａ")]
        [InlineData(AcceptKeys.HalfWidth, "ａbあ", "ab")]
        [InlineData(AcceptKeys.NumberOnly, "1a2", "12")]
        [InlineData(AcceptKeys.NumberAndAlphabet, "a1-", "a1")]
        [InlineData(AcceptKeys.FileName, ".a/b", "ab")]
        [InlineData(AcceptKeys.FilePath, "/a/b", "/a/b")]
        [InlineData(AcceptKeys.CaracalHostName, "AB-1c", "AB-1")]
        public void AcceptsOnlyItsKindOfCharacters(AcceptKeys keys, string typed, string expected)
        {
            using (var form = new Form())
            using (var textBox = new TypingTextBox { AcceptKeys = keys })
            {
                // The box is put on a shown form so that it has a live window before typing
                // starts.
                form.Controls.Add(textBox);
                form.Show();
                textBox.Type(typed);
                Assert.Equal(expected, textBox.Text);
            }
        }
    }
}
