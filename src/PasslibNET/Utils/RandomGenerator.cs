/*
 * Produces random values from one shared cryptographic generator: raw bytes, their Base64 text, or
 * strings drawn from the non-control characters among code points 0 to 255.
 */
using System;
using System.Linq;
using System.Security.Cryptography;

namespace PasslibNet.Utils
{
    public class RandomGenerator
    {
        private static readonly string AllChars = "";
        private static readonly RNGCryptoServiceProvider Random = new RNGCryptoServiceProvider();
        

        static RandomGenerator()
        {
            // The loop ends once c passes 255, so the alphabet holds only characters up to that
            // code point.
            for (char c = (char)0; c <= 255; c++)
                if (!char.IsControl(c))
                    AllChars += c;
        }

        public static string GenerateString(int len = 16)
        {
            // Four random bytes per character are read as a UInt32 and reduced modulo the alphabet
            // length to pick an index.
            var data = new byte[4 * len];
            
            Random.GetBytes(data);
            return new string(Enumerable.Range(0, len)
                .Select(i => AllChars[(int)(BitConverter.ToUInt32(data, i * 4) % (uint)AllChars.Length)]).ToArray());
        }
        
        public static byte[] GenerateBytes(int count)
        {
            var data = new byte[count];
            
            Random.GetBytes(data);
            return data;
        }

        public static string GenerateBase64String(int bytelen = 8)
        {
            return Convert.ToBase64String(GenerateBytes(bytelen));
        }
    }
}
