namespace Norrizo.Ralvivia.RuleSetProcessor
{
	using System;
	using System.Data.SqlClient;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Security.Cryptography;

	using TypedRuleSet = Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet;
	using Norrizo.Ralvivia.Data;
	using Communication = Norrizo.Ralvivia.CommunicationData;
    using RuleSetProcessor;
	using Norrizo.Tools.Common;
    using GuiWay;
    using BusinessLogicProcessor;
	using Multithreading;
    using Gui;
    using TreeNode = System.Windows.Forms.TreeNode;
	
	/// <summary>
	/// When off of Server. Server and Client side contain different RuleSets.
	/// </summary>
	public interface IActiveConnection
	{
		bool Connected { get; }
		TypedRuleSet RuleSet { get; }
		Norrizo.Ralvivia.TypedRuleSet.Role RsRole { get; }
        Norrizo.Ralvivia.WritableNodeSet.HeapNode WRole { get; }
		string ServiceName { get; }
        bool UseThemeSize { get; }
        GuiSize CustomSize { get; }
        IKindBaptizer KindBaptizer { get; }
		NodeLabelBaptizer NodeLabelBaptizer { get; }
        NodeLabelStyleManager NodeLabelStyleManager { get; }
		IconProcessor IconProcessor { get; }
        GenericIconManager GenericIconManager { get; }
        GuiWayExplorer GuiWayExplorer { get; }
		ThemeManager ThemeManager { get; }
        ImageList PropertiesImageList { get; }
	}
	
	/// <summary>
	/// Overloads accept either read-only data nodes and kinds or writable ones.
	/// </summary>
	public interface IGenericIconManager : IDisposable
	{
        Icon GetIcon(Node sourceNode, BaseTransaction transaction);

        Icon GetIcon(Norrizo.Ralvivia.WritableNodeSet.Node sourceNode, BaseTransaction transaction);

        /// <summary>
        /// Also returns the cell the icon was read from.
        /// </summary>
        Icon GetIcon(Norrizo.Ralvivia.WritableNodeSet.Node sourceNode, out Norrizo.Ralvivia.NodeSetWriter.Cell iconCell, BaseTransaction transaction);

		/// <summary>
		/// Vertex and parent relation may supply an alternative icon that replaces the node's
		/// default one.
		/// </summary>
		Icon GetIcon(Norrizo.Ralvivia.WritableNodeSet.Node sourceNode, IGuiVertex vertex, Norrizo.Ralvivia.Data.IKindRelation fromParent, BaseTransaction transaction);

        Icon GetNodeIcon(Data.Kind sourceKind, BaseTransaction transaction);

        Icon GetNodeIcon(Norrizo.Ralvivia.WritableNodeSet.Kind sourceKind, BaseTransaction transaction);

        Icon GetPluralIcon(Data.Kind sourceKind, BaseTransaction transaction);

        Icon GetPluralIcon(Norrizo.Ralvivia.WritableNodeSet.Kind sourceKind, BaseTransaction transaction);

		Icon GetPluralIcon(Norrizo.Ralvivia.WritableNodeSet.Kind sourceKind, IGuiEdge edge, Norrizo.Ralvivia.Data.IKindRelation fromParent, BaseTransaction transaction);

		/// <summary>
		/// List of three dots...
		/// </summary>
		/// <returns></returns>
		Icon GetEllipsisIcon();

        GuiSize IconSize { get; }
	}

	public interface IGuiVertex
	{
        Norrizo.Ralvivia.NodeSetWriter.Cell GetAlternativeNodeIcon(Norrizo.Ralvivia.WritableNodeSet.Node sourceNode, BaseTransaction transaction);
		string GetAlternativeName(Data.Kind sourceKind, BaseTransaction transaction);
		string GetAlternativeHeader(Data.Kind sourceKind, BaseTransaction transaction);
		string VertexPath { get; }
	}

	public interface IGuiEdge
	{
		Norrizo.Ralvivia.NodeSetWriter.Cell GetAlternativeGroupingNodeIcon();
	}
	
	/// <summary>
    /// Everything is displayed in a TreeView and this method makes the display of Kind names uniform.
    /// Its algorithms is to rename newGroupBox Kinds given a defined suffix word having a prefixed word.
    /// See {RSB.Gui}KindBaptizer.cs
	/// </summary>
	public interface IKindBaptizer : IDisposable
	{
        /// <summary>
        /// The vertex may override the kind's name through GetAlternativeName.
        /// </summary>
        string GetName(Kind kind, IGuiVertex vertex, BaseTransaction transaction);

