/*
 * Calls the algorithm classes directly. Fixed salts and round counts make Encrypt reproduce the
 * shared known hashes. The tests also check salt handling, detection of a scheme by its code, and
 * reading rounds, salt and key back out of a hash string.
 */
using System;
using PasslibNet.Algorithms;
using Xunit;

namespace PasslibNet.Tests
{
    public class SaltRoundsTests
    {
        [Fact]
        public void EncryptGivesKnownHashes()
        {
            Assert.Equal(PasslibTests.Sha256Hash, new Sha256("c2FsdA==", 10).Encrypt("password"));
            Assert.Equal(PasslibTests.Sha512Hash, new Sha512("c2FsdA==", 10).Encrypt("password"));
            Assert.Equal(PasslibTests.Rfc2898Hash, new Rfc2898("c2FsdA==", 1000).Encrypt("password"));
        }

        [Fact]
        public void SaltIsKeptEncodedOrGenerated()
        {
            Assert.Equal("c2FsdA==", new Sha256("c2FsdA==").Salt);
            // A salt that is not already Base64 is not kept as given; Salt holds a transformed
            // string instead.
            Assert.Equal("bQB5AHMAYQBsAHQA", new Sha256("mysalt").Salt);
            // With no salt argument, 8 random bytes are generated, as with Passlib.Encrypt.
            Assert.Equal(8, Convert.FromBase64String(new Sha256().Salt).Length);
            Assert.NotEqual(new Sha256().Salt, new Sha256().Salt);
        }

        [Fact]
        public void IdentifyMatchesOwnCodeOnly()
        {
            Assert.True(new Sha256().Identify(PasslibTests.Sha256Hash));
            Assert.False(new Sha256().Identify(PasslibTests.Sha512Hash));
            Assert.True(new Rfc2898().Identify(PasslibTests.Rfc2898Hash));
            // An empty string holds no scheme code, so it is rejected.
            Assert.False(new Sha512().Identify(""));
        }

        [Fact]
        public void ParseHashReadsRoundsSaltAndKey()
        {
            var rfc2898 = new Rfc2898();
            rfc2898.ParseHash(PasslibTests.Rfc2898Hash);

            Assert.Equal(1000, rfc2898.Rounds);
            Assert.Equal("c2FsdA==", rfc2898.Salt);
            Assert.Equal("rdW5Ke25dzH2JtuRXp74nQ==", rfc2898.GetKeyFromHash(PasslibTests.Rfc2898Hash));
        }
    }
}
