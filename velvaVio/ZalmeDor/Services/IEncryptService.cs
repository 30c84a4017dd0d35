/*
 * Encrypts bytes into a file and decrypts a file back to bytes, and encrypts and decrypts strings.
 */
namespace ZalmeDor.Services
{
    public interface IEncryptService
    {
        void EncryptToFile(byte[] clearData, string fileName);
        byte[] DecryptFile(string fileName);
        string EncryptString(string clearStr);
        string DecryptString(string chipStr);
    }
}
