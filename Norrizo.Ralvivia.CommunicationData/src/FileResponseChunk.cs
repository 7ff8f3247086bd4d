/*
 * Carries one slice of a file read on demand. The total size and the index of the slice's last
 * byte let a receiver track progress and spot the final slice. A failed read comes back as a chunk
 * whose CommException holds the error message.
 */
using System;
using System.IO;

namespace Norrizo.Ralvivia.CommunicationData
{
	[Serializable]
	public class FileResponseChunk
	{
		public int TotalBytes;
		public int IndexOfLastByte;
		public byte[] Content;
		public string CommentServer;
		public SerializableException CommException;

		public FileResponseChunk()
		{
		}

		public FileResponseChunk(int totalBytes, int indexOfLastByte, byte[] content, string commentServer)
		{
			TotalBytes = totalBytes;
			IndexOfLastByte = indexOfLastByte;
			Content = content;
			CommentServer = commentServer;
		}

		/// <summary>
		/// Example: TotalBytes 1000 and IndexOfLastByte 499 give (499+1)*100/1000 = 50.0.
		/// </summary>
		public double PercentPart { get { return (IndexOfLastByte + 1) * 100.0 / TotalBytes; } }

		public bool IsLastChunk { get { return IndexOfLastByte == TotalBytes - 1; } }

		public static FileResponseChunk CreateChunk(string fileInputPath, int fromByte, int lengthRequest)
		{
			try
			{
				FileStream fileStream = new FileStream(fileInputPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				int totalBytes = (int) fileStream.Length;

				int lengthReadPart = lengthRequest;
				// Clamps the request to the end of the file. Example: fromByte 900, lengthRequest
				// 200, total 1000 reads 100 bytes. A start at or past the end gives null.
				if (fromByte + lengthRequest > totalBytes)
					lengthReadPart = totalBytes - fromByte;

				if (lengthReadPart <= 0)
				{
					fileStream.Close();
					return null;
				}

				byte[] content = new byte[lengthReadPart];

				fileStream.Position = fromByte;
				int count = fileStream.Read(content, 0, lengthReadPart);
				fileStream.Close();

				if (count > 0)
					return new FileResponseChunk(totalBytes, fromByte + count - 1, content, null);
				else
					return null;
			}
			catch (Exception e)
			{
				// Failure is marked by -1 for both sizes together with CommException, not by an
				// exception.
				FileResponseChunk fileResponseChunk = new FileResponseChunk(-1, -1, null, null);
				fileResponseChunk.CommException = new SerializableException();
				fileResponseChunk.CommException.Message = e.Message;
				return fileResponseChunk;
			}
		}
	}
}
