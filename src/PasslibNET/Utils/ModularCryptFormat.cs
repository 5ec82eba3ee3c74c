/*
 * Maps Modular Crypt Format codes to hasher types and back, splits hash strings on '$', and
 * creates the hasher that a stored hash names.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using PasslibNet.Algorithms;

namespace PasslibNet.Utils
{
    public static class ModularCryptFormat
    {
        public static readonly Dictionary<string, Type> CodeToAlgo = new Dictionary<string, Type>()
        {                
            { "5", typeof(Sha256) },
            { "6", typeof(Sha512) },
            { "pbkdf2-sha1", typeof(Rfc2898) }
        };
        public static readonly Dictionary<Type, string> AlgoToCode = new Dictionary<Type, string>();
        /// <summary>
        /// Field initializers run before this body, so CodeToAlgo is already filled when it is
        /// inverted.
        /// </summary>
        static ModularCryptFormat() {
            AlgoToCode = CodeToAlgo.ToDictionary(x => x.Value, x => x.Key);
        }

        public static string[] SplittedHash(string hash)
        {
            // Dropping empty entries discards the one before the leading '$', so the code is token
            // 0.
            return hash.Split("$".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        }

        public static IPasslibInterface Factory(string hash)
        {
            string[] tokens = SplittedHash(hash);
            // Needs a parameterless constructor; an unknown code throws KeyNotFoundException.
            return (IPasslibInterface)Activator.CreateInstance(CodeToAlgo[tokens[0]]);
        }
    }
}
