/*
 * Connects incoming business-logic events to the node-set notifications that raise them. Each
 * concrete subclass subscribes its Perform method in its constructor, to an event of a Kind, of a
 * Key's tree kind or of a Property, and removes a handler in Dispose. When the event fires,
 * OnAction.Perform throws on a disposed processor and does nothing while the processor is
 * disabled. Otherwise it runs the incoming event's outgoing actions in order, using the parsed
 * actions the processor holds. The change subclasses first filter out inserted or deleted nodes
 * unless the event's contributor asks to be triggered on them.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Tools.Common;

#region Imports from OldModel.Resources

using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Internationalization;

using AssemblyReferences = Norrizo.Ralvivia.Internationalization.Properties.Resources;

using Resources = Norrizo.Ralvivia.Internationalization.Properties.Resources;
using Key = Norrizo.Ralvivia.WritableNodeSet.Key;
using Kind = Norrizo.Ralvivia.WritableNodeSet.Kind;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using Property = Norrizo.Ralvivia.WritableNodeSet.Property;

#endregion

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
	abstract class OnAction : OnEvent
	{
		#region Constructors

		public OnAction(BusinessLogicProcessor businessLogicProcessor, IncomingEvent incomingEvent)
			: base(businessLogicProcessor, incomingEvent)
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Runs all outgoing actions inside one debug log indentation for the event's contributor.
		/// The source node is resolved once from args and shared by every action. An action missing
		/// from the processor's parsed table is logged and skipped without stopping the loop. The
		/// loop stops early only when an action's Execute returns true and its Break also returns
		/// true, so for actions A, B, C where B executes and breaks, C never runs.
		/// </summary>
		public virtual void Perform(Node node, NodeSetEventArgs args)
		{
			// The disposal check comes before the enabled check, so a processor that is both
			// disposed and disabled still throws rather than returning quietly.
			if (businessLogicProcessor.Disposed)
			{
				throw new ApplicationException("Try to use the event of disposed business logic processor.");
			}
			if (businessLogicProcessor.Enabled == false)
			{
				return;
			}
			using (Log.DsetaDebugIndentor("", "BusinessLogic", incomingEvent.Contributor.Node.Node_.LogLink, RuleSetTools.IncomingEventIcon(incomingEvent)))
			{
				Node sourceNode = ParsedOutgoingAction.FindSourceNode(args);
				foreach (OutgoingAction key in incomingEvent.OutgoingActions)
				{
					if (businessLogicProcessor.parsedOutgoingActions.ContainsKey(key) == false)
					{
						Log.DsetaDebug(Resources.BusinessLogicMissingParsedOutgoingActionTitle, string.Format(Resources.BusinessLogicMissingParsedOutgoingActionMessage, key.Node.Node_.LogLink));
						continue;
					}
					if (businessLogicProcessor.parsedOutgoingActions[key].Execute(incomingEvent, args.ProcessingAction.IsUserAction, args.RoleNode, sourceNode, args.NodeSetEventArgs_.Transaction) && businessLogicProcessor.parsedOutgoingActions[key].Break())
					{
						break;
					}
				}
			}
		}

		#endregion
	}

	/// <summary>
	/// Keeps the subscribed kind and its base kind, read once in the constructor; a null kind
	/// argument fails there on kind.BaseKind.
	/// </summary>
	abstract class OnActionKind : OnAction
	{
		#region Fields

		protected Kind kind;
		protected Kind baseKind;

		#endregion

		#region Constructors

		public OnActionKind(BusinessLogicProcessor businessLogicProcessor, IncomingEvent incomingEvent, Kind kind)
			: base(businessLogicProcessor, incomingEvent)
		{
			this.kind = kind;
			baseKind = kind.BaseKind;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Clears both kind references after the base disposal; the subclasses remove their
		/// handlers before calling this, while the fields are still set.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (disposing)
			{
				kind = null;
				baseKind = null;
			}
		}

		#endregion
	}

	/// <summary>
	/// Because the handler is attached in the constructor, the object reacts to events as soon as
	/// it is built and keeps doing so until it is disposed.
	/// </summary>
	class OnActionKindInsert : OnActionKind
	{
		#region Constructors

		public OnActionKindInsert(BusinessLogicProcessor businessLogicProcessor, IncomingEvent incomingEvent, Kind kind)
			: base(businessLogicProcessor, incomingEvent, kind)
		{
			this.kind.AfterInsert += new AfterNodeActionDelegate(Perform);
		}

		#endregion

		#region Methods

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Checks and unsubscribes from baseKind.
				if (baseKind != null)
				{
					baseKind.AfterInsert -= new AfterNodeActionDelegate(Perform);
				}
			}

			base.Dispose(disposing);
			disposed = true;
		}

		#endregion
	}

	class OnActionKindDelete : OnActionKind
	{
		#region Constructors

		public OnActionKindDelete(BusinessLogicProcessor businessLogicProcessor, IncomingEvent incomingEvent, Kind kind)
			: base(businessLogicProcessor, incomingEvent, kind)
		{
			this.kind.AfterDelete += new AfterNodeActionDelegate(Perform);
		}

		#endregion

		#region Methods

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (baseKind != null)
				{
					baseKind.AfterDelete -= new AfterNodeActionDelegate(Perform);
				}
			}

			base.Dispose(disposing);
			disposed = true;
		}
		#endregion
	}

	class OnActionKindChange : OnActionKind
	{
		#region Constructors

		public OnActionKindChange(BusinessLogicProcessor businessLogicProcessor, IncomingEvent incomingEvent, Kind kind)
			: base(businessLogicProcessor, incomingEvent, kind)
		{
			this.kind.AfterChange += new AfterNodeActionDelegate(Perform);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Change notifications also arrive for nodes just inserted or deleted. Each case passes
		/// only if the updating contributor's matching flag is set; for example, an inserted node
		/// with TriggeredOnInsert false returns here without running any action.
		/// </summary>
		public override void Perform(Node node, NodeSetEventArgs args)
		{
			if (incomingEvent.UpdatingIncomingEventContributor.TriggeredOnInsert == false && args.IsInserted)
			{
				return;
			}
			if (incomingEvent.UpdatingIncomingEventContributor.TriggeredOnDelete == false && args.IsDeleted)
			{
				return;
			}
			base.Perform(node, args);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (baseKind != null)
				{
					baseKind.AfterChange -= new AfterNodeActionDelegate(Perform);
				}
			}

			base.Dispose(disposing);
			disposed = true;
		}

		#endregion
	}

	class OnActionKeyChange : OnAction
	{
		#region Fields

		private Key key;

		#endregion

		#region Constructors

		public OnActionKeyChange(BusinessLogicProcessor businessLogicProcessor, IncomingEvent incomingEvent, Key key)
			: base(businessLogicProcessor, incomingEvent)
		{
			this.key = key;
			this.key.TreeKind_.OnKeyChange += new AfterNodeActionDelegate(Perform);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Here the base disposal runs first and the handler is removed afterwards. Because key is
		/// cleared once removed, a second Dispose skips the unsubscription.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (disposing)
			{
				if (key != null)
				{
					key.TreeKind_.OnKeyChange -= new AfterNodeActionDelegate(Perform);
					key = null;
				}
				disposed = true;
			}
		}

		#endregion
	}

	class OnActionPropertyChange : OnAction
	{
		#region Fields

		private Property property;

		#endregion

		#region Constructors

		public OnActionPropertyChange(BusinessLogicProcessor businessLogicProcessor, IncomingEvent incomingEvent, Property property)
			: base(businessLogicProcessor, incomingEvent)
		{
			this.property = property;
			this.property.OnChange += new AfterNodeActionDelegate(Perform);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Only inserted nodes are filtered here; no check on deletion is made, so a change on a
		/// deleted node still runs the actions.
		/// </summary>
		public override void Perform(Node node, NodeSetEventArgs args)
		{
			if (incomingEvent.PropertyContributor.TriggeredOnInsert == false && args.IsInserted)
			{
				return;
			}
			base.Perform(node, args);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (disposing)
			{
				if (property != null)
				{
					property.OnChange -= new AfterNodeActionDelegate(Perform);
					property = null;
				}
				disposed = true;
			}
		}
		#endregion
	}
}
