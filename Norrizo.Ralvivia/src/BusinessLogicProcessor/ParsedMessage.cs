/*
 * Parses the text, title and addressee expressions of a message action once, at construction, and
 * then evaluates the addressee list for one role and source node at run time. All three
 * expressions are parsed against the "Role" kind and the source kind that FindSourceKind finds for
 * the message. The parser and the node set come from the base class, so its constructor must have
 * run first. Subclasses use the protected parsed expressions and the adressees helper when they
 * send the message.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
	public abstract class ParsedMessage : ParsedOutgoingAction
    {
        protected StringRoleSourceExpression parsedMessageText;
        protected StringRoleSourceExpression parsedMessageBoxTitle;
        protected NodeListRoleSourceExpression parsedAdressees;

		/// <summary>
		/// The parsing steps run in order: text, then title, then addressees. A failure stops the
		/// constructor at that step, so the later expressions are never parsed and no object is
		/// produced.
		/// </summary>
		public ParsedMessage(Message message, ErrorBehavior errorBehavior): base(message, errorBehavior)
		{
			try { parsedMessageText = new StringRoleSourceExpression(parser, message.MessageText, writableNodeSet.Structure.Kind("Role"), ParsedOutgoingAction.FindSourceKind(writableNodeSet, message)); }
            catch (ApplicationErrorException e) { if (errorBehavior == ErrorBehavior.JustPrint) Log.RalviviaError(string.Format(Resources.NodeExpressionParsingFailedMessage, message.Node.Node_.LogLink, "MessageText"), e.Message); e.Prefix("NodeExpressionParsingFailedMessage", message.Node.Node_, "MessageText"); throw; }

            try { parsedMessageBoxTitle = new StringRoleSourceExpression(parser, message.MessageBoxTitle, writableNodeSet.Structure.Kind("Role"), ParsedOutgoingAction.FindSourceKind(writableNodeSet, message)); }
            catch (ApplicationErrorException e) { if (errorBehavior == ErrorBehavior.JustPrint) Log.RalviviaError(string.Format(Resources.NodeExpressionParsingFailedMessage, message.Node.Node_.LogLink, "MessageBoxTitle"), e.Message); e.Prefix("NodeExpressionParsingFailedMessage", message.Node.Node_, "MessageBoxTitle"); throw; }

            // The addressee expression is given the "Role" kind a second time as its last
            // argument, so its result is read as a list of role nodes.
            try { parsedAdressees = new NodeListRoleSourceExpression(parser, message.Addressees, writableNodeSet.Structure.Kind("Role"), ParsedOutgoingAction.FindSourceKind(writableNodeSet, message), writableNodeSet.Structure.Kind("Role")); }
            catch (ApplicationErrorException e) { if (errorBehavior == ErrorBehavior.JustPrint) Log.RalviviaError(string.Format(Resources.NodeExpressionParsingFailedMessage, message.Node.Node_.LogLink, "Adressees"), e.Message); e.Prefix("NodeExpressionParsingFailedMessage", message.Node.Node_, "Adressees"); throw; }
		}

        /// <summary>
        /// Evaluates the parsed addressee expression and copies the unique list into a plain list
        /// in the same order. Each node is cast to HeapNode, so a node of any other type makes the
        /// cast throw.
        /// </summary>
        protected List<HeapNode> adressees(HeapNode roleNode, Node sourceNode, BaseTransaction transaction)
        {
            UniqueLinkedList<Node> linkedAdressees = parsedAdressees.Evaluate(roleNode, sourceNode, transaction);
            List<HeapNode> result = new List<HeapNode>();
            foreach (Node node in linkedAdressees)
            {
                result.Add((HeapNode)node);
            }
            return result;
        }

    }
}
