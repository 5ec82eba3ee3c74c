/*
 * Contract the Factory returns, so callers can parse and verify any supported hash format.
 */
namespace PasslibNet
{
    public interface IPasslibInterface
    {
        string Encrypt(string secret);
        bool Verify(string secret, string hash);
        bool Identify(string hash);
        void ParseHash(string hash);
        string MFCCode { get; }
    }
}
