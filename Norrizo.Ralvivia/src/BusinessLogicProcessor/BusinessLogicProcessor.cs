/*
 * Wires a typed rule set to a writable node set by turning rule-set events into live handlers and
 * pre-parsing every outgoing action they can fire. The constructor only stores the rule set, so
 * the work happens in Init: it disposes earlier handlers, validates the SQL function and argument
 * targets, attaches insert, delete, key, kind and property handlers to node kinds, parses outgoing
 * actions into a lookup, and creates timer handlers. System and timer events are later dispatched
 * through SendSystemIncomingEvent and SendTimeBasedIncomingEvent. Dispose disposes every handler
 * held in the shared events list.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Tools.Common;

using Norrizo.Ralvivia.RuleSetProcessor;
using RankField = Norrizo.Ralvivia.Data.RankField;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
    public class BusinessLogicProcessor : IDisposable
    {
        private bool enabled;
        public bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; }
        }

        /// <summary>
        /// Source of the writable node set and expression parser exposed below; both properties
        /// read through it on each call rather than caching.
        /// </summary>
        public readonly TypedRuleSet.TypedRuleSet RuleSet;
        public WritableNodeSet.WritableNodeSet WritableNodeSet
        {
            get { return RuleSet.WritableNodeSet; }
        }

        /// <summary>
        /// Maps each rule-set outgoing action to its parsed form, rebuilt from scratch by
        /// InitOutgoingActions. Actions that failed to parse and were skipped have no entry.
        /// </summary>
        internal Dictionary<OutgoingAction, ParsedOutgoingAction> parsedOutgoingActions = new Dictionary<OutgoingAction, ParsedOutgoingAction>();
        /// <summary>
        /// Handlers currently attached; clearEvents disposes each one and empties the list, and
        /// SendTimeBasedIncomingEvent searches it for timers.
        /// </summary>
        internal List<OnEvent> events = new List<OnEvent>();

        private bool disposed;
        public bool Disposed
        {
            get { return disposed; }
        }

        public ExpressionParser Parser
        {
            get { return RuleSet.ExpressionParser; }
        }

        /// <summary>
        /// Stores the rule set only; no handlers or parsed actions exist until Init runs.
        /// </summary>
        public BusinessLogicProcessor(TypedRuleSet.TypedRuleSet ruleSet)
        {
            this.RuleSet = ruleSet;
            this.disposed = false;
        }

        /// <summary>
        /// Steps run in a fixed order: clearEvents first so that a repeated Init disposes the old
        /// handlers before new ones are attached, then validation, so a bad SQL target throws
        /// before any handler is created. errorBehavior only affects outgoing-action parsing.
        /// </summary>
        public void Init(RuleSetProcessor.ErrorBehavior errorBehavior, BaseTransaction transaction, bool enabled)
        {
            using (Log.RalviviaDebugIndentor("businessLogicProcessor.Init"))
            {
                clearEvents();
                InitExternalFunctions();
                InitNodeActionIncomingEvents(transaction);
                InitOutgoingActions(errorBehavior, transaction);
                InitTimeBasedIncomingEvents();
            }
        }

        /// <summary>
        /// Validation pass that throws RuleSetProcessorException on the first offending entry,
        /// passing the log links of the entry and of its target into the message; nothing is
        /// changed when every entry passes.
        /// </summary>
        private void InitExternalFunctions()
        {
            foreach (SqlFunctionReader sqlFunctionReader in RuleSet.GetAllSqlFunctionsReader())
            {
                if (sqlFunctionReader.TargetTreeKind is RankTreeKind)
                {
                    string error = string.Format("UnallowedSqlFunctionTargetKind",
                        (sqlFunctionReader).Node.Node_.LogLink,
                        sqlFunctionReader.TargetTreeKind.Node.Node_.LogLink);
                    throw new RuleSetProcessorException(error);
                }
            }
            // A SQL argument is rejected when its property is a RankField, a State or a
            // NodeGetter; each case throws the same kind of error.
            foreach (SqlArgument sqlArgument in RuleSet.GetAllConfigs().SqlServices.SqlProcedures.SqlArguments)
            {
                if (sqlArgument.Property is RankField)
                {
                    string error = string.Format("UnallowedSqlFunctionTargetProperty",
                        (sqlArgument).Node.Node_.LogLink,
                        sqlArgument.Property.Node.Node_.LogLink);
                    throw new RuleSetProcessorException(error);
                }
                if (sqlArgument.Property is TypedRuleSet.State)
                {
                    string error = string.Format("UnallowedSqlFunctionTargetProperty",
                        (sqlArgument).Node.Node_.LogLink,
                        sqlArgument.Property.Node.Node_.LogLink);
                    throw new RuleSetProcessorException(error);
                }
                if (sqlArgument.Property is NodeGetter)
                {
                    string error = string.Format("UnallowedSqlFunctionTargetProperty",
                        (sqlArgument).Node.Node_.LogLink,
                        sqlArgument.Property.Node.Node_.LogLink);
                    throw new RuleSetProcessorException(error);
                }
            }
        }

        /// <summary>
        /// Clears the lookup and rebuilds it from every outgoing action in the rule set. Each
        /// action is tested against the known types in order and the first match picks the parsed
        /// wrapper; only the inserting, updating and SQL-free node actions that need it receive the
        /// transaction.
        /// </summary>
        public void InitOutgoingActions(RuleSetProcessor.ErrorBehavior errorBehavior, BaseTransaction transaction)
        {
            parsedOutgoingActions.Clear();

            foreach (TypedRuleSet.OutgoingAction outgoingAction in RuleSet.GetAllIncomingEvents().OutgoingActions)
            {
                try
                {
                    ParsedOutgoingAction parsedOutgoingAction = null;
                    if (outgoingAction is DeletingOutgoingNodeAction)
                    {
                        parsedOutgoingAction = new ParsedDeletingOutgoingNodeAction((DeletingOutgoingNodeAction)outgoingAction, errorBehavior);
                    }
                    else if (outgoingAction is InsertingOutgoingNodeAction)
                    {
                        // An insert whose target is a mode link kind not marked Implemented cannot
                        // be parsed.
                        if (((InsertingOutgoingNodeAction)outgoingAction).TargetKind is ModeLinkKind && !((ModeLinkKind)((InsertingOutgoingNodeAction)outgoingAction).TargetKind).Implemented)
                        {
                            // With JustPrint the problem is logged and the action skipped; with
                            // any other behavior the exception below reaches the catch, which
                            // rethrows only for ThrowError and otherwise skips silently.
                            if (errorBehavior == RuleSetProcessor.ErrorBehavior.JustPrint)
                            {
                                Log.RalviviaError(Resources.BusinessLogicInsertingWithNotImplementedLinkKindExceptionTitle, string.Format(
                                Resources.BusinessLogicInsertingWithNotImplementedLinkKindExceptionMessage, outgoingAction.Node.Node_.LogLink, ((InsertingOutgoingNodeAction)outgoingAction).TargetKind.Node.Node_.LogLink));
                                continue;
                            }

                            throw new Data.ApplicationErrorException("BusinessLogicInsertingWithNotImplementedLinkKindExceptionMessage", new object[] {
                            outgoingAction.Node.Node_,
                            ((InsertingOutgoingNodeAction)outgoingAction).TargetKind.Node.Node_
                        });
                        }

                        parsedOutgoingAction = new ParsedInsertingOutgoingNodeAction((InsertingOutgoingNodeAction)outgoingAction, errorBehavior, transaction);
                    }
                    else if (outgoingAction is UpdatingOutgoingNodeAction)
                    {
                        parsedOutgoingAction = new ParsedUpdatingOutgoingNodeAction((UpdatingOutgoingNodeAction)outgoingAction, errorBehavior, transaction);
                    }
                    else if (outgoingAction is ErrorMessage)
                    {
                        parsedOutgoingAction = new ParsedErrorMessage((ErrorMessage)outgoingAction, errorBehavior);
                    }
                    else if (outgoingAction is WarningMessage)
                    {
                        parsedOutgoingAction = new ParsedWarningMessage((WarningMessage)outgoingAction, errorBehavior);
                    }
                    else if (outgoingAction is InfoMessage)
                    {
                        parsedOutgoingAction = new ParsedInfoMessage((InfoMessage)outgoingAction, errorBehavior);
                    }
                    else if (outgoingAction is SqlCallScriptReader)
                    {
                        parsedOutgoingAction = new ParsedSqlCallScriptReader((SqlCallScriptReader)outgoingAction, errorBehavior);
                    }
                    else if (outgoingAction is SqlCallScriptNonQuery)
                    {
                        parsedOutgoingAction = new ParsedSqlCallScriptNonQuery((SqlCallScriptNonQuery)outgoingAction, errorBehavior);
                    }
                    else if (outgoingAction is SqlCallProcedureNonQuery)
                    {
                        parsedOutgoingAction = new ParsedSqlCallProcedureNonQuery((SqlCallProcedureNonQuery)outgoingAction, errorBehavior);
                    }
                    else if (outgoingAction is SqlCallProcedureReader)
                    {
                        parsedOutgoingAction = new ParsedSqlCallProcedureReader((SqlCallProcedureReader)outgoingAction, errorBehavior);
                    }
                    else
                    {
                        // NotImplementedException is not caught below, so an unknown action type
                        // always aborts the rebuild regardless of errorBehavior.
                        throw new NotImplementedException("Unexpected OutgoingAction '" + outgoingAction + "'");
                    }
                    // Dictionary.Add throws ArgumentException if the same action appears twice;
                    // that exception is not caught here.
                    parsedOutgoingActions.Add(outgoingAction, parsedOutgoingAction);
                }
                catch (ApplicationErrorException)
                {
                    if (errorBehavior == RuleSetProcessor.ErrorBehavior.ThrowError)
                    {
                        throw;
                    }
                    continue;
                }
            }
        }

        /// <summary>
        /// Walks every kind of the node set in the transaction. Kinds for which isItok finds an
        /// inheritance layer get no handlers; base kinds attach handlers for each of their mode
        /// kinds; any other kind is left alone.
        /// </summary>
        public void InitNodeActionIncomingEvents(BaseTransaction transaction)
        {
            foreach (Data.Kind dKind in this.WritableNodeSet.NodeSet.GetKinds(transaction))
            {
                if (isItok(RuleSet, dKind, transaction))
                {
                }
                else if (dKind.IsBaseKind)
                {
                    // Mode kinds come in topological order and each is matched to its rule-set
                    // kind by code before handlers are plugged.
                    foreach (Data.Kind dMode in dKind.GetAllModeKindsTopologic(transaction))
                    {
                        TypedRuleSet.Kind rsModeKind = RuleSet.Root.Config.Kind(dMode.GetCode(transaction));
                        plugInsertDelete(rsModeKind);
                        plugUpdates(rsModeKind);
                    }
                }
            }
        }

        /// <summary>
        /// Creates one timer handler per time-based event, choosing the class by event type; an
        /// unknown type throws NotImplementedException.
        /// </summary>
        private void InitTimeBasedIncomingEvents()
        {
            foreach (TimeBasedIncomingEvent timeBasedIncomingEvent in RuleSet.Root.TimeBasedIncomingEvents)
            {
                if (timeBasedIncomingEvent is PeriodBasedIncomingEvent)
                {
                    OnTimerPeriodBased OnTimerPeriodBased = new OnTimerPeriodBased(this, timeBasedIncomingEvent.IncomingEvent);
                }
                else if (timeBasedIncomingEvent is WeekBasedIncomingEvent)
                {
                    OnTimerWeekBased OnTimerWeekBased = new OnTimerWeekBased(this, timeBasedIncomingEvent.IncomingEvent);
                }
                else if (timeBasedIncomingEvent is CalendarIncomingEvent)
                {
                    OnTimerCalendar OnTimerCalendar = new OnTimerCalendar(this, timeBasedIncomingEvent.IncomingEvent);
                }
                else
                {
                    throw new NotImplementedException("Unknown TimeBasedIncomingEvent's type:" + timeBasedIncomingEvent.GetType().ToString());
                }
            }
        }

        /// <summary>
        /// Runs the system event's actions first, then starts add-ons on SystemStart or stops them
        /// on SystemShutdown. Other system events and a null add-on list touch no add-ons.
        /// </summary>
        public void SendSystemIncomingEvent(SystemIncomingEvent systemIncomingEvent, IEnumerable<IServerAddon> serverAddons, BaseTransaction transaction)
        {
            OnSystem onSystem = new OnSystem(this, systemIncomingEvent.IncomingEvent);
            onSystem.Perform(transaction);

            if (systemIncomingEvent == RuleSet.Global.SystemIncomingEvent.SystemStart && serverAddons != null)
            {
                foreach (IServerAddon serverAddon in serverAddons)
                    serverAddon.Start();
            }

            if (systemIncomingEvent == RuleSet.Global.SystemIncomingEvent.SystemShutdown && serverAddons != null)
            {
                foreach (IServerAddon serverAddon in serverAddons)
                    serverAddon.Stop();
            }
        }

        /// <summary>
        /// Executes the first handler whose incoming event has the same heap node as the given
        /// event; later matches are not run and no match does nothing. The matched handler is cast
        /// to OnTimer, so it must be one.
        /// </summary>
        public void SendTimeBasedIncomingEvent(Norrizo.Ralvivia.TypedRuleSet.TimeBasedIncomingEvent timeBasedIncomingEvent)
        {
            // Iterating a copy keeps the loop valid even if events changes while a handler
            // executes.
            foreach (OnEvent OnEvent in new List<OnEvent>(events))
            {
                if (OnEvent.IncomingEvent.HeapNode == timeBasedIncomingEvent.IncomingEvent.HeapNode)
                {
                    ((OnTimer)OnEvent).ProtectedExecute(null, true);
                    break;
                }
            }
        }

        private void clearEvents()
        {
            // Disposes from a copy so that changes to events during Dispose do not invalidate the
            // enumeration; the list is emptied afterward.
            foreach (OnEvent OnEvent in new List<OnEvent>(events))
            {
                OnEvent.Dispose();
            }
            events.Clear();
        }

        // ----------- helper -------------

        private static bool isItok(
            TypedRuleSet.TypedRuleSet ruleSet,
            Norrizo.Ralvivia.Data.Kind dKind,
            BaseTransaction transaction)
        {
            // True when the configuration defines an inheritance layer for the kind's code; such
            // kinds are skipped by InitNodeActionIncomingEvents.
            InheritanceLayer layer = ruleSet.Root.Config.InheritanceLayer(dKind.GetCode(transaction));
            return layer != null;
        }

        // ------------ plug in event handlers to the nodes 

        private void plugInsertDelete(TypedRuleSet.Kind rsKind)
        {
            // The writable kind is found by the rule-set kind's code. A handler is created only
            // when the event exists and has at least one outgoing action, so an event with zero
            // actions attaches nothing.
            WritableNodeSet.Kind kind = WritableNodeSet.FindKind(rsKind.Code);
            if (rsKind.InsertingIncomingEvent != null)
            {
                if (rsKind.InsertingIncomingEvent.IncomingEvent.OutgoingActions.Count != 0)
                {
                    new OnActionKindInsert(this, rsKind.InsertingIncomingEvent.IncomingEvent, kind);
                }
            }
            if (rsKind.DeletingIncomingEvent != null)
            {
                if (rsKind.DeletingIncomingEvent.IncomingEvent.OutgoingActions.Count != 0)
                {
                    new OnActionKindDelete(this, rsKind.DeletingIncomingEvent.IncomingEvent, kind);
                }
            }
        }

        private void plugUpdates(TypedRuleSet.Kind rsKind)
        {
            WritableNodeSet.Kind kind = WritableNodeSet.FindKind(rsKind.Code);
            // For tree kinds a key-change handler is attached to the writable tree kind's Key;
            // both the rule-set and writable kinds are cast to their TreeKind types for this.
            if (rsKind is TypedRuleSet.BaseTreeKind)
            {
                TypedRuleSet.BaseTreeKind rstree = (TypedRuleSet.BaseTreeKind)rsKind;
                if (((TypedRuleSet.TreeKind)rstree).KeyUpdatingIncomingEvent != null)
                {
                    if (((TypedRuleSet.TreeKind)rstree).KeyUpdatingIncomingEvent.IncomingEvent.OutgoingActions.Count != 0)
                    {
                        WritableNodeSet.Key nkey = ((WritableNodeSet.TreeKind)kind).Key;
                        OnActionKeyChange key_change = new OnActionKeyChange
                        (this, ((TypedRuleSet.TreeKind)rstree).KeyUpdatingIncomingEvent.IncomingEvent, nkey);
                    }
                }
            }
            if (rsKind.UpdatingIncomingEvent != null)
            {
                if (rsKind.UpdatingIncomingEvent.IncomingEvent.OutgoingActions.Count != 0)
                {
                    new OnActionKindChange(this, rsKind.UpdatingIncomingEvent.IncomingEvent, kind);
                }
            }
            // Each property whose incoming event has outgoing actions gets its own change handler
            // on the matching writable property.
            foreach (TypedRuleSet.Property rsProp in rsKind.PropertyGroups.Properties)
            {
                if (rsProp.IncomingEvent.OutgoingActions.Count != 0)
                {
                    WritableNodeSet.Property prop = retrieveProperty(rsKind, kind, rsProp);
                    new OnActionPropertyChange(this, rsProp.IncomingEvent, prop);
                }
            }
        }

        /// <summary>
        /// Resolves the writable counterpart of a rule-set property by its type: fields by code on
        /// the given kind, states by parent kind and version, triggers by code.
        /// </summary>
        private WritableNodeSet.Property retrieveProperty(TypedRuleSet.Kind rsKind, WritableNodeSet.Kind
            wKind, TypedRuleSet.Property rsProperty)
        {
            WritableNodeSet.Property prop;
            if (rsProperty is TypedRuleSet.Field)
            {
                prop = wKind.Field(rsProperty.Code);
            }
            else if (rsProperty is TypedRuleSet.State)
            {
                TypedRuleSet.State rsState = (TypedRuleSet.State)rsProperty;
                WritableNodeSet.Kind FstructKind = this.WritableNodeSet.FindKind(rsState.StateParentKind.Code);
                // States are keyed by the writable kind of the state's parent plus its version
                // rather than by code.
                prop = this.WritableNodeSet.FindKind(rsKind.Code).State(FstructKind, rsState.Version);
            }
            else if (rsProperty is TypedRuleSet.Trigger)
            {
                prop = this.WritableNodeSet.FindKind(rsKind.Code).Trigger(rsProperty.Code);
            }
            else
            {
                // Property types other than Field, State and Trigger are not supported and abort
                // handler setup.
                throw new NotImplementedException("Unknown type of Property.");
            }

            return prop;
        }

        #region Disposable

        /// <summary>
        /// Suppressing finalization follows the standard pattern; the class declares no finalizer
        /// of its own.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only an explicit Dispose releases handlers and sets the disposed flag; a second call
        /// finds events already empty.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                clearEvents();
                disposed = true;
            }
        }
        #endregion
    }
}
