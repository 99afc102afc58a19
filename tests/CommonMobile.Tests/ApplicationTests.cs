/*
 * Checks the XOR provider: text encrypted with the numeric key "42" is changed and decrypts back
 * with that key, while the non-numeric key "key" makes encryption give null.
 */
using Common.Mobile.Application;
using Xunit;

namespace CommonMobile.Tests
{
    public class ApplicationTests
    {
        [Fact]
        public void XorEncryptionRoundTripsWithANumericKey()
        {
            var provider = new EncryptionProviderXor();

            var encrypted = provider.EncryptData("card 4111", "42");

            Assert.NotEqual("card 4111", encrypted);
            Assert.Equal("card 4111", provider.DecryptData(encrypted, "42"));
        }

        [Fact]
        public void XorEncryptionGivesNullForAKeyThatIsNotANumber()
        {
            Assert.Null(new EncryptionProviderXor().EncryptData("card", "key"));
        }
    }
}
