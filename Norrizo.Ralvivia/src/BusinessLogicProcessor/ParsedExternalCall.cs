/*
 * Keeps the external call that a parsed outgoing action was built from and hands it back to the
 * base class through the OutgoingAction override. The base constructor gets the same object, so
 * both layers always see one call.
 */
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Tools.Common;
using Ean = Norrizo.Ralvivia.Internationalization;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
    public abstract class ParsedExternalCall: ParsedOutgoingAction
    {
        private ExternalCall externalCall;

        /// <summary>
        /// The base class reads the action it wraps through this property, so returning the stored
        /// call is what ties it to the base.
        /// </summary>
        protected override OutgoingAction OutgoingAction
        {
            get { return externalCall; }
        }

        public ParsedExternalCall(ExternalCall externalCall, ErrorBehavior errorBehavior): base(externalCall, errorBehavior)
		{
            this.externalCall = externalCall;
		}
    }
}
