/*
 * Checks CryptographyManager's password-based string encryption. It covers a round trip with plain
 * and accented text, decryption with the wrong password, and empty input.
 */
using RalteRel.Cryptography;
using Xunit;

namespace RalteRel.Tests
{
    public class CryptographyManagerTests
    {
        [Fact]
        public void EncryptThenDecryptWithSamePasswordGivesTextBack()
        {
            string encrypted = CryptographyManager.EncryptString("hello", "pw");

            Assert.NotEqual("hello", encrypted);
            Assert.Equal("hello", CryptographyManager.DecryptString(encrypted, "pw"));
        }

        [Fact]
        public void TextWithAccentedLettersComesBackUnchanged()
        {
            // The accented letters must survive the round trip unchanged, so the conversion
            // between text and bytes has to keep non-ASCII characters.
            string encrypted = CryptographyManager.EncryptString("Café Zürich", "pw");

            Assert.Equal("Café Zürich", CryptographyManager.DecryptString(encrypted, "pw"));
        }

        [Fact]
        public void DecryptWithAnotherPasswordGivesNoPlainText()
        {
            string encrypted = CryptographyManager.EncryptString("hello", "pw");

            // A wrong password gives null rather than garbled text or an exception.
            Assert.Null(CryptographyManager.DecryptString(encrypted, "other"));
        }

        [Fact]
        public void EmptyStringEncryptsToNull()
        {
            // Empty input gives null, not an empty ciphertext.
            Assert.Null(CryptographyManager.EncryptString("", "pw"));
        }
    }
}
