/*
 * Same scheme as the SHA-256 hasher but with SHA-512, reusing its constructors; because the code
 * lookup uses the runtime type, instances carry code "6" and emit a 64-byte digest, 88 Base64
 * characters.
 */
using System.Text;
using System.Security.Cryptography;
using System;

namespace PasslibNet.Algorithms
{
    public class Sha512 : Sha256
    {

        public Sha512() : this(null, 80000) { }
        public Sha512(string salt = null, int rounds = 80000) : base(salt, rounds)
        {

        }

        public override string Genhash(string secret)
        {
            string salted = Salt + secret;
            var hash = new SHA512Managed();
            var output = hash.ComputeHash(Encoding.UTF8.GetBytes(salted));
            for (int i = 0; i < Rounds; i++)
            {
                output = hash.ComputeHash(output);
            }
            return Convert.ToBase64String(output);
        }
          
    }
}
