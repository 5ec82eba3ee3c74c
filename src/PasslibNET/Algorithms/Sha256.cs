/*
 * Iterated SHA-256: hashes the UTF-8 bytes of the salt text followed by the secret, then rehashes
 * the digest Rounds more times, so 80000 rounds means 80001 hashes; the 32-byte digest becomes 44
 * Base64 characters.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace PasslibNet.Algorithms
{
    public class Sha256 : SaltRounds
    {
        
        public Sha256() : this(null, 80000) { }
        public Sha256(string salt = null, int rounds = 80000) : base(salt,rounds)
        {
            
        }

        public override string Genhash(string secret)
        {              
            string salted = Salt + secret;
            var hash = new SHA256Managed();
            var output = hash.ComputeHash(Encoding.UTF8.GetBytes(salted));
            for (int i = 0; i < Rounds; i++)
            {
                output = hash.ComputeHash(output);
            }

            return Convert.ToBase64String(output);            
        }
    }
}
