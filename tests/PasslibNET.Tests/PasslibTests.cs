/*
 * Checks the static Passlib entry points. Encrypt must give a SHA-512 hash with 80000 rounds and a
 * new 8-byte salt on each call. Verify must accept every known hash below, and SaltRoundsTests
 * reuses these hashes as expected output.
 */
using System;
using Xunit;

namespace PasslibNet.Tests
{
    public class PasslibTests
    {
        public const string Sha256Hash = "$5$rounds=10$c2FsdA==$4pPj4LmasLck8n6kLgCiXYboqB7SZiUTQ+9UaumYOOw=";
        public const string Sha512Hash = "$6$rounds=10$c2FsdA==$yKpWHTAUn0m5YIV+CVq43+HddRaPMLMMgOaB1txj6dOHdacfEORGAX8mNxrG3B05PVG5UAAvZMG0ZHW43PIInQ==";
        public const string Rfc2898Hash = "$pbkdf2-sha1$rounds=1000$c2FsdA==$rdW5Ke25dzH2JtuRXp74nQ==";

        [Fact]
        public void EncryptUsesSha512WithNewSaltEachCall()
        {
            string hash = Passlib.Encrypt("password");
            string[] tokens = hash.Split('$');

            // Each hash starts with '$', so the split gives an empty first token, then the code,
            // the rounds field and the Base64 salt at tokens[3].
            Assert.Equal(new[] { "", "6", "rounds=80000" }, tokens[..3]);
            Assert.Equal(8, Convert.FromBase64String(tokens[3]).Length);
            Assert.NotEqual(tokens[3], Passlib.Encrypt("password").Split('$')[3]);
            Assert.True(Passlib.Verify("password", hash));
        }

        [Theory]
        [InlineData(Sha256Hash)]
        [InlineData(Sha512Hash)]
        [InlineData(Rfc2898Hash)]
        public void VerifyPicksSchemeByCode(string hash)
        {
            Assert.True(Passlib.Verify("password", hash));
            // A change in letter case alone must make verification fail.
            Assert.False(Passlib.Verify("Password", hash));
        }
    }
}
