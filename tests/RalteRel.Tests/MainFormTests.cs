/*
 * Drives MainForm through its own text boxes and buttons. It reaches the private control fields by
 * reflection, sets text, and clicks buttons with PerformClick. Each test shows a new form inside a
 * using block, so the form is disposed afterwards. The tests cover an encrypt-then-decrypt round
 * trip, the clear button, and which buttons are enabled for the current contents of the boxes.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RalteRel.Tests
{
    /// <summary>
    /// Drives the encryption window through its own controls; needs a display (xvfb-run).
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// Looks up a non-public instance field of MainForm by name. If a control is renamed,
        /// GetField returns null and the GetValue call fails with a NullReferenceException.
        /// </summary>
        private static T Get<T>(Form form, string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void EncryptThenDecryptThroughTheWindowGivesTheStringBack()
        {
            using (MainForm form = new MainForm())
            {
                // PerformClick does nothing unless the button can be selected, which needs a
                // visible, enabled control, so the form is shown first.
                form.Show();
                Get<TextBox>(form, "StringToEncryptTextBox").Text = "hello";
                Get<TextBox>(form, "StringEncryptionPasswordTextBox").Text = "pw";
                Get<Button>(form, "EncryptButton").PerformClick();
                string encrypted = Get<TextBox>(form, "StringEncryptionResultTextBox").Text;

                // The ciphertext read from the encryption result box is fed back as decryption
                // input, so this round trip tests both halves of the form.
                Get<TextBox>(form, "StringToDecryptTextBox").Text = encrypted;
                Get<TextBox>(form, "StringDecryptionPasswordTextBox").Text = "pw";
                Get<Button>(form, "DecryptButton").PerformClick();

                Assert.NotEqual("hello", encrypted);
                Assert.Equal("hello", Get<TextBox>(form, "StringDecryptionResultTextBox").Text);
            }
        }

        [Fact]
        public void ClearEmptiesTheThreeBoxes()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                Get<TextBox>(form, "StringToEncryptTextBox").Text = "hello";
                Get<Button>(form, "EncryptButton").PerformClick();
                // All three encryption boxes, the text, the password and the result, must end up
                // empty.
                Get<Button>(form, "EncryptClearButton").PerformClick();

                Assert.Equal("", Get<TextBox>(form, "StringToEncryptTextBox").Text);
                Assert.Equal("", Get<TextBox>(form, "StringEncryptionPasswordTextBox").Text);
                Assert.Equal("", Get<TextBox>(form, "StringEncryptionResultTextBox").Text);
            }
        }

        [Fact]
        public void ButtonsFollowUIEnable()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                TextBox text = Get<TextBox>(form, "StringToEncryptTextBox");
                TextBox password = Get<TextBox>(form, "StringEncryptionPasswordTextBox");
                Button encrypt = Get<Button>(form, "EncryptButton");
                Button copy = Get<Button>(form, "EncryptCopyButton");

                // The password is cleared before the text is set, so the enabled state checked
                // next follows the latest text change and an empty password.
                password.Text = "";
                text.Text = "hello";
                Assert.False(encrypt.Enabled);
                Assert.False(copy.Enabled);

                password.Text = "pw";
                Assert.True(encrypt.Enabled);
                // Copy stays disabled while the result box is still empty.
                Assert.False(copy.Enabled);

                encrypt.PerformClick();
                // Copy becomes enabled once an encryption has filled the result.
                Assert.True(copy.Enabled);

                Assert.False(Get<Button>(form, "DecryptCopyButton").Enabled);
                Get<TextBox>(form, "StringToDecryptTextBox").Text = "abc";
                Get<TextBox>(form, "StringDecryptionPasswordTextBox").Text = "";
                // Decrypt stays disabled while the decryption password is empty, even with text to
                // decrypt.
                Assert.False(Get<Button>(form, "DecryptButton").Enabled);
            }
        }
    }
}
