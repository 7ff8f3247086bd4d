/*
 * Exposes typed subscription points for node events of the ImageField kind and its MaxSize
 * property, which live on the rule set's Structure. Each public event accessor wraps the caller's
 * handler in a _EventConvertor and adds or removes that adapter's Perform method on the matching
 * Structure event. When Structure raises the event, Perform turns the raw node into an ImageField
 * through ImageField.New. It then calls the handler with that ImageField and an EventContextArgs
 * built from the raw args and the same rule set.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class ImageFieldGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// This is the rule set given at construction. Every accessor reads its Structure at the
		/// moment of adding or removing, so a handler attaches to whatever event objects Structure
		/// holds at that time.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		public ImageFieldGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Perform takes (Node, NodeSetEventArgs), which fits the before, after and just-after node
		/// delegates alike, so this one adapter serves all of this class's events. The delegate is
		/// bound to a boxed copy of the struct that carries both the rule set and the handler.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				// The cast throws InvalidCastException when the node passed is not a TreeNode.
				// Each raise builds a new ImageField wrapper and a new EventContextArgs.
				function(ImageField.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// This works like _EventConvertor but also forwards args.Parameters to the handler as its
		/// string array.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function(ImageField.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}

		public delegate void EventDelegate(ImageField imageField,EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(ImageField imageField,string[] parameters,EventContextArgs advancedDetails);
		#region Kind: ImageField
		/// <summary>
		/// Each kind event forwards to the event of the same name on Structure.ImageField. Remove
		/// builds a fresh adapter around the given handler before unsubscribing.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add { typedRuleSet.Structure.ImageField.BeforeChange+=new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.ImageField.BeforeChange-=new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.ImageField.BeforeDelete+=new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.ImageField.BeforeDelete-=new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.ImageField.AfterChange+=new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.ImageField.AfterChange-=new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.ImageField.AfterInsert+=new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.ImageField.AfterInsert-=new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.ImageField.AfterDelete+=new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.ImageField.AfterDelete-=new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		public event EventDelegate JustAfterChange
		{
			add { typedRuleSet.Structure.ImageField.JustAfterChange+=new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.ImageField.JustAfterChange-=new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.ImageField.JustAfterInsert+=new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.ImageField.JustAfterInsert-=new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.ImageField.JustAfterDelete+=new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.ImageField.JustAfterDelete-=new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		#endregion
		#region Property: ImageField.MaxSize
		/// <summary>
		/// The MaxSize events use Structure.ImageField__MaxSize, mapping BeforeUpdate to
		/// BeforeChange, AfterUpdate to OnChange rather than AfterChange, and JustAfterUpdate to
		/// JustAfterChange. The handler still receives an ImageField built from whatever node
		/// Structure passes.
		/// </summary>
		public event EventDelegate BeforeUpdateMaxSize
		{
			add { typedRuleSet.Structure.ImageField__MaxSize.BeforeChange+=new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.ImageField__MaxSize.BeforeChange-=new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		public event EventDelegate AfterUpdateMaxSize
		{
			add { typedRuleSet.Structure.ImageField__MaxSize.OnChange+=new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.ImageField__MaxSize.OnChange-=new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		public event EventDelegate JustAfterUpdateMaxSize
		{
			add { typedRuleSet.Structure.ImageField__MaxSize.JustAfterChange+=new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
			remove { typedRuleSet.Structure.ImageField__MaxSize.JustAfterChange-=new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
		}
		#endregion
	}
}
