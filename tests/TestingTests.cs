/*
 * Pins down the accept and reject cases of each input check in Testing, and covers empty input for
 * most of them.
 */
using Xunit;

namespace Belrorex.Tests
{
    public class TestingTests
    {
        [Fact]
        public void IcEmailNeedsADotAfterTheAt()
        {
            Assert.True(Testing.IcEmail("user@mail.example"));
            Assert.True(Testing.IcEmail("abc@163.com"));
            Assert.True(Testing.IcEmail("first.last@mail.example"));
            Assert.False(Testing.IcEmail(""));
            // This address has a dot after the @ and is still refused, so a dot alone is not
            // enough.
            Assert.False(Testing.IcEmail("a@b.c"));
            // A dot that appears only before the @ does not count.
            Assert.False(Testing.IcEmail("user.mail@example"));
        }

        [Fact]
        public void IcTextboxNeedsMoreThanTheLength()
        {
            Assert.True(Testing.IcTextbox("abcd"));
            // Three characters fail and four pass.
            Assert.False(Testing.IcTextbox("abc"));
            Assert.False(Testing.IcTextbox(""));
        }

        [Fact]
        public void IcWebNeedsHttpWithADotOrHttps()
        {
            Assert.True(Testing.IcWeb("http://site.example"));
            // https passes without any dot, while http needs one.
            Assert.True(Testing.IcWeb("https://site"));
            Assert.False(Testing.IcWeb(""));
            Assert.False(Testing.IcWeb("http://site"));
            Assert.False(Testing.IcWeb("ftp://site.example"));
        }

        [Fact]
        public void IcTelNeedsElevenDigitsStartingWithOne()
        {
            Assert.True(Testing.IcTel("13812345678"));
            Assert.False(Testing.IcTel(""));
            Assert.False(Testing.IcTel("1381234567"));
            Assert.False(Testing.IcTel("23812345678"));
            // Eleven characters ending in a letter fail, so every character must be a digit.
            Assert.False(Testing.IcTel("1381234567x"));
        }

        [Fact]
        public void IfshuAcceptsDigitsShortOrLong()
        {
            Assert.True(Testing.ifshu("12345"));
            Assert.True(Testing.ifshu("1234567890"));
            Assert.False(Testing.ifshu("12a"));
            // Leading digits followed by letters are refused, so the whole string must be digits.
            Assert.False(Testing.ifshu("12345abc"));
        }

        [Fact]
        public void IcNumberUnRefusesShortNegativeAndDecimal()
        {
            Assert.True(Testing.IcNumberUn("123"));
            Assert.False(Testing.IcNumberUn(""));
            // With 3 as the second argument, two digits are refused.
            Assert.False(Testing.IcNumberUn("12", 3));
            // A minus sign or a decimal point makes the input fail.
            Assert.False(Testing.IcNumberUn("-5"));
            Assert.False(Testing.IcNumberUn("1.5"));
        }
    }
}
