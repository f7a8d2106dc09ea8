/*
 * Five cipher choices named by an enum, numbered from zero upward.
 */
namespace LorsaRix.Licensing
{
    using System.Resources;
    using System.Security.Cryptography;

    internal enum EncryptionProvider
    {
        DES,
        RC2,
        Rijndael,
        TripleDES,
        RC4
    }
}
