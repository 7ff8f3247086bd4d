/*
 * Wraps a message key and its format arguments in XML-serializable form, then renders the message
 * on request. The constructor converts each raw argument into a typed wrapper; ToString(bool,
 * TranslationMode) looks the key up in the resource strings and fills the placeholders. Node
 * arguments keep their Guid, so the rendering step can either strip links from every argument or
 * build a link for each node argument.
 */
using System;
using System.Text;
using Norrizo.Tools.Common;
using System.Xml.Serialization;
using Norrizo.Ralvivia.Internationalization.Properties;
using System.Globalization;

namespace Norrizo.Ralvivia.Data
{
	[Serializable()]
    [CLSCompliant(true)]
    [XmlInclude(typeof(ArgumentExceptionMessage))]
    [System.Runtime.InteropServices.ComVisible(true)]
	public class ExceptionMessage
	{
		#region public fields
		public string messageKey;
		public ArgumentExceptionMessage[] args;
		#endregion

        #region constructors

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to recreate the object before it
        /// fills the public fields.
        /// </summary>
        public ExceptionMessage()
		{
		}

		public ExceptionMessage(string messageKey, params object[] args)
		{
			this.messageKey = messageKey;
			
            this.args = new ArgumentExceptionMessage[args.Length];

            for (int i = 0; i < args.Length; i++)
            {
                // A null argument becomes the text "<null>", so the ToString call in the final
                // else branch is never made on null.
                if (args[i] == null)
                {
                    this.args[i] = new PlainTextExceptionMessage("<null>");
                    continue;
                }
                
                // Node is tested before NodeGuid, so a value matching both becomes a node wrapper
                // built from the Node's Guid and label.
                Node n = args[i] as Node;
				NodeGuid ngd = args[i] as NodeGuid;
			
				if(n != null)
					this.args[i] = new NodeExceptionMessage(n.Guid, n.ToString());

				else if(ngd != null)
					this.args[i] = new NodeExceptionMessage(ngd.Guid, ngd.ToString());
					
				else if (args[i] is int)
					this.args[i] = new IntExceptionMessage((int) args[i]);

				else if (args[i] is double)
					this.args[i] = new DoubleExceptionMessage((double)args[i]);

				else
					this.args[i] = new PlainTextExceptionMessage(args[i].ToString());
			}
		}
		#endregion

		public override string ToString()
		{
			return ToString(false, TranslationMode.On);
		}

		public string ToString(bool includeHyperLinks, TranslationMode translationMode)
		{
            try
            {
                // With translation off, the key itself is used as the format string.
                string transMessage = (translationMode == TranslationMode.On ? Resources.ResourceManager.GetString(messageKey) : messageKey);
                // When no resource exists, the bare key is returned without any argument
                // substitution.
                if (transMessage == null)
                {
                    if (translationMode == TranslationMode.On)
                    {
                        Log.Warning("There is no translation for the message key '" + messageKey + "'");
                    }
                    return messageKey;
                }

                if (!includeHyperLinks)
                {
                    string[] nakedArgs = new string[args.Length];
                    for (int i = 0; i < args.Length; i++)
                        nakedArgs[i] = Log.RemoveLink(args[i].ToString());
                    // Each argument's text passes through Log.RemoveLink before being substituted
                    // into the format.
                    return string.Format(transMessage, nakedArgs);
                }

                string[] argsWithHyperLinks = new string[args.Length];
                for (int i = 0; i < args.Length; i++)
                {
                    // Only node arguments become links built from their label and Guid; every
                    // other argument uses its ToString text.
                    if (args[i] is NodeExceptionMessage)
                    {
                        NodeExceptionMessage nem = (NodeExceptionMessage)args[i];
                        argsWithHyperLinks[i] = Log.MakeLink(nem.Label, nem.Guid.ToString());
                    }
                    else
                    {
                        argsWithHyperLinks[i] = args[i].ToString();
                    }
                }
                // A format such as "{2}" with only two arguments makes string.Format throw a
                // FormatException, which the catch below handles.
                return string.Format(transMessage, argsWithHyperLinks);
            }
            catch (Exception e)
            {
                // Every exception is logged with its stack trace, and a fixed warning text is
                // returned instead of throwing.
                Log.Warning("Error while ApplicationErrorException.ToString() for the key '" + messageKey + "' with " + args.Length + " arguments" + Environment.NewLine + e.Message + Environment.NewLine + e.StackTrace);
                return "Warning ! Not Formatted exception message for '" + messageKey + "'";
            }
		}
	}

    #region exception messages arguments classes
    /// <summary>
    /// These XmlInclude entries let XmlSerializer write and read array elements of the four derived
    /// argument types through the base-typed args field.
    /// </summary>
    [Serializable()]
    [CLSCompliant(true)]
    [XmlInclude(typeof(PlainTextExceptionMessage))]
    [XmlInclude(typeof(NodeExceptionMessage))]
    [XmlInclude(typeof(IntExceptionMessage))]
    [XmlInclude(typeof(DoubleExceptionMessage))]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class ArgumentExceptionMessage
    {
        public ArgumentExceptionMessage() { }
    }

    [Serializable()]
    public class PlainTextExceptionMessage : ArgumentExceptionMessage
    {
        public string Content;

        public PlainTextExceptionMessage()
            : base() { }

        public PlainTextExceptionMessage(string content) : base()
        { Content = content; }

        public override string ToString()
        { return Content; }
   }

    [Serializable()]
    public class IntExceptionMessage : ArgumentExceptionMessage
    {
        public int Content;

        public IntExceptionMessage()
            : base() { }

        public IntExceptionMessage(int content) : base()
        { Content = content; }

        /// <summary>
        /// Formatting uses the current culture, so 1.5 in a DoubleExceptionMessage renders as "1,5"
        /// under a French culture.
        /// </summary>
        public override string ToString()
        { return Content.ToString(CultureInfo.CurrentCulture); }
    }

    [Serializable()]
    public class DoubleExceptionMessage : ArgumentExceptionMessage
    {
        public double Content;

        public DoubleExceptionMessage()
            : base() { }

        public DoubleExceptionMessage(double content) : base()
        { Content = content; }

        public override string ToString()
        { return Content.ToString(CultureInfo.CurrentCulture); }
   }

    [Serializable()]
    public class NodeExceptionMessage : ArgumentExceptionMessage
    {
        /// <summary>
        /// The Guid becomes the link target when hyperlinks are requested, and the Label is the
        /// visible text.
        /// </summary>
        public Guid Guid;
        public string Label;

        public NodeExceptionMessage()
            : base() { }

        public NodeExceptionMessage(Guid guid, string label) : base()
        { Guid = guid;
          Label = label;
        }

        /// <summary>
        /// Returning the label makes the no-hyperlink path show only the node's display text.
        /// </summary>
        public override string ToString()
        { return Label; }
    }
    #endregion
}
