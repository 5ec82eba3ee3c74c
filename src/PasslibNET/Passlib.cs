using PasslibNet.Algorithms;
using PasslibNet.Utils;

namespace PasslibNet
{
    public static class Passlib
    {
        
        /// <summary>
        /// Encrypt secret using SHA512
        /// </summary>
        /// <returns>hash in ModularCryptFormat</returns>
        public static string Encrypt(string secret)
        {   
            return new Sha512().Encrypt(secret);
        }

        /// <summary>
        /// Verify password 
        /// </summary>
        /// <param name="secret">unhashed password for verify</param>
        /// <param name="hash">hash</param>
        /// <returns>true if hash and secret are the same, otherwise false</returns>
        public static bool Verify(string secret, string hash)
        {
            // Throws if the hash yields no tokens or its first token is not a key of CodeToAlgo.
            IPasslibInterface passlib = ModularCryptFormat.Factory(hash);
            // ParseHash runs before Verify on the same instance.
            passlib.ParseHash(hash);
            return passlib.Verify(secret, hash);
        }        
    }
}
