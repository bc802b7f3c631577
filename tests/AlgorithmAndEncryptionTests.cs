/*
 * Checks page-count rounding and the MD5 helpers against fixed values.
 */
using Xunit;

namespace Belrorex.Tests
{
    public class AlgorithmAndEncryptionTests
    {
        [Fact]
        public void PageCountRoundsUpAndGivesZeroWithoutAPageSize()
        {
            // 21 sites at 10 a page need 3 pages because the remainder of 1 adds a page, while 20
            // divides evenly into 2.
            Assert.Equal(3, Algorithm.GetNumber_Chu_setNumber(21, 10));
            Assert.Equal(2, Algorithm.GetNumber_Chu_setNumber(20, 10));
            Assert.Equal(1, Algorithm.GetNumber_Chu_setNumber(5, 10));
            // A page size of 0 gives 0 rather than a division error.
            Assert.Equal(0, Algorithm.GetNumber_Chu_setNumber(5, 0));
        }

        [Fact]
        public void Md5HashesAgreeAndVerifyIgnoresCase()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Encryption.MD5Encrypt("abc"));
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Encryption.getMd5Hash("abc"));
            // An upper-case digest still verifies, so the comparison ignores case.
            Assert.True(Encryption.verifyMd5Hash("abc", "900150983CD24FB0D6963F7D28E17F72"));
            Assert.False(Encryption.verifyMd5Hash("abd", "900150983cd24fb0d6963f7d28e17f72"));
        }
    }
}
