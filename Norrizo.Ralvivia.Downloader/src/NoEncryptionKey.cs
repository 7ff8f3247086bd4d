/*
 * Key that accepts every file, whatever its signature.
 */
namespace Norrizo.Ralvivia.Downloader
{
    public struct NoEncryptionKey : IEncryptionKey
    {
        #region IEncryptionKey Members

        public bool Validate(string filePath, string signature)
        {
            return true;
        }

        #endregion
    }
}
