/*
 * Shared base for operations that move nodes between the rule set and a tabular text format. It
 * has four jobs. It builds the column header strings for the format, each a prefix, one or more
 * codes and a suffix. It finds the Only and Heap child kinds and nodes that hang one-to-one under
 * a node. It looks up GUI vertices and caches the result. It reports progress, warnings and errors
 * with a shared cap on the number of messages. A subclass calls initAttributes at the start of
 * each run to reset cancellation, the error list, the message budget and the vertex cache, and
 * calls initProgressBar before updateProgressBar. User decisions come through the events, raised
 * by the throwEvent helpers; some helpers throw when nothing is subscribed and others fall back to
 * a default.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Windows.Forms;

using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.Multithreading;
using NodeSet = Norrizo.Ralvivia.Data.NodeSet;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Tools.Common;


namespace ExternalFunctions
{
	public abstract class ExternalFunctionTools
	{
		public const String DsetaFormatId = "Dseta Version 1.0";

		/// <summary>
		/// Message budget per run, shared by info, error and warning reports. Once it is used up, a
		/// single "..." is sent and later messages are dropped.
		/// </summary>
		private static int numberOfMessagesBeforeEllipsis = 500;

		public delegate MultipleErrorsBehavior AskIfCancelProcessWithErrorHandler();
		/// <summary>
		/// Raised by throwEventAskIfCancelProcessWithErrors, which throws ApplicationException when
		/// nothing is subscribed.
		/// </summary>
		public event AskIfCancelProcessWithErrorHandler EventAskIfCancelProcessWithErrors;

		public delegate PasteImportTools.InsertUpdateMode AskUserForInsertUpdateModeHandler(Node node, Boolean forbidInsert);
		/// <summary>
		/// Raised by throwEventAskUserForInsertUpdateMode, which throws ApplicationException when
		/// nothing is subscribed.
		/// </summary>
		public event AskUserForInsertUpdateModeHandler EventAskUserForInsertOrUpdate;

		public delegate PasteImportTools.InsertUpdateMode AskUserForUpdateInInsertAllModeHandler(Node node);
		/// <summary>
		/// The handler must answer Cancel, Update or Skip; any other value makes
		/// throwEventAskUserForUpdateInInsertAllMode throw.
		/// </summary>
		public event AskUserForUpdateInInsertAllModeHandler EventAskUserForUpdateWithInsertAllMode;

		public delegate Boolean AskUserForUseCompatibleVertexHandler(Kind kind, String replacementVertex);
		/// <summary>
		/// Optional. With no subscriber, throwEventAskUserForUseCompatibleVertex answers false.
		/// </summary>
		public event AskUserForUseCompatibleVertexHandler EventAskUserForUseCompatibleVertex;

		public delegate PasteImportTools.CancelContinueMode AskUserForCancelOrContinueHandler(StorageTree tree, InsertUpdateFailedException exception);
		/// <summary>
		/// Optional. With no subscriber, throwEventAskUserForCancelOrContinue answers
		/// ContinueAlways.
		/// </summary>
		public event AskUserForCancelOrContinueHandler EventAskUserForCancelOrContinue;

		public delegate Boolean HeavyTaskCanceledHandler(int numberOfLinesOfNodes);

		public enum MultipleErrorsBehavior { Continue, Break }

		/// <summary>
		/// Created by initAttributes, so sendProgressReportError needs initAttributes to have run
		/// first. Every error is appended here, even after the message budget is spent.
		/// </summary>
		protected List<String> errorMessages;
        private SecureReporter progressReporter = new SecureReporter(null);
		/// <summary>
		/// The setter wraps whatever is assigned in a new SecureReporter. The getter returns that
		/// wrapper, not the assigned object.
		/// </summary>
		public IProgressReporter ProgressReporter { get { return this.progressReporter; } set { this.progressReporter = new SecureReporter(value); } }
		private int numberOfOperationToDo = 0;
		private int numberOfOperationDone = 0;
		protected int heavyTasksThreshold = 100;

		/// <summary>
		/// Cache for FindAVertex, keyed by requested kind and then by parent vertex. A null value
		/// records that no vertex matched, so that pair is not scanned again. initAttributes clears
		/// it.
		/// </summary>
		private Dictionary<Kind, Dictionary<GuiVertex, GuiVertex>> verticesAlreadyFound = new Dictionary<Kind, Dictionary<GuiVertex, GuiVertex>>();

		protected GuiRightsManager guiRightsManager;

		protected Dictionary<String, StorageTable> storageTables;
		
		protected IActiveConnection connection;
        protected GuiWayExplorer guiWayExplorer;
		
		protected Boolean taskCanceledForced = false;

		public enum OneToOneType { Only, Heap, Both }

		protected Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet ruleSet;
		protected Norrizo.Ralvivia.TypedRuleSet.Role role;

		protected WritableNodeSet writableNodeSet { get { return this.ruleSet.WritableNodeSet; } }
		/// <summary>
		/// Casts the role's node to HeapNode, so it throws InvalidCastException if the role node is
		/// some other node type.
		/// </summary>
		protected HeapNode wRole { get { return (HeapNode)this.role.Node; } }

		/// <summary>
		/// initAttributes resets consecutiveErrorNumber but leaves shouldAskIfConsecutiveError as
		/// it is.
		/// </summary>
		protected Int32 consecutiveErrorNumber = 0;
		protected Boolean shouldAskIfConsecutiveError = true;

		/// <summary>
		/// True when either the reporter has a pending cancellation or a cancellation was forced.
		/// The setter changes only the forced flag, so setting false cannot clear a cancellation
		/// pending on the reporter.
		/// </summary>
		protected Boolean TaskCanceled { get { return this.progressReporter.CancellationPending || this.taskCanceledForced; } set { this.taskCanceledForced = value; } }

		private int numberOfMessages = 0;
		private bool numberOfMessagesEllipsisSent = false;

		/// <summary>
		/// Header tokens. A boxed header is prefix + code + suffix; for example, a tree kind whose
		/// base code is T gives "Type[T]".
		/// </summary>
		protected static String pathPrefix = "path=";
		/// <summary>
		/// Separates the reference number from the boxed kind in GetReferencedNodeRowContent.
		/// </summary>
		private static String referenceNumberAndKindSeparator = " ";
		/// <summary>
		/// Separates the heap code from the contributor code, and the kind part from the property
		/// part in property headers.
		/// </summary>
		internal static String mainSeparator = ",";
		
		private static String referenceColumnHeader = "#";
		internal static String typeColumnPrefix = "Type[";
		internal static String typeColumnSuffix = "]";
		private static String monoParentColumnHeader = "Parent";
		private static String contributorColumnHeader = "Contributor";

		protected static String onlyColumnPrefix = "Only[";
		protected static String onlyColumnSuffix = "]";

		private static String treeKeyColumnPrefix = "TreeKey[";
		private static String treeKeyColumnSuffix = "]";
		private static String keyNodeColumnPrefix = "KeyNode[";
		private static String keyNodeColumnSuffix = "]";

		private static String stateColumnPrefix = "State[";
		private static String stateColumnSuffix = "]";
		private static String fieldColumnPrefix = "Field[";
		private static String fieldColumnSuffix = "]";
		private static String triggerColumnPrefix = "Trigger[";
		private static String triggerColumnSuffix = "]";

		private static String heapColumnPrefix = "Heap[";
		private static String heapColumnSuffix = "]";

		private static String vertexColumnPrefix = "PasteVertex[";
		private static String vertexColumnSuffix = "]";

		protected XmlSerializer serializer = new XmlSerializer(typeof(byte[]));

		/// <summary>
		/// Copies the rule set, role and GUI way explorer from the connection, then builds the
		/// rights manager from those three. A null connection throws NullReferenceException.
		/// </summary>
		public ExternalFunctionTools(IActiveConnection connection)
		{
			this.connection = connection;
			this.ruleSet = connection.RuleSet;
			this.role = connection.RsRole;
            this.guiWayExplorer = connection.GuiWayExplorer;
            this.guiRightsManager = new GuiRightsManager(this.ruleSet, this.role, this.guiWayExplorer);
		}

		/// <summary>
		/// Resets per-run state. The progress counters are left alone and are reset by
		/// initProgressBar.
		/// </summary>
		protected void initAttributes()
		{
			taskCanceledForced = false;
			errorMessages = new List<String>();
			consecutiveErrorNumber = 0;
			this.numberOfMessages = 0;
			this.numberOfMessagesEllipsisSent = false;
			this.verticesAlreadyFound.Clear();
		}

		/// <summary>
		/// Dispatches on the runtime type to the typed overload. A HeapKind falls through to the
		/// exception, because heap headers also need a contributor kind and so go through the
		/// two-argument overload.
		/// </summary>
		internal static String GetBoxedTypeHeader(Kind kind)
		{
			if(kind is TreeKind)
				return ExternalFunctionTools.GetBoxedTypeHeader((TreeKind)kind);
			else if(kind is LinkKind)
				return ExternalFunctionTools.GetBoxedTypeHeader((LinkKind)kind);
			else if(kind is OnlyKind)
				return ExternalFunctionTools.GetBoxedTypeHeader((OnlyKind)kind);
			else
				throw new ArgumentException("This method should not be called for Only or Heap kinds");
		}

		internal static String GetBoxedTypeHeader(TreeKind treeKind)
		{
			return ExternalFunctionTools.typeColumnPrefix + ExternalFunctionTools.GetTypeHeader(treeKind) + ExternalFunctionTools.typeColumnSuffix;
		}

		internal static String GetBoxedTypeHeader(OnlyKind onlyKind)
		{
			return ExternalFunctionTools.typeColumnPrefix + ExternalFunctionTools.GetTypeHeader(onlyKind) + ExternalFunctionTools.typeColumnSuffix;
		}

		internal static String GetBoxedTypeHeader(LinkKind linkKind)
		{
			return ExternalFunctionTools.typeColumnPrefix + ExternalFunctionTools.GetTypeHeader(linkKind) + ExternalFunctionTools.typeColumnSuffix;
		}

		internal static String GetBoxedTypeHeader(HeapKind heapKind, Kind contributorKind)
		{
			return ExternalFunctionTools.typeColumnPrefix + ExternalFunctionTools.GetTypeHeader(heapKind, contributorKind) + ExternalFunctionTools.typeColumnSuffix;
		}

		/// <summary>
		/// Uses the code of BaseKind, not of the kind itself, so kinds that share a base kind get
		/// the same header.
		/// </summary>
		internal static String GetTypeHeader(TreeKind treeKind)
		{
			return treeKind.BaseKind.Code;
		}

		internal static String GetTypeHeader(OnlyKind onlyKind)
		{
			return onlyKind.BaseKind.Code;
		}

		internal static String GetTypeHeader(LinkKind linkKind)
		{
			return linkKind.BaseKind.Code;
		}

		internal static String GetTypeHeader(HeapKind heapKind, Kind contributorKind)
		{
			// The heap's base code, then mainSeparator, then the contributor's base code. For heap
			// H and contributor C this gives "H,C"; a null contributor still leaves the separator,
			// giving "H,".
			return heapKind.BaseKind.Code + mainSeparator + (contributorKind == null ? "" : contributorKind.BaseKind.Code);
		}

		internal static String GetFieldHeader(Field field, BaseTransaction transaction)
		{
			// The kind code, a dot, then the field code, which is read through the given
			// transaction.
			return field.Kind.Code + "." + field.Code(transaction);
		}

		internal static String GetStateHeader(State state, BaseTransaction transaction)
		{
			// The version and the state kind code are joined with no separator, after "KindCode.".
			return state.Kind.Code + "." + state.Version(transaction) + state.StateKind.Code;
		}

		internal static String GetTriggerHeader(Trigger trigger)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Assembled in three steps. First comes the prefix for Field, State or Trigger. Next come
		/// the owning kind's type header, mainSeparator, and the property's own header, read inside
		/// a transaction. Last comes the matching suffix. A field gives "Field[" + kind header +
		/// "," + field header + "]".
		/// </summary>
		internal static String GetBoxedPropertyHeader(Property property, Kind contributorKind)
		{
			String result = "";

			if(property is Field)
			{
				result += ExternalFunctionTools.fieldColumnPrefix;
			}
			else if(property is State)
			{
				result += ExternalFunctionTools.stateColumnPrefix;
			}
			else if(property is Trigger)
			{
				result += ExternalFunctionTools.triggerColumnPrefix;
			}

			// A property whose kind is none of these four types adds no kind text, but the
			// separator below is still appended.
			if(property.Kind is TreeKind)
			{
				result += ExternalFunctionTools.GetTypeHeader((TreeKind)property.Kind);
			}
			else if(property.Kind is LinkKind)
			{
				result += ExternalFunctionTools.GetTypeHeader((LinkKind)property.Kind);
			}
			else if(property.Kind is OnlyKind)
			{
				result += ExternalFunctionTools.GetTypeHeader((OnlyKind)property.Kind);
			}
			else if(property.Kind is HeapKind)
			{
				result += ExternalFunctionTools.GetTypeHeader((HeapKind)property.Kind, contributorKind);
			}
			result += ExternalFunctionTools.mainSeparator;

			// The transaction is opened on the node set of the property's kind, because field
			// codes and state versions are read through a transaction. The using block disposes it
			// even when the else branch throws.
			using (ReadableUsableTransaction dT = new ReadableUsableTransaction(property.Property_.Kind.NodeSet))
			{
				if(property is Field)
				{
					result += ExternalFunctionTools.GetFieldHeader((Field)property, dT);
				}
				else if(property is State)
				{
					result += ExternalFunctionTools.GetStateHeader((State)property, dT);
				} 
				else if(property is Trigger)
				{
					result += ExternalFunctionTools.GetTriggerHeader((Trigger)property);
				}
				else
				{
					throw new NotImplementedException();
				}
			}

			if(property is Field)
			{
				result += ExternalFunctionTools.fieldColumnSuffix;
			}
			else if(property is State)
			{
				result += ExternalFunctionTools.stateColumnSuffix;
			}
			else if(property is Trigger)
			{
				result += ExternalFunctionTools.triggerColumnSuffix;
			}

			return result;
		}

		internal static String GetBoxedTreeKeyHeader(TreeKind treeKind)
		{
			// Uses the code of the tree kind's key, not of the tree kind itself.
			return treeKeyColumnPrefix + treeKind.Key.Code + treeKeyColumnSuffix;
		}

		internal static String GetBoxedOnlyHeader(OnlyKind onlyKind)
		{
			return onlyColumnPrefix + ExternalFunctionTools.GetTypeHeader(onlyKind) + onlyColumnSuffix;
		}

		internal static String GetBoxedHeapHeader(HeapKind heapKind, Kind contributorKind)
		{
			return heapColumnPrefix + ExternalFunctionTools.GetTypeHeader(heapKind, contributorKind) + heapColumnSuffix;
		}

		internal static String GetBoxedKeyNodeHeader(KeyKind keyKind)
		{
			// The key kind's version and its parenthood kind code, joined with no separator.
			return keyNodeColumnPrefix + keyKind.Version + keyKind.ParenthoodKind.Code + keyNodeColumnSuffix;
		}

		internal static String GetBoxedVertexHeader(GuiVertex guiVertex)
		{
			// The vertex's kind is first converted through its own explorer's writable node set,
			// so the header uses the same base code as the Kind overload.
			return GetBoxedVertexHeader(guiVertex.Explorer.WritableNodeSet.Convert(guiVertex.Kind));
		}

		internal static String GetBoxedVertexHeader(Kind kind)
		{
			return vertexColumnPrefix + kind.BaseKind.Code + vertexColumnSuffix;
		}

		internal static String GetMonoParentColumnHeader()
		{
			return monoParentColumnHeader;
		}

		internal static String GetContributorColumnHeader()
		{
			return contributorColumnHeader;
		}

		internal static String GetKeyParentColumnHeaderPrefix()
		{
			// Only the prefix is returned, so it matches the start of any header from
			// GetBoxedKeyNodeHeader.
			return keyNodeColumnPrefix;
		}

		internal static String GetStateColumnHeaderPrefix()
		{
			return stateColumnPrefix;
		}

		internal static String GetReferenceColumnHeader()
		{
			return referenceColumnHeader;
		}

		/// <summary>
		/// Builds "#" + number + " " + boxed kind. For reference 3 and a tree kind with base code T
		/// the result is "#3 Type[T]". A kind that is none of the four handled types gives "#3 ".
		/// </summary>
		internal static String GetReferencedNodeRowContent(int referenceNumber, Kind mainKind, Kind contributorKind)
		{
			String kindString = "";

			if(mainKind is TreeKind)
			{
                kindString = ExternalFunctionTools.GetBoxedTypeHeader((TreeKind)mainKind);
			}
			else if(mainKind is OnlyKind)
			{
				kindString = ExternalFunctionTools.GetBoxedTypeHeader((OnlyKind)mainKind);
			}
			else if(mainKind is LinkKind)
			{
				kindString = ExternalFunctionTools.GetBoxedTypeHeader((LinkKind)mainKind);
			}
			else if(mainKind is HeapKind)
			{
				kindString = ExternalFunctionTools.GetBoxedTypeHeader((HeapKind)mainKind, contributorKind);
			}

			return ExternalFunctionTools.GetReferenceColumnHeader() + referenceNumber + ExternalFunctionTools.referenceNumberAndKindSeparator + kindString;

		}

		/// <summary>
		/// Returns the vertex below parentGuiVertex whose kind the requested kind Is. Each next
		/// edge's vertex kind is converted through writableNodeSet before the test. With no match
		/// it caches and returns null. With several matches it warns and keeps the first in edge
		/// order. Each result is cached until initAttributes clears it.
		/// </summary>
		public GuiVertex FindAVertex(Kind kind, GuiVertex parentGuiVertex)
		{
			// Both levels are checked, because the inner dictionary can exist for the kind without
			// an entry for this parent.
			if(verticesAlreadyFound.ContainsKey(kind) && verticesAlreadyFound[kind].ContainsKey(parentGuiVertex))
			{
				return verticesAlreadyFound[kind][parentGuiVertex];
			}

			List<GuiVertex> verticeFound;
			if(! verticesAlreadyFound.ContainsKey(kind))
			{
				verticesAlreadyFound.Add(kind, new Dictionary<GuiVertex, GuiVertex>());
			}

			verticeFound = new List<GuiVertex>();
			foreach(GuiEdge nextEdge in parentGuiVertex.NextEdges)
			{
				GuiVertex suitableVertex = nextEdge.NextVertex;

				Kind vertexKind = writableNodeSet.Convert(suitableVertex.Kind);

				if(kind.Is(vertexKind))
				{
					verticeFound.Add(suitableVertex);
				}
			}

			if(verticeFound.Count == 0)
			{
				verticesAlreadyFound[kind][parentGuiVertex] = null;
			}
			else if(verticeFound.Count > 1)
			{
				String pathFound= "";
				foreach(GuiVertex vertice in verticeFound)
				{
					pathFound += Environment.NewLine + vertice.VertexPath;
				}
				// The warning lists every matching path and names the first, which is the one
				// stored below.
				progressReporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Warning, String.Format(Resources.CopyPasteMultipleVerticesFound, kind.ToString(), pathFound, verticeFound[0].VertexPath)));
				verticesAlreadyFound[kind][parentGuiVertex] = verticeFound[0];
			}
			else
			{
				verticesAlreadyFound[kind][parentGuiVertex] = verticeFound[0];
			}

			return verticesAlreadyFound[kind][parentGuiVertex];
		}

		/// <summary>
		/// Builds a tree rooted at baseKind. For each mode kind of baseKind, it adds a subtree for
		/// every child Only kind and/or Heap kind, as selected by oneToOneType, built by recursing
		/// on that child. The ChildrenContains check stops a child shared by several mode kinds
		/// from being added twice under one parent. Each recursive call opens its own read
		/// transaction.
		/// </summary>
		protected static Tree<Kind> getAllOneToOneKinds(OneToOneType oneToOneType, Kind baseKind, NodeSet nodeSet)
		{
			Tree<Kind> result = new Tree<Kind>();
			result.Content = baseKind;

			using (ReadableUsableTransaction dT = new ReadableUsableTransaction(nodeSet))
			{
				foreach (Kind kind in baseKind.GetAllModeKinds())
				{
					if (oneToOneType == OneToOneType.Only || oneToOneType == OneToOneType.Both)
					{
						foreach (OnlyKind oKind in kind.ChildOnlyKinds(dT))
						{
							if (!result.ChildrenContains(oKind))
							{
								result.AddChild(ExternalFunctionTools.getAllOneToOneKinds(oneToOneType, oKind, nodeSet));
							}
						}
					}
					if (oneToOneType == OneToOneType.Heap || oneToOneType == OneToOneType.Both)
					{
						foreach (HeapKind hKind in kind.ChildHeapKinds(dT))
						{
							if (!result.ChildrenContains(hKind))
							{
								result.AddChild(ExternalFunctionTools.getAllOneToOneKinds(oneToOneType, hKind, nodeSet));
							}
						}
					}
				}
            }
            return result;
		}

		protected static UniqueList<Node> getAllOneToOneNodes(OneToOneType oneToOneType, Node node)
		{
            Tree<Kind> treeOfKinds = ExternalFunctionTools.getAllOneToOneKinds(oneToOneType, node.Kind, node.WritableNodeSet.NodeSet);

			// Starts the node walk with an empty list that the recursion fills.
			return ExternalFunctionTools.getAllOneToOneNodes(oneToOneType, node, treeOfKinds, new UniqueList<Node>());
		}

        public static UniqueList<Node> GetAllOneToOneNodes(Node node)
        {
            // Public form of the protected overload, fixed to OneToOneType.Both.
            Tree<Kind> treeOfKinds = ExternalFunctionTools.getAllOneToOneKinds(OneToOneType.Both, node.Kind, node.WritableNodeSet.NodeSet);

            return ExternalFunctionTools.getAllOneToOneNodes(OneToOneType.Both, node, treeOfKinds, new UniqueList<Node>());
        }

		/// <summary>
		/// Walks the kind tree and the node together, depth first. A node is added before the nodes
		/// found under it. A kind subtree is followed only when its child node exists on this node.
		/// </summary>
		private static UniqueList<Node> getAllOneToOneNodes(OneToOneType oneToOneType, Node node, Tree<Kind> treeOfKinds, UniqueList<Node> oneToOneNodes)
		{
			foreach(Tree<Kind> tree in treeOfKinds.Children)
			{
				Kind kind = tree.Content;
				Node oneToOneNode = null;

				if(kind is OnlyKind)
				{
					// An Only kind applies only if the node is of the Only kind's parent kind.
					if(node.Is(((OnlyKind)kind).ParentKind))
					{
						oneToOneNode = node.Child((OnlyKind)kind);
					}
				}
				else if(kind is HeapKind)
				{
					Boolean heapKindMatch = false;
					// A heap kind applies if the node's kind Is any of its contributor kinds; the
					// first hit is enough.
					foreach(Kind contributorKind in ((HeapKind)kind).ContributorKinds)
					{
						if(node.Kind.Is(contributorKind))
						{
							heapKindMatch = true;
							break;
						}
					}
					if(heapKindMatch)
					{
						oneToOneNode = node.Child((HeapKind)kind);
					}
				}
				else
				{
					// Children built by getAllOneToOneKinds are always Only or Heap kinds, so any
					// other content stops the walk with an exception.
					throw new ApplicationException("Only or Heap Kind expected where " + kind + " was found");
				}
				// A null child is skipped together with its whole subtree of kinds.
				if(oneToOneNode != null)
				{
					oneToOneNodes.Add(oneToOneNode);
					ExternalFunctionTools.getAllOneToOneNodes(oneToOneType, oneToOneNode, tree, oneToOneNodes);
				}
			}

			return oneToOneNodes;
		}

		protected Kind getContributorKind(HeapNode heapNode)
		{
			Node contributorNode = heapNode.Contributor;
			return getContributorKind(heapNode.HeapKind, contributorNode);
		}

		/// <summary>
		/// Returns the first contributor kind, in the heap kind's own order, that the node Is, so
		/// order decides when several match. Returns null when none matches.
		/// </summary>
		protected Kind getContributorKind(HeapKind heapKind, Node contributorNode)
		{
			foreach(Kind contributorKind in heapKind.ContributorKinds)
			{
				if(contributorNode.Is(contributorKind))
				{
					return contributorKind;
				}
			}
			return null;
		}


		/// <summary>
		/// Collects, across all mode kinds of baseKind, only the properties that are Attributes,
		/// without duplicates and in first-seen order.
		/// </summary>
		protected List<Property> getAllProperties(Kind baseKind)
		{
			List<Property> properties = new List<Property>();
            foreach(Kind kind in baseKind.GetAllModeKinds())
			{
				foreach(Property propertyOfKind in kind.Properties)
				{
					if(!properties.Contains(propertyOfKind))
					{
						if(propertyOfKind is Norrizo.Ralvivia.WritableNodeSet.Attribute)
						{
							properties.Add(propertyOfKind);
						}
					}
				}
			}
			
			return properties;
		}

		protected void initProgressBar(int numberOfNodes)
		{
			// Must be called before updateProgressBar, because the total is the divisor of the
			// percentage.
			this.numberOfOperationToDo = numberOfNodes;
			this.numberOfOperationDone = 0;
		}

		protected void updateProgressBar()
		{
			this.numberOfOperationDone++;

            // Integer percentage, rounded down: after the 3rd of 7 operations, 3 * 100 / 7 = 42.
            this.progressReporter.ReportProgress(this.numberOfOperationDone * 100 / this.numberOfOperationToDo);
		}

		protected void sendProgressReportInfo(String text)
		{
			// Messages 1 to 500 are forwarded. The next one sends "..." once and sets the flag,
			// and every later message is dropped. The counter is shared with errors and warnings.
			if(this.numberOfMessages < numberOfMessagesBeforeEllipsis)
			{
                this.progressReporter.ReportInfo(text);
				this.numberOfMessages++;
			}
			else if(!this.numberOfMessagesEllipsisSent)
			{
                this.progressReporter.ReportInfo("...");
                this.numberOfMessagesEllipsisSent = true;
			}
		}

		protected Boolean throwEventAskUserForUseCompatibleVertex(Kind kind, String replacementVertex)
		{
			if(this.EventAskUserForUseCompatibleVertex != null)
			{
				return this.EventAskUserForUseCompatibleVertex(kind, replacementVertex);
			}
			else
			{
				return false;
			}
		}

		protected void sendProgressReportError(String errorMessage)
		{
			// The error is recorded before the budget check, so errorMessages keeps the full list
			// even when the report is cut short.
			this.errorMessages.Add(errorMessage);
			if(this.numberOfMessages < numberOfMessagesBeforeEllipsis)
			{
                this.progressReporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Error, errorMessage));
				this.numberOfMessages++;
			}
			else if(!this.numberOfMessagesEllipsisSent)
			{
                this.progressReporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Error, "..."));
                this.numberOfMessagesEllipsisSent = true;
			}
		}

		protected void sendProgressReportWarning(String warningMessage)
		{
			if(this.numberOfMessages < numberOfMessagesBeforeEllipsis)
			{
                this.progressReporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Warning, warningMessage));
				this.numberOfMessages++;
			}
			else if(!this.numberOfMessagesEllipsisSent)
			{
                this.progressReporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Warning, "..."));
                this.numberOfMessagesEllipsisSent = true;
			}
		}

		public void CancelTask()
		{
			// The forced flag stays set until initAttributes clears it at the next run.
			TaskCanceled = true;
		}

		protected PasteImportTools.InsertUpdateMode throwEventAskUserForInsertUpdateMode(Node node, Boolean forbidInsert)
		{
			if(this.EventAskUserForInsertOrUpdate != null)
			{
				return this.EventAskUserForInsertOrUpdate(node, forbidInsert);
			}
			else
			{
				throw new ApplicationException("Cannot return user choice between insert or update");
			}
		}

		protected PasteImportTools.InsertUpdateMode throwEventAskUserForUpdateInInsertAllMode(Node node)
		{
			if(this.EventAskUserForUpdateWithInsertAllMode != null)
			{
				PasteImportTools.InsertUpdateMode userChoice = this.EventAskUserForUpdateWithInsertAllMode(node);
				// Other values, such as an insert choice, are rejected because the user is already
				// in insert-all mode.
				if(userChoice == PasteImportTools.InsertUpdateMode.Cancel || userChoice == PasteImportTools.InsertUpdateMode.Update || userChoice == PasteImportTools.InsertUpdateMode.Skip)
				{
					return userChoice;
				}
				else throw new ApplicationException("Unexpected choice");
			}
			else throw new ApplicationException("Cannot return user choice between update or Ignore");
		}

		protected MultipleErrorsBehavior throwEventAskIfCancelProcessWithErrors()
		{
			if(this.EventAskIfCancelProcessWithErrors != null)
			{
				return this.EventAskIfCancelProcessWithErrors();
			}
			else throw new ApplicationException("Cannot return user choice between Continue or Break");
		}

		protected PasteImportTools.CancelContinueMode throwEventAskUserForCancelOrContinue(StorageTree tree, InsertUpdateFailedException exception)
		{
			if(this.EventAskUserForCancelOrContinue != null)
			{
				return this.EventAskUserForCancelOrContinue(tree, exception);
			}
			// With no subscriber, processing goes on without asking.
			return PasteImportTools.CancelContinueMode.ContinueAlways;
		}

	}
}
