using System;

namespace PasslibNet.Example
{
    public static class Program
    {
        /// <summary>
        /// Prints the hash of a secret, or whether a secret matches a hash
        /// </summary>
        public static void Main(string[] args)
        {
            // One argument is hashed; two are read as secret then stored hash; any other count
            // prints usage.
            if (args.Length == 1)
                Console.WriteLine(Passlib.Encrypt(args[0]));
            else if (args.Length == 2)
                Console.WriteLine(Passlib.Verify(args[0], args[1]));
            else
                Console.WriteLine("usage: PasslibNET.Example SECRET [HASH]");
        }
    }
}
