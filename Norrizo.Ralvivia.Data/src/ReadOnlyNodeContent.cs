/*
 * Wraps a NodeContent so callers can read its deletion flags, key and kind with no way to change
 * them.
 */
namespace Norrizo.Ralvivia.Data
{
    using System;
    using Norrizo.Ralvivia;
    using Norrizo.Ralvivia.Multithreading;

    internal class ReadOnlyNodeContent
    {
        #region Attributes

        /// <summary>
        /// Set once in the constructor and never null afterwards, so the properties can dereference
        /// it without checks.
        /// </summary>
        private NodeContent content;

        #endregion

        public ReadOnlyNodeContent(NodeContent content)
        {
            if (content == null)
            {
                throw new ArgumentNullException();
            }

            this.content = content;
        }

        #region Properties

        public bool IsDeleted
        {
            get { return this.content.IsDeleted; }
        }

        public bool ToBeDeleted
        {
            get { return this.content.ToBeDeleted; }
        }

        public object Key
        {
            get { return this.content.Key; }
        }

        public Kind Kind
        {
            get { return this.content.Kind; }
        }

        #endregion
    }
}
