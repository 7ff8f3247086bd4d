using System.Linq;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// This class extends TypedRuleSet to provide access to properties and tools generated from the configuration.
	/// </summary>
	public class EditorGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// The rule set passed in backs every field editor and event wrapper of this class, and is
		/// held for the life of the object.
		/// </summary>
		private	TypedRuleSet		typedRuleSet;
		private StringFieldEditor	_Expression;
		private StringFieldEditor	_Password;
		private StringFieldEditor	_EncryptedPassword;
		private StringFieldEditor	_FileChooser;
		private StringFieldEditor	_DirectoryChooser;
		private StringFieldEditor	_Hyperlink;
		public EditorGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		/// <summary>
		/// Handlers get a typed Editor instead of the raw node, plus context built from the rule
		/// set and the original event arguments.
		/// </summary>
		public delegate void EventDelegate(Editor editor, EventContextArgs advancedDetails);
		/// <summary>
		/// This signature also passes the parameter strings carried by the event arguments.
		/// </summary>
		public delegate void EventWithParametersDelegate(Editor editor, string[] parameters, EventContextArgs advancedDetails);
		/// <summary>
		/// Field Editor for node Expression.
		/// </summary>
		public StringFieldEditor Expression
		{
			get
			{
				// The editor is created on the first read and reused afterwards. This getter never
				// resets it, so a later change to the rule set's field editors is not picked up
				// here.
				if (_Expression == null)
				{
					// The name must match a field of the configuration exactly, since it is looked
					// up as text.
					_Expression = typedRuleSet.StringFieldEditor("Expression");
				}
				return _Expression;
			}
		}
		/// <summary>
		/// Field Editor for node Password.
		/// </summary>
		public StringFieldEditor Password
		{
			get
			{
				if (_Password == null)
				{
					_Password = typedRuleSet.StringFieldEditor("Password");
				}
				return _Password;
			}
		}
		/// <summary>
		/// Field Editor for node EncryptedPassword.
		/// </summary>
		public StringFieldEditor EncryptedPassword
		{
			get
			{
				if (_EncryptedPassword == null)
				{
					_EncryptedPassword = typedRuleSet.StringFieldEditor("EncryptedPassword");
				}
				return _EncryptedPassword;
			}
		}
		/// <summary>
		/// Field Editor for node FileChooser.
		/// </summary>
		public StringFieldEditor FileChooser
		{
			get
			{
				if (_FileChooser == null)
				{
					_FileChooser = typedRuleSet.StringFieldEditor("FileChooser");
				}
				return _FileChooser;
			}
		}
		/// <summary>
		/// Field Editor for node DirectoryChooser.
		/// </summary>
		public StringFieldEditor DirectoryChooser
		{
			get
			{
				if (_DirectoryChooser == null)
				{
					_DirectoryChooser = typedRuleSet.StringFieldEditor("DirectoryChooser");
				}
				return _DirectoryChooser;
			}
		}
		/// <summary>
		/// Field Editor for node Hyperlink.
		/// </summary>
		public StringFieldEditor Hyperlink
		{
			get
			{
				if (_Hyperlink == null)
				{
					_Hyperlink = typedRuleSet.StringFieldEditor("Hyperlink");
				}
				return _Hyperlink;
			}
		}
		/// <summary>
		/// Register callback function for BeforeChange event of Editor Kind
		/// </summary>
		public event EventDelegate BeforeChange
		{
			// The handler is wrapped in a new convertor, so the structure event calls Perform, not
			// the caller's delegate directly.
			add
			{
				typedRuleSet.Structure.Editor.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			// Removal wraps the handler in another new convertor before detaching it from the same
			// structure event that adding used.
			remove
			{
				typedRuleSet.Structure.Editor.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for BeforeDelete event of Editor Kind
		/// </summary>
		public event EventDelegate BeforeDelete
		{
			add
			{
				typedRuleSet.Structure.Editor.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Editor.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for BeforeUpdateCode event of Editor Kind
		/// </summary>
		public event EventDelegate BeforeUpdateCode
		{
			// The public name says UpdateCode, but the handler is attached to the structure's
			// BeforeKeyChange event.
			add
			{
				// A handler subscribed here runs before a key change, not before an ordinary field
				// change.
				typedRuleSet.Structure.Editor.BeforeKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Editor.BeforeKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for AfterChange event of Editor Kind
		/// </summary>
		public event EventDelegate AfterChange
		{
			add
			{
				typedRuleSet.Structure.Editor.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Editor.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for AfterInsert event of Editor Kind
		/// </summary>
		public event EventDelegate AfterInsert
		{
			add
			{
				typedRuleSet.Structure.Editor.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Editor.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for AfterDelete event of Editor Kind
		/// </summary>
		public event EventDelegate AfterDelete
		{
			add
			{
				typedRuleSet.Structure.Editor.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Editor.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for AfterUpdateCode event of Editor Kind
		/// </summary>
		public event EventDelegate AfterUpdateCode
		{
			// AfterUpdateCode is attached to OnKeyChange, which is the after-event for key changes
			// on the Editor kind.
			add
			{
				typedRuleSet.Structure.Editor.OnKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Editor.OnKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for JustAfterChange event of Editor Kind
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			// JustAfter events are separate structure events from the After events. A handler on
			// one does not also receive the other.
			add
			{
				typedRuleSet.Structure.Editor.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Editor.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for JustAfterInsert event of Editor Kind
		/// </summary>
		public event EventDelegate JustAfterInsert
		{
			add
			{
				typedRuleSet.Structure.Editor.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Editor.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for JustAfterDelete event of Editor Kind
		/// </summary>
		public event EventDelegate JustAfterDelete
		{
			add
			{
				typedRuleSet.Structure.Editor.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Editor.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Register callback function for JustAfterUpdateCode event of Editor Kind
		/// </summary>
		public event EventDelegate JustAfterUpdateCode
		{
			// JustAfterUpdateCode uses JustAfterKeyChange, which matches the Before/On/JustAfter
			// key-change set above.
			add
			{
				typedRuleSet.Structure.Editor.JustAfterKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.Editor.JustAfterKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}
		/// <summary>
		/// Adapts the untyped structure callback to the typed EventDelegate. It holds only the rule
		/// set and the target delegate.
		/// </summary>
		private struct _EventConvertor
		{
			TypedRuleSet		typedRuleSet;
			EventDelegate		function;
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			/// <summary>
			/// The node must be a TreeNode. Any other node type throws InvalidCastException before
			/// the handler runs. A new Editor wrapper and a new context are built on every call.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// If the wrapped delegate is null, Invoke throws when the event fires, not when
				// the handler is subscribed.
				function.Invoke(Editor.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		/// <summary>
		/// Same adaptation as above, but it also forwards args.Parameters to handlers that take
		/// parameters.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			TypedRuleSet						typedRuleSet;
			EventWithParametersDelegate			function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// args.Parameters is passed through unchanged, so a null or empty array reaches
				// the handler as it is.
				function.Invoke(Editor.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	}
}
