using System;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    /// <summary>
    /// User is modifying things or RalviviaClient is sending data?
    /// </summary>
    public enum ColumnState
    {
        DefaultValue,
        Unchanged,
        Focused,
        Modified
    }

    public enum ComboBoxBehavior
    {
        FillAfterSelect,
        AlwaysFill,
        ReadOnlyOnSingleValue
    }

    public enum ColumnCategory
    {
        /// <summary>
        /// Normal value, corresponding to an Attribute
        /// </summary>
        Field,
        /// <summary>
        /// A State Property. It has no value, but its Sql State Evaluation
        /// Expression is tested whenever any Trigger is executed. If it is true,
        /// the new State is activated, and the previously active State is disactivated.
        /// </summary>
        State,
        /// <summary>
        /// Sending value when pressed, then disappeared.
        /// </summary>
        Trigger,
        GetterExpression,
        TreeKey,
        TreeParent,
        OnlyParent,
        KeyKind,
        Contributor,
        MergedView,
        ChildLinkNodes,
        None
    }

    /// <summary>
    /// Display state for a node in a RalviviaTabControl.
    /// </summary>
    public enum ContentState
	{
		/// <summary>
		/// Content is displaying the content of the relating node. 
		/// </summary>
		Normal,
		/// <summary>
		/// Content is still displaying the content of the relating node. The user has modified some values but action isn't yet well donem
		/// with the Server. 
		/// </summary>
		Saving,
		/// <summary>
		/// Content is still displaying the content of the relating node. The user has modified some values but server
		/// has sent a message saying there was a problem to update modifications. 
		/// </summary>
		Modified,
		/// <summary>
		/// Content is still displaying the content of the relating node. The user has modified some values but server
		/// said there were no update to perform. 
		/// </summary>
		CouldNotSave,
		/// <summary>
		/// Content is still displaying the content of the relating node. The user has deleted the node. The tabpage
		/// should have been also deleted. 
		/// </summary>
		Deleted
	}

    /// <summary>
    /// Within each pair, Forward is odd and Backward is the next even value; the family adds steps
    /// of 16, e.g. ForwardLink 49 = 48 + 1, BackwardLink 50 = 48 + 2.
    /// </summary>
    public enum EdgeType
    {
        Forward = 1,
        Backward = 2,
        ForwardTree = 17,
        BackwardTree = 18,
        ForwardOnly = 33,
        BackwardOnly = 34,
        ForwardLink = 49,
        BackwardLink = 50,
        ForwardHeap = 65,
        BackwardHeap = 66,
        ForwardState = 81,
        BackwardState = 82
    }

    public enum ErrorBehavior
    {
        /// <summary>
        /// JustPrint logs the error before throwing; in the shown code both values still throw.
        /// </summary>
        JustPrint,
        ThrowError
    }

    public enum GetterExpressionCategory
    {
        SingleNode,
        NodeList,
        String,
        Bool,
        Int,
        Double,
        Decimal,
        DateTime,
        Virtual
    }

    /// <summary>
    /// Tab behavior for {RSB.Gui}DisplayRules
    /// </summary>
    public enum GridDisplayingMode
    {
        GroupBox,
        TabControl
    }

    public enum ApplicationType
    {
        Client,
        Server
    }
}
