/*
 * Holds an immutable pairing of a Kind with an untyped value; both are set once by the constructor
 * and are exposed only through getters.
 */
namespace Norrizo.Ralvivia.Data
{
    using System;
    using Norrizo.Ralvivia;

    public class KeyValue
    {
        #region Attributes

        private Kind kind;
        private Object value;

        #endregion

        #region Properties

        public Kind Kind { get { return this.kind; } }
        public Object Value { get { return this.value; } }

        #endregion

        public KeyValue(Kind kind, Object value)
        {
            this.kind = kind;
            this.value = value;
        }
    }
}
