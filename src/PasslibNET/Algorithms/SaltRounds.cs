/*
 * Shared base for the salted, iterated hashers: it normalises the salt, builds and splits Modular
 * Crypt Format strings, and leaves key derivation to Genhash. Verify recomputes with the
 * instance's current Salt and Rounds, so ParseHash must load them from the stored hash first.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using PasslibNet.Utils;

namespace PasslibNet.Algorithms
{
    public abstract class SaltRounds : IPasslibInterface
    {
        public string Salt;
        public int Rounds;
        public abstract string Genhash(string secret);

        public string MFCCode { get; protected set; }

        protected SaltRounds(string salt = null, int rounds = 80000)
        {
            // Looked up by runtime type, so a subclass such as Sha512 gets its own code; a type
            // absent from the map throws.
            MFCCode = ModularCryptFormat.AlgoToCode[this.GetType()];
            // Valid Base64 is kept as is, other text is stored as the Base64 of its UTF-16 bytes,
            // and null becomes 8 random bytes, which is 12 Base64 characters.
            try
            {
                Convert.FromBase64String(salt);
                Salt = salt;
            }
            catch (FormatException)
            {
                Salt = Convert.ToBase64String(System.Text.Encoding.Unicode.GetBytes(salt));
            }
            catch (ArgumentNullException)
            {
                Salt = RandomGenerator.GenerateBase64String(8);
            }
            Rounds = rounds;
        }
        
        public string Encrypt(string secret)
        {
            return String.Concat(GenConfig(), '$', Genhash(secret));            
        }

        public bool Verify(string secret, string hash)
        {
            string key = GetKeyFromHash(hash);
            return key == Genhash(secret);
        }

        public bool Identify(string hash)
        {
            try
            {
                return ModularCryptFormat.SplittedHash(hash)[0] == MFCCode;
            }
            catch (Exception)
            {
                return false;
            }
        }
        
        
        private string GenConfig()
        {
            // Example: Sha512 with 80000 rounds gives "$6$rounds=80000$<salt>"; Base64 never
            // contains '$', so the fields split back cleanly.
            return String.Concat('$', String.Join("$", MFCCode, "rounds=" + Rounds, Salt));
        }

        
        public void ParseHash(string hash)
        {
            string[] tokens = ModularCryptFormat.SplittedHash(hash);
            MatchCollection roundTokens = Regex.Matches(tokens[1], @"^rounds=(\d*)",RegexOptions.IgnoreCase);
            
            Rounds = int.Parse(roundTokens[0].Groups[1].Value);
            Salt = tokens[2];
        }

        public string GetKeyFromHash(string hash)
        {
            return ModularCryptFormat.SplittedHash(hash)[3];
        }
        

    }
}
