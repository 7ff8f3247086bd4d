/*
 * Validates an inserting outgoing node action from the typed rule set and turns it into its parsed
 * form, all inside the constructor. It first checks that every attribute without a default value
 * is covered by an evaluator, both on the target kind and on its mandatory child kinds. For an
 * abstract target kind, it also requires defaults on the attributes that its sub-kinds declare
 * themselves. It then parses the ReferenceNodes expression and builds the parsed node action
 * matching the concrete typed node action. Each failure is logged under JustPrint and thrown in
 * both error modes.
 */
namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
	using System;
	using System.Collections.Generic;
	using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet;
	using Data = Norrizo.Ralvivia.Data;
	using TypedRuleSet = Norrizo.Ralvivia.TypedRuleSet;
	using Norrizo.Ralvivia.Multithreading;
	using Norrizo.Ralvivia.RuleSetProcessor;
	using Norrizo.Ralvivia.Expression.Parsing;
	using Norrizo.Ralvivia.Expression;
	using Norrizo.Tools.Common;

    /// <summary>
    /// A parsed version of a Rule Set's OutgoingNodeAction.
    /// </summary>
	public class ParsedInsertingOutgoingNodeAction : ParsedInsertingUpdatingOutgoingNodeAction
	{
		/// <value>The parsed ReferenceNodes expression</value>
		protected AnyNodeListRoleSourceExpression parsedReferenceNodes;
		/// <summary>
		/// Hides the inherited field of the same name with the more specific inserting type, which
		/// is what the OutgoingAction override returns.
		/// </summary>
		private new TypedRuleSet.InsertingOutgoingNodeAction insertingOutgoingNodeAction;
		/// <summary>
		/// Parent action.
		/// </summary>
		protected override TypedRuleSet.OutgoingAction OutgoingAction
		{
			get { return insertingOutgoingNodeAction; }
		}

        public ParsedInsertingOutgoingNodeAction(TypedRuleSet.InsertingOutgoingNodeAction insertingOutgoingNodeAction, ErrorBehavior errorBehavior, BaseTransaction transaction)
            : base(insertingOutgoingNodeAction, errorBehavior)
        {
			this.insertingOutgoingNodeAction = insertingOutgoingNodeAction;
			// Node-set counterpart of the target kind, found by its Code; used only for the
			// abstract-kind default-value check below.
			WritableNodeSet.Kind wKind = writableNodeSet.FindKind(insertingOutgoingNodeAction.TargetKind.Code);

			// Check if all the mandatory (plus a few well known Attributes that are not in TargetKind) do have a PropertyEvaluator defined
			List<TypedRuleSet.Property> evaluatedRsProperties = new List<TypedRuleSet.Property>(insertingOutgoingNodeAction.PropertyEvaluators.Properties);
			// Each property of the target kind must have a property evaluator unless the helper's
			// exemptions apply.
			foreach (TypedRuleSet.Property rsProperty in insertingOutgoingNodeAction.TargetKind.GetAllProperties)
			{
                checkIfPropertyEvaluatorIsMissing(insertingOutgoingNodeAction, rsProperty, evaluatedRsProperties, errorBehavior);
			}
			// Attributes in evaluators
			List<TypedRuleSet.Property> evaluatedAttributes = new List<TypedRuleSet.Property>();
			// Mandatory child kinds are checked only against these one-to-one attribute
			// evaluators, not against the PropertyEvaluators list used above.
			foreach (TypedRuleSet.Attribute attribute in insertingOutgoingNodeAction.OneToOneEvaluators.OneToOneAttributeEvaluators.Attributes)
			{
				evaluatedAttributes.Add(attribute);
			}
			// Attributes in kinds of mandatory children.
			foreach (TypedRuleSet.Kind childKind in insertingOutgoingNodeAction.TargetKind.GetMandatoryChildhood)
			{
				foreach (TypedRuleSet.Property rsProperty in childKind.GetAllProperties)
				{
                    checkIfPropertyEvaluatorIsMissing(insertingOutgoingNodeAction, rsProperty, evaluatedAttributes, errorBehavior);
				}
			}
			
			// For an abstract kind, every other kind returned by GetAllModeKinds is visited. Only
			// attributes whose Kind is that sub-kind itself are checked, so inherited attributes
			// are skipped. Each checked attribute needs a non-null default in this transaction.
			if (wKind.IsAbstract)
			// Check if for Non-Virtual leaf Kinds the Attributes do have a default value for mandatory Attributes
			{
				foreach (WritableNodeSet.Kind subWkind in wKind.GetAllModeKinds())
				{
					if (!subWkind.Equals(wKind))
					{
						foreach (WritableNodeSet.Attribute attribute in subWkind.Attributes)
						{
							if (attribute.DefaultValue(transaction) == null && attribute.Kind.Equals(subWkind) )
							{
								// JustPrint only adds a log entry; the exception below is thrown
								// in both error modes.
								if (errorBehavior == ErrorBehavior.JustPrint)
								{
									Log.RalviviaError(string.Format(Internationalization.Properties.Resources.BusinessLogicInsertingOugoingActionInsertionFailedMissingAttributeDefaultValueException,
										insertingOutgoingNodeAction.Node.Node_.LogLink,
										insertingOutgoingNodeAction.TargetKind.Code,
										attribute.ToString(transaction),
										subWkind.Code));
								}
								throw new RuleSetProcessorException("BusinessLogicInsertingOugoingActionInsertionFailedMissingAttributeDefaultValueException",
									insertingOutgoingNodeAction.Node.Node_,
									insertingOutgoingNodeAction.TargetKind.Code,
									attribute.ToString(transaction),
									subWkind.Code);
							}
						}
					}
				}
			}
			
			try
			{
				// ReferenceNodes is parsed as a node list typed by the Role kind, starting from
				// the action's source kind.
				parsedReferenceNodes = new AnyNodeListRoleSourceExpression(parser, insertingOutgoingNodeAction.ReferenceNodes, 
				    writableNodeSet.Structure.Kind("Role"), ParsedOutgoingAction.FindSourceKind(writableNodeSet, insertingOutgoingNodeAction));
			}
			catch (ParsingException e)
			{
				if (errorBehavior == ErrorBehavior.JustPrint)
				{
                    Log.RalviviaError(
                        string.Format(Internationalization.Properties.Resources.NodeExpressionParsingFailedMessage, this.insertingOutgoingNodeAction.Node.Node_.LogLink, "ReferenceNodes"),
						e.Message);
				}
				// Adds the node and the "ReferenceNodes" field as context to the parsing error;
				// the bare throw then rethrows it with its original stack trace.
				e.Prefix("NodeExpressionParsingFailedMessage", this.insertingOutgoingNodeAction.Node.Node_, "ReferenceNodes");
				throw;
			}

			// Picks the parsed inserting action class from the runtime type of TypedNodeAction,
			// casting it to the matching inserting subtype.
			if (insertingOutgoingNodeAction.TypedNodeAction is TypedRuleSet.TreeNodeAction)
			{
				parsedTypeNodeAction = new ParsedInsertingTreeNodeAction((TypedRuleSet.InsertingTreeNodeAction)insertingOutgoingNodeAction.TypedNodeAction, errorBehavior, transaction);
			}
			else if (insertingOutgoingNodeAction.TypedNodeAction is TypedRuleSet.OnlyNodeAction)
			{
				parsedTypeNodeAction = new ParsedInsertingOnlyNodeAction((TypedRuleSet.InsertingOnlyNodeAction)insertingOutgoingNodeAction.TypedNodeAction, errorBehavior, transaction);
			}
			else if (insertingOutgoingNodeAction.TypedNodeAction is TypedRuleSet.LinkNodeAction)
			{
				parsedTypeNodeAction = new ParsedInsertingLinkNodeAction((TypedRuleSet.InsertingLinkNodeAction)insertingOutgoingNodeAction.TypedNodeAction, errorBehavior, transaction);
			}
			else if (insertingOutgoingNodeAction.TypedNodeAction is TypedRuleSet.HeapNodeAction)
			{
				parsedTypeNodeAction = new ParsedInsertingHeapNodeAction((TypedRuleSet.InsertingHeapNodeAction)insertingOutgoingNodeAction.TypedNodeAction, errorBehavior, transaction);
			}
			else
			{
				// Any node action outside the four handled types stops construction.
				throw new NotImplementedException("Not handled NodeAction '" + insertingOutgoingNodeAction + "'");
			}
        }

        /// <summary>
        /// Throws only for an Attribute that has a null DefaultValue, is absent from the evaluated
        /// list and is not a RankField. Any other property passes silently. For example, a
        /// mandatory attribute with no default and no evaluator is logged under JustPrint, then
        /// thrown.
        /// </summary>
        private static void checkIfPropertyEvaluatorIsMissing(TypedRuleSet.InsertingOutgoingNodeAction insertingOutgoingNodeAction, TypedRuleSet.Property rsProperty, List<TypedRuleSet.Property> evaluatedRsProperties, ErrorBehavior errorBehavior)
        {
            if (rsProperty is TypedRuleSet.Attribute && ((TypedRuleSet.Attribute)rsProperty).DefaultValue == null
                && !evaluatedRsProperties.Contains(rsProperty)
                && !(rsProperty is TypedRuleSet.RankField) )
            {
                if (errorBehavior == ErrorBehavior.JustPrint)
                {
                    Log.RalviviaError(string.Format(
                        Internationalization.Properties.Resources.BusinessLogicInsertingOugoingActionInsertionFailedMissingMandatoryAttributeEvaluatorException,
                        insertingOutgoingNodeAction.Node.Node_.LogLink,
                        rsProperty.Node.Node_));
                }
                throw new RuleSetProcessorException("BusinessLogicInsertingOugoingActionInsertionFailedMissingMandatoryAttributeEvaluatorException", insertingOutgoingNodeAction.Node.Node_, rsProperty.Node.Node_);
            }
        }
    }
}