        string GetHeader(Kind kind, IGuiVertex vertex, BaseTransaction transaction);
		
        string GetPlural(Kind kind, BaseTransaction transaction);
    }

    public interface INodeDisplayer
    {
        NodeSet NodeSet { get; }
        void DisplayNode(System.Guid guid);
        void DisplayNode(System.Guid guid, IGuiVertex vertex);
        void DisplayNode(ITreeViewNodePath path);
        bool IsNodeDisplayable(Node node);
        /// <summary>
        /// Results are reported through ResultFound; FindEnd marks completion and TooManyResults
        /// fires once maxResults is passed.
        /// </summary>
        void Find(List<TreeNode> startNodes, string pattern, bool caseSensitive, bool lookInLabels, bool lookInKeys, bool lookInFields, int maxResults);
        event ResultFoundHandler ResultFound;
        event EventHandler FindEnd;
        event EventHandler TooManyResults;
    }

    public interface INodeDisplayerProvider
    {
        INodeDisplayer NodeDisplayer { get; }
    }

    public interface INodeSelector
    {
        /// <summary>
        /// Chooses candidate nodes for a detached child, filtered for the given role.
        /// </summary>
        Norrizo.Ralvivia.WritableNodeSet.Node[] Select(Norrizo.Ralvivia.WritableNodeSet.Node detachedChildNode, Norrizo.Ralvivia.WritableNodeSet.HeapNode wRole, BaseTransaction transaction);
        bool HasFilter { get; }
    }

    public interface IPropertyGridColumnGenerator
    {
        void InitCandidateWayVertex(ISubVertex candidateWayVertex);

        /// <summary>
        /// If WayVertex have a View
        /// that makes necessary Kind invisible, there will be none generated.
        /// </summary>
        /// <param name="kind">Kind specified by <c>previousNode</c> that will not be used to create multiple column generator, but
        /// only to specify TabPage path.</param>
        Dictionary<IColumn, ISubVertex> CreateColumns(Data.Kind kind);
    }

    /// <summary>
    /// Represents a type object that displays a node's property. Its description, its value, its state.
    /// </summary>
    public interface IColumn : IDisposable
    {
        /// <summary>
        /// Must run before any other member, which depends on the container and node set here.
        /// </summary>
        void Init(IColumnContainer columnContainer, Norrizo.Ralvivia.WritableNodeSet.Node currentNode, BaseTransaction transaction);

        /// <summary>
        /// Rebinds the column to another node without building a new column.
        /// </summary>
        void InvalidateColumnNode(Norrizo.Ralvivia.WritableNodeSet.Node currentNode, BaseTransaction transaction);

        void OnTransactionCommitted(BaseTransaction transaction);

        void OnAnyDisplayedValueChanged(BaseTransaction transaction);

        void OnColumnControlValidated(BaseTransaction transaction);
        
        void ResetStyles(BaseTransaction transaction);

        object DisplayedValue { get; }

		IColumnContainer ColumnContainer { get; }

        /// <summary>
        /// Setting the state is expected to raise ColumnStateChanged.
        /// </summary>
        ColumnState ColumnState { get; set; }

        event EventHandler DisplayedValueChanged;
        
        event EventHandler ColumnStateChanged;

        event EventHandler ColumnContentsInvalidated; 

        /// <summary>
        /// Evaluated in CheckFilled() and displayed in a tool tip by the TabPage.
        /// </summary>
        string Error { get; }

		/// <summary>
		/// Get value from GuiColumn.
		/// </summary>
        bool IsMandatory(BaseTransaction transaction);

		/// <summary>
		/// Get value from GuiColumn.
		/// </summary>
        bool IsCollapsable(BaseTransaction transaction);

        bool HasChanged(BaseTransaction transaction);

        /// <summary>
		/// See GridExpression.NameIndexer
		/// </summary>
        string NameIndexer(BaseTransaction transaction);

		/// <summary>
		/// To avoid ambiguity...
		/// </summary>
		string UniqueColumnKey { get; }

        Data.Kind UsableKind { get; set; }

