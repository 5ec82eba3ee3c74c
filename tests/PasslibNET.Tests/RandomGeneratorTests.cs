/*
 * Checks that each RandomGenerator method returns the size it was asked for: characters for the
 * string, raw bytes, and decoded bytes for the Base64 text.
 */
using System;
using PasslibNet.Utils;
using Xunit;

namespace PasslibNet.Tests
{
    public class RandomGeneratorTests
    {
        [Fact]
        public void GeneratesRequestedLengths()
        {
            string text = RandomGenerator.GenerateString(64);

            Assert.Equal(64, text.Length);
            Assert.DoesNotContain(text, char.IsControl);
            Assert.Equal(5, RandomGenerator.GenerateBytes(5).Length);
            Assert.Equal(12, Convert.FromBase64String(RandomGenerator.GenerateBase64String(12)).Length);
        }
    }
}
