/*
 * Derives the key with PBKDF2 (Rfc2898DeriveBytes, HMAC-SHA1 by default) over Rounds iterations,
 * salted with the UTF-16 bytes of the Base64 salt text; the 16-byte key becomes 24 Base64
 * characters.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace PasslibNet.Algorithms
{
    public class Rfc2898 : SaltRounds
    {

        public Rfc2898() : this(null, 80000) { }

        public Rfc2898(string salt = null, int rounds = 80000) : base(salt, rounds)
        {
        }

        public override string Genhash(string secret)
        {
            byte[] baSalt = Encoding.Unicode.GetBytes(Salt);
            var rfc2898 = new Rfc2898DeriveBytes(secret, baSalt, Rounds);


            return Convert.ToBase64String(rfc2898.GetBytes(16));
        }
    }
}