        /// <summary>
        /// Compares with another column's definition rather than its identity.
        /// </summary>
        bool IsACloneOf(IColumn anotherColumn);
    }

    public interface IColumnContainer
	{
		/// <summary>
		/// Indicates the value(s) of at least one column has (have) changed.
		/// </summary>
		event EventHandler UserValuesChanged;

        event EventHandler ResetValues;

		event EventHandler ColumnContentsInvalidate;

		/// <value>Node designated by [RoleNode]</value>
        Norrizo.Ralvivia.WritableNodeSet.HeapNode RoleNode { get;}

		/// <value>RoleNode.RelatedNode</value>
        Norrizo.Ralvivia.WritableNodeSet.Node CoreNode { get;}

		IRalviviaGroupBox GroupBox { get; }
		/// <value>RSB Control that stores all columns displaying this node</value>
        INodeDisplayer NodeDisplayer { get; }
        
        /// <summary>
        /// Paired with AllowScrolling, which must be called after each ForbidScrolling.
        /// </summary>
        void ForbidScrolling();

		void AllowScrolling();

		void AddColumn(IColumn column);

        void RefreshVisibility(BaseTransaction transaction);

		void RefreshHeaderAndIcon(ContentState groupBoxState, BaseTransaction transaction);

        void SetEmptyValues(BaseTransaction transaction);

        void OnTransactionCommitted(BaseTransaction transaction);

		void SetFontFamily(FontFamily value);

		void SetFontSize(int value);

		bool AlwaysReadOnly { get;}
	}

    public interface IColumnsGenerator
    {
        Dictionary<IColumn, ISubVertex> CreateColumns(Norrizo.Ralvivia.Data.Kind selectedNodeKind);
    }

    public interface IRalviviaGroupBox
    {
        IColumnContainer ColumnContainer { get; }

        Form ParentForm { get; }

        Rectangle GetWorkingArea();
        
        Norrizo.Ralvivia.WritableNodeSet.Node CoreNode { get; }
        
        Norrizo.Ralvivia.WritableNodeSet.HeapNode RoleNode { get; }

        bool IsVisible { get; set; }

        void ForceToBeVisible(bool value);

        bool IsCollapsed { get; }

        /// <summary>
        /// Collapsing changes Height, so layout depending on height follows it.
        /// </summary>
        void Collapse(bool value, BaseTransaction transaction);
        
        void RefreshHeight();

        int Height { get; set; }

        void SetToolTip(Norrizo.Tools.Gui.MessageManager messageManager, string caption);
        
        /// <summary>
        /// Programmically pushes a Trigger on the node of the tab page, or it can be on any node thanks to the triggedNode parameter.
        /// </summary>
        /// <param name="trigger"></param>
        /// <param name="triggedNode">if null, the tab page parameter is used, else, it can be used to order a trigger action on a linked node</param>
        /// <param name="columnName"></param>
        void ClickAndSend(Norrizo.Ralvivia.WritableNodeSet.Trigger trigger, Norrizo.Ralvivia.WritableNodeSet.Node triggedNode, string columnName);

        void EnsureGroupBoxIsVisible();

        void ForbidScrolling();

        void AllowScrolling();

        IViewDisplayer ViewDisplayer { get; }

        object CreateGuiContainer();

        /// <summary>
        /// Marks as edited only the columns belonging to the listed group box nodes.
        /// </summary>
        void TagColumnsAsEdited(List<Norrizo.Ralvivia.WritableNodeSet.Node> editedGroupBoxesNodes, BaseTransaction transaction);

        void RefreshGlobalVisibility(BaseTransaction transaction);

        string Header { set; }

		string HeaderShort { set; }
		
        bool ReadOnly { get;}

        void SetReadOnly(bool value, BaseTransaction transaction);

		Font HeaderFont { get; }

		Color BackColor { get; }

		Color ForeColor { set; }
		
        Image Icon { set; }

		event EventHandler MedianPositionChangedEvent;

		int MedianPosition { get; }

		void SetTabPageVisibility(bool visible);

		void ComputeLayoutInTabPage();

		bool TabControlMode{get;}

		bool IsInActiveTabPage { get; }

		void SetIconSize(int value);

		void SetFontStyle(FontStyle fontStyle);

		void SetFontFamily(FontFamily value);

		void SetFontSize(int value);
	}

	public interface IColumnManagerBuilder
	{
		string EditorCode { get; }
	}
}
