/*
 * Declares a check of a file, by path, against a signature string.
 */
namespace Norrizo.Ralvivia.Downloader
{
	public interface IEncryptionKey
	{
		bool Validate(string filePath, string signature);
	}
}
