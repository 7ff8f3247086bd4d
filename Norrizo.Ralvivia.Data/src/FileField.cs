/*
 * Binary field holding a file's content, adding a file format that defaults to FileFormat.Any. It
 * passes Int32.MaxValue as the maximum size, and an array's Length cannot exceed that, so the
 * inherited size check does not reject values until SetMaxSize lowers the limit.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Data
{
	/// <summary>
    /// A FileField is a BinaryField that represents the content of a file in a Node.
	/// </summary>
	public class FileField : BinaryField
    {
		#region Getters / Setters
        public FileFormat GetFormat (BaseTransaction transaction)
        {
			return getReadableContent(transaction).format;
		}

		public void SetFormat(FileFormat format, BaseTransaction transaction)
        {
            // Only writes when the format changes, because the write invalidates the kind and all
            // of its nodes.
            if (format != GetFormat(transaction))
            {
                getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).format = format;
            }
        }
		#endregion

		#region Constructors
        public FileField(Kind ownerKind, BaseTransaction transaction, string name) : base(ownerKind, transaction, name, Int32.MaxValue)
        {
            getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).format = FileFormat.Any;
        }
		#endregion
	}
}
