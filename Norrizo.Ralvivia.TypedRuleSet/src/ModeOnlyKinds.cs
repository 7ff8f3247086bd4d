/*
 * Groups the ModeOnlyKind objects of one TypedRuleSet and runs list-wide reads, writes and sorts
 * over them. Scalar getters copy one property from each element into a new plain List, in
 * iteration order. Set…AcrossList methods write a single value to every element inside one
 * TypedRuleSetBuffer and send it once, after the loop. SortBy methods pass a string comparison to
 * the inherited Sort. Reference getters take a related object from each element, or walk each
 * element's Node for children of one Structure entry and wrap them. Each returns a new typed
 * collection bound to the same inherited typedRuleSet, which is also the state every buffer is
 * opened on.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Declares no fields of its own; enumeration, Sort and the typedRuleSet reference all come
	/// from the __TypedRuleSetObjectList base.
	/// </summary>
	public class ModeOnlyKinds : __TypedRuleSetObjectList<ModeOnlyKind>
    {
        /// <summary>
        /// The constructors are internal, so only code in this assembly can build a ModeOnlyKinds.
        /// This overload takes a UniqueLinkedList, the shape every reference getter in this class
        /// builds before wrapping.
        /// </summary>
        internal ModeOnlyKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<ModeOnlyKind> enumerator)
            : base(typedRuleSet, enumerator)
        {

        }
        /// <summary>
        /// Overload for a plain List; both constructors pass their arguments to the base unchanged
        /// and add nothing here.
        /// </summary>
        internal ModeOnlyKinds(TypedRuleSet typedRuleSet, List<ModeOnlyKind> enumerator)
            : base(typedRuleSet, enumerator)
        {

        }
        /// <summary>
        /// Builds a Configs with one Config per element. Unlike the Child lookups further down,
        /// there is no null check, so whatever each element's Config returns is added. An empty
        /// list yields an empty Configs.
        /// </summary>
        public Configs Configs
        {
            get
            {
                UniqueLinkedList<Config> uniqueLinkedListValue = new UniqueLinkedList<Config>();
                foreach(ModeOnlyKind modeOnlyKind in this)
               uniqueLinkedListValue.Add(modeOnlyKind.Config);
               return new Configs(typedRuleSet, uniqueLinkedListValue);
            }
        }

        /// <summary>
        /// The result is positional: index i holds the Code of the i-th element as enumerated.
        /// Three kinds with one shared code give three entries, repeats kept. A new list is built
        /// on every read, so changing it does not change any kind.
        /// </summary>
        public List<string> Codes
        {
            get
            {
                List<string> listValue = new List<string>();
                foreach(ModeOnlyKind modeOnlyKind in this)
               listValue.Add(modeOnlyKind.Code);
               return listValue;
            }
        }

        /// <summary>
        /// Orders by Code using String.Compare, which compares by current culture and places a null
        /// before any non-null string; two nulls compare equal. Example: codes "b", null, "a" come
        /// out as null, "a", "b". The cast needs the inherited Sort to return a ModeOnlyKinds and
        /// throws InvalidCastException otherwise.
        /// </summary>
        public ModeOnlyKinds SortByCode()
        {
            return (ModeOnlyKinds)Sort((modeOnlyKind1, modeOnlyKind2) =>

            {
                return String.Compare(modeOnlyKind1.Code, modeOnlyKind2.Code);
            });
        }

        /// <summary>
        /// Positional projection of the Implemented flag. Its count always equals the number of
        /// elements enumerated, so it can be zipped with Codes or Names read from the same
        /// unchanged list.
        /// </summary>
        public List<bool> Implementeds
        {
            get
            {
                List<bool> listValue = new List<bool>();
                foreach(ModeOnlyKind modeOnlyKind in this)
               listValue.Add(modeOnlyKind.Implemented);
               return listValue;
            }
        }

        /// <summary>
        /// Gives every element the same Implemented value. An empty list still opens a buffer and
        /// calls Send, with no assignments in between.
        /// </summary>
        public void SetImplementedAcrossList(bool value)
        {
        	// All per-element writes sit inside one buffer, so a single Send follows the whole
        	// batch instead of one per element.
        	using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        	{
                foreach(ModeOnlyKind modeOnlyKind in this)
                	modeOnlyKind.Implemented=value;
                // Send is reached only after every assignment has returned. If a setter throws,
                // control leaves the using block without calling Send, though Dispose still runs
                // on the buffer.
                typedRuleSetBuffer.Send();
            }
             
        }

        /// <summary>
        /// Positional flag projection built the same way as Implementeds.
        /// </summary>
        public List<bool> AreTypedConstantsGenerateds
        {
            get
            {
                List<bool> listValue = new List<bool>();
                foreach(ModeOnlyKind modeOnlyKind in this)
               listValue.Add(modeOnlyKind.AreTypedConstantsGenerated);
               return listValue;
            }
        }

        /// <summary>
        /// Keeps the open-buffer, assign-all, Send-once order of SetImplementedAcrossList. Any new
        /// bulk setter should follow that shape.
        /// </summary>
        public void SetAreTypedConstantsGeneratedAcrossList(bool value)
        {
        	using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        	{
                foreach(ModeOnlyKind modeOnlyKind in this)
                	modeOnlyKind.AreTypedConstantsGenerated=value;
                typedRuleSetBuffer.Send();
            }
             
        }

        /// <summary>
        /// Names in enumeration order, one per element, duplicates and nulls included.
        /// </summary>
        public List<string> Names
        {
            get
            {
                List<string> listValue = new List<string>();
                foreach(ModeOnlyKind modeOnlyKind in this)
               listValue.Add(modeOnlyKind.Name);
               return listValue;
            }
        }

        /// <summary>
        /// After this call, Names returns n copies of value for an n-element list.
        /// </summary>
        public void SetNameAcrossList(string value)
        {
        	using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        	{
                foreach(ModeOnlyKind modeOnlyKind in this)
                	modeOnlyKind.Name=value;
                typedRuleSetBuffer.Send();
            }
             
        }

        /// <summary>
        /// Same String.Compare ordering as SortByCode, applied to Name; null names sort first.
        /// </summary>
        public ModeOnlyKinds SortByName()
        {
            return (ModeOnlyKinds)Sort((modeOnlyKind1, modeOnlyKind2) =>

            {
                return String.Compare(modeOnlyKind1.Name, modeOnlyKind2.Name);
            });
        }

        /// <summary>
        /// Positional projection of each element's NodeNameFormula string.
        /// </summary>
        public List<string> NodeNameFormulas
        {
            get
            {
                List<string> listValue = new List<string>();
                foreach(ModeOnlyKind modeOnlyKind in this)
               listValue.Add(modeOnlyKind.NodeNameFormula);
               return listValue;
            }
        }

        /// <summary>
        /// Writes one formula string to all elements within a single buffered Send.
        /// </summary>
        public void SetNodeNameFormulaAcrossList(string value)
        {
        	using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        	{
                foreach(ModeOnlyKind modeOnlyKind in this)
                	modeOnlyKind.NodeNameFormula=value;
                typedRuleSetBuffer.Send();
            }
             
        }

        /// <summary>
        /// Compares the formula text as plain strings with String.Compare; it does not evaluate the
        /// formulas.
        /// </summary>
        public ModeOnlyKinds SortByNodeNameFormula()
        {
            return (ModeOnlyKinds)Sort((modeOnlyKind1, modeOnlyKind2) =>

            {
                return String.Compare(modeOnlyKind1.NodeNameFormula, modeOnlyKind2.NodeNameFormula);
            });
        }

        /// <summary>
        /// Collects each element's Header in order, one entry per element.
        /// </summary>
        public List<string> Headers
        {
            get
            {
                List<string> listValue = new List<string>();
                foreach(ModeOnlyKind modeOnlyKind in this)
               listValue.Add(modeOnlyKind.Header);
               return listValue;
            }
        }

        /// <summary>
        /// Bulk Header assignment with the same buffer and Send order as the other setters.
        /// </summary>
        public void SetHeaderAcrossList(string value)
        {
        	using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        	{
                foreach(ModeOnlyKind modeOnlyKind in this)
                	modeOnlyKind.Header=value;
                typedRuleSetBuffer.Send();
            }
             
        }

        /// <summary>
        /// Header ordering; a null Header sorts ahead of an empty or non-empty one.
        /// </summary>
        public ModeOnlyKinds SortByHeader()
        {
            return (ModeOnlyKinds)Sort((modeOnlyKind1, modeOnlyKind2) =>

            {
                return String.Compare(modeOnlyKind1.Header, modeOnlyKind2.Header);
            });
        }

        /// <summary>
        /// Descriptions in element order, for example to show next to Names at matching indexes.
        /// </summary>
        public List<string> Descriptions
        {
            get
            {
                List<string> listValue = new List<string>();
                foreach(ModeOnlyKind modeOnlyKind in this)
               listValue.Add(modeOnlyKind.Description);
               return listValue;
            }
        }

        /// <summary>
        /// Assigns one Description to every element, then sends the buffer once.
        /// </summary>
        public void SetDescriptionAcrossList(string value)
        {
        	using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        	{
                foreach(ModeOnlyKind modeOnlyKind in this)
                	modeOnlyKind.Description=value;
                typedRuleSetBuffer.Send();
            }
             
        }

        /// <summary>
        /// Sorts on Description text using the same culture-sensitive comparison as the other
        /// SortBy methods.
        /// </summary>
        public ModeOnlyKinds SortByDescription()
        {
            return (ModeOnlyKinds)Sort((modeOnlyKind1, modeOnlyKind2) =>

            {
                return String.Compare(modeOnlyKind1.Description, modeOnlyKind2.Description);
            });
        }

        /// <summary>
        /// Positional projection of NodeLabelFormula strings.
        /// </summary>
        public List<string> NodeLabelFormulas
        {
            get
            {
                List<string> listValue = new List<string>();
                foreach(ModeOnlyKind modeOnlyKind in this)
               listValue.Add(modeOnlyKind.NodeLabelFormula);
               return listValue;
            }
        }

        /// <summary>
        /// One buffered batch that sets NodeLabelFormula on each element.
        /// </summary>
        public void SetNodeLabelFormulaAcrossList(string value)
        {
        	using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        	{
                foreach(ModeOnlyKind modeOnlyKind in this)
                	modeOnlyKind.NodeLabelFormula=value;
                typedRuleSetBuffer.Send();
            }
             
        }

        /// <summary>
        /// Plain string ordering of the label formula text.
        /// </summary>
        public ModeOnlyKinds SortByNodeLabelFormula()
        {
            return (ModeOnlyKinds)Sort((modeOnlyKind1, modeOnlyKind2) =>

            {
                return String.Compare(modeOnlyKind1.NodeLabelFormula, modeOnlyKind2.NodeLabelFormula);
            });
        }

        /// <summary>
        /// NodeTooltip values in enumeration order.
        /// </summary>
        public List<string> NodeTooltips
        {
            get
            {
                List<string> listValue = new List<string>();
                foreach(ModeOnlyKind modeOnlyKind in this)
               listValue.Add(modeOnlyKind.NodeTooltip);
               return listValue;
            }
        }

        /// <summary>
        /// Bulk NodeTooltip assignment; a throw part-way leaves earlier elements already assigned
        /// and skips Send.
        /// </summary>
        public void SetNodeTooltipAcrossList(string value)
        {
        	using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        	{
                foreach(ModeOnlyKind modeOnlyKind in this)
                	modeOnlyKind.NodeTooltip=value;
                typedRuleSetBuffer.Send();
            }
             
        }

        /// <summary>
        /// Tooltip ordering through String.Compare.
        /// </summary>
        public ModeOnlyKinds SortByNodeTooltip()
        {
            return (ModeOnlyKinds)Sort((modeOnlyKind1, modeOnlyKind2) =>

            {
                return String.Compare(modeOnlyKind1.NodeTooltip, modeOnlyKind2.NodeTooltip);
            });
        }

        /// <summary>
        /// GroupingNodeCode per element, positional like Codes.
        /// </summary>
        public List<string> GroupingNodeCodes
        {
            get
            {
                List<string> listValue = new List<string>();
                foreach(ModeOnlyKind modeOnlyKind in this)
               listValue.Add(modeOnlyKind.GroupingNodeCode);
               return listValue;
            }
        }

        /// <summary>
        /// Sets GroupingNodeCode on all elements inside one buffer.
        /// </summary>
        public void SetGroupingNodeCodeAcrossList(string value)
        {
        	using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        	{
                foreach(ModeOnlyKind modeOnlyKind in this)
                	modeOnlyKind.GroupingNodeCode=value;
                typedRuleSetBuffer.Send();
            }
             
        }

        /// <summary>
        /// Orders by GroupingNodeCode, so elements that share a code become neighbours.
        /// </summary>
        public ModeOnlyKinds SortByGroupingNodeCode()
        {
            return (ModeOnlyKinds)Sort((modeOnlyKind1, modeOnlyKind2) =>

            {
                return String.Compare(modeOnlyKind1.GroupingNodeCode, modeOnlyKind2.GroupingNodeCode);
            });
        }

        /// <summary>
        /// GroupingNodeLabel per element, positional.
        /// </summary>
        public List<string> GroupingNodeLabels
        {
            get
            {
                List<string> listValue = new List<string>();
                foreach(ModeOnlyKind modeOnlyKind in this)
               listValue.Add(modeOnlyKind.GroupingNodeLabel);
               return listValue;
            }
        }

        /// <summary>
        /// Bulk assignment of GroupingNodeLabel with a single Send after the loop.
        /// </summary>
        public void SetGroupingNodeLabelAcrossList(string value)
        {
        	using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        	{
                foreach(ModeOnlyKind modeOnlyKind in this)
                	modeOnlyKind.GroupingNodeLabel=value;
                typedRuleSetBuffer.Send();
            }
             
        }

        /// <summary>
        /// Orders by GroupingNodeLabel with String.Compare.
        /// </summary>
        public ModeOnlyKinds SortByGroupingNodeLabel()
        {
            return (ModeOnlyKinds)Sort((modeOnlyKind1, modeOnlyKind2) =>

            {
                return String.Compare(modeOnlyKind1.GroupingNodeLabel, modeOnlyKind2.GroupingNodeLabel);
            });
        }

        /// <summary>
        /// Positional projection of the IsReferenceData flag.
        /// </summary>
        public List<bool> IsReferenceDatas
        {
            get
            {
                List<bool> listValue = new List<bool>();
                foreach(ModeOnlyKind modeOnlyKind in this)
               listValue.Add(modeOnlyKind.IsReferenceData);
               return listValue;
            }
        }

        /// <summary>
        /// Sets IsReferenceData on every element; there is no matching SortBy for this or the other
        /// bool properties.
        /// </summary>
        public void SetIsReferenceDataAcrossList(bool value)
        {
        	using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
        	{
                foreach(ModeOnlyKind modeOnlyKind in this)
                	modeOnlyKind.IsReferenceData=value;
                typedRuleSetBuffer.Send();
            }
             
        }

        /// <summary>
        /// Gathers each element's BaseMonoParentKind into a UniqueLinkedList and wraps it. As with
        /// Configs, the value is added without a null check.
        /// </summary>
        public BaseMonoParentKinds BaseMonoParentKinds
        {
            get
            {
                UniqueLinkedList<BaseMonoParentKind> uniqueLinkedListValue = new UniqueLinkedList<BaseMonoParentKind>();
      	        BaseMonoParentKind baseMonoParentKind;
                foreach(ModeOnlyKind modeOnlyKind in this)
                {
                	baseMonoParentKind=modeOnlyKind.BaseMonoParentKind;
                    uniqueLinkedListValue.Add(baseMonoParentKind);
                }
                return new BaseMonoParentKinds(typedRuleSet, uniqueLinkedListValue);
            }
        }

        /// <summary>
        /// Reads NodeIcon from every element and returns the gathered Icons. Elements that share
        /// one Icon each pass it to Add.
        /// </summary>
        public Icons NodeIcons
        {
            get
            {
                UniqueLinkedList<Icon> uniqueLinkedListValue = new UniqueLinkedList<Icon>();
      	        Icon icon;
                foreach(ModeOnlyKind modeOnlyKind in this)
                {
                	icon=modeOnlyKind.NodeIcon;
                    uniqueLinkedListValue.Add(icon);
                }
                return new Icons(typedRuleSet, uniqueLinkedListValue);
            }
        }

        /// <summary>
        /// NodeLabelTextStyle from each element, wrapped in a TextStyles collection bound to the
        /// same typedRuleSet.
        /// </summary>
        public TextStyles NodeLabelTextStyles
        {
            get
            {
                UniqueLinkedList<TextStyle> uniqueLinkedListValue = new UniqueLinkedList<TextStyle>();
      	        TextStyle textStyle;
                foreach(ModeOnlyKind modeOnlyKind in this)
                {
                	textStyle=modeOnlyKind.NodeLabelTextStyle;
                    uniqueLinkedListValue.Add(textStyle);
                }
                return new TextStyles(typedRuleSet, uniqueLinkedListValue);
            }
        }

        /// <summary>
        /// Same gathering as NodeIcons, but from GroupingNodeIcon; both return the Icons type, so
        /// callers get no type-level signal of which property the icons came from.
        /// </summary>
        public Icons GroupingNodeIcons
        {
            get
            {
                UniqueLinkedList<Icon> uniqueLinkedListValue = new UniqueLinkedList<Icon>();
      	        Icon icon;
                foreach(ModeOnlyKind modeOnlyKind in this)
                {
                	icon=modeOnlyKind.GroupingNodeIcon;
                    uniqueLinkedListValue.Add(icon);
                }
                return new Icons(typedRuleSet, uniqueLinkedListValue);
            }
        }

        /// <summary>
        /// GroupingNodeLabelTextStyle from each element, wrapped as TextStyles.
        /// </summary>
        public TextStyles GroupingNodeLabelTextStyles
        {
            get
            {
                UniqueLinkedList<TextStyle> uniqueLinkedListValue = new UniqueLinkedList<TextStyle>();
      	        TextStyle textStyle;
                foreach(ModeOnlyKind modeOnlyKind in this)
                {
                	textStyle=modeOnlyKind.GroupingNodeLabelTextStyle;
                    uniqueLinkedListValue.Add(textStyle);
                }
                return new TextStyles(typedRuleSet, uniqueLinkedListValue);
            }
        }

        /// <summary>
        /// Collects each element's StorageMode into a StorageModes collection.
        /// </summary>
        public StorageModes StorageModes
        {
            get
            {
                UniqueLinkedList<StorageMode> uniqueLinkedListValue = new UniqueLinkedList<StorageMode>();
      	        StorageMode storageMode;
                foreach(ModeOnlyKind modeOnlyKind in this)
                {
                	storageMode=modeOnlyKind.StorageMode;
                    uniqueLinkedListValue.Add(storageMode);
                }
                return new StorageModes(typedRuleSet, uniqueLinkedListValue);
            }
        }

        /// <summary>
        /// Gathers each element's ParentKind as a Kind, the general type, so the result is a Kinds
        /// collection rather than a ModeOnlyKind-specific one.
        /// </summary>
        public Kinds ParentKinds
        {
            get
            {
                UniqueLinkedList<Kind> uniqueLinkedListValue = new UniqueLinkedList<Kind>();
      	        Kind kind;
                foreach(ModeOnlyKind modeOnlyKind in this)
                {
                	kind=modeOnlyKind.ParentKind;
                    uniqueLinkedListValue.Add(kind);
                }
                return new Kinds(typedRuleSet, uniqueLinkedListValue);
            }
        }

        /// <summary>
        /// Walks each element's Node and wraps every child filed under the OnlyWayVertex structure
        /// entry with OnlyWayVertex.New. The result can hold more or fewer items than this list:
        /// two kinds with three and zero such children give three vertices.
        /// </summary>
        public OnlyWayVertices OnlyWayVertices
        {
            get
            {
                UniqueLinkedList<OnlyWayVertex> uniqueLinkedListValue = new UniqueLinkedList<OnlyWayVertex>();
      	        TreeNode treeNode;
                foreach(ModeOnlyKind modeOnlyKind in this)
                foreach(TreeNode childNode in modeOnlyKind.Node.Children(typedRuleSet.Structure.OnlyWayVertex))
                {
                	treeNode=childNode;
               		uniqueLinkedListValue.Add(OnlyWayVertex.New(typedRuleSet, treeNode));
                }
                return new OnlyWayVertices(typedRuleSet, uniqueLinkedListValue);
            }
        }

        /// <summary>
        /// Same child walk for the OnlyGuiVertex structure entry, wrapped through
        /// OnlyGuiVertex.New.
        /// </summary>
        public OnlyGuiVertices OnlyGuiVertices
        {
            get
            {
                UniqueLinkedList<OnlyGuiVertex> uniqueLinkedListValue = new UniqueLinkedList<OnlyGuiVertex>();
      	        TreeNode treeNode;
                foreach(ModeOnlyKind modeOnlyKind in this)
                foreach(TreeNode childNode in modeOnlyKind.Node.Children(typedRuleSet.Structure.OnlyGuiVertex))
                {
                	treeNode=childNode;
               		uniqueLinkedListValue.Add(OnlyGuiVertex.New(typedRuleSet, treeNode));
                }
                return new OnlyGuiVertices(typedRuleSet, uniqueLinkedListValue);
            }
        }

        /// <summary>
        /// Children under the OnlyVertex entry are built by the shared _InterfaceManager.VertexNew
        /// factory rather than a type-specific New.
        /// </summary>
        public OnlyVertices OnlyVertices
        {
            get
            {
                UniqueLinkedList<OnlyVertex> uniqueLinkedListValue = new UniqueLinkedList<OnlyVertex>();
      	        TreeNode treeNode;
                foreach(ModeOnlyKind modeOnlyKind in this)
                foreach(TreeNode childNode in modeOnlyKind.Node.Children(typedRuleSet.Structure.OnlyVertex))
                {
                	treeNode=childNode;
               		// The cast throws InvalidCastException if VertexNew returns a vertex type
               		// other than OnlyVertex for one of these children.
               		uniqueLinkedListValue.Add((OnlyVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
                }
                return new OnlyVertices(typedRuleSet, uniqueLinkedListValue);
            }
        }

        /// <summary>
        /// Child walk for MonoParentWayVertex, built by VertexNew and cast; a mismatched result
        /// type throws, as in OnlyVertices.
        /// </summary>
        public MonoParentWayVertices MonoParentWayVertices
        {
            get
            {
                UniqueLinkedList<MonoParentWayVertex> uniqueLinkedListValue = new UniqueLinkedList<MonoParentWayVertex>();
      	        TreeNode treeNode;
                foreach(ModeOnlyKind modeOnlyKind in this)
                foreach(TreeNode childNode in modeOnlyKind.Node.Children(typedRuleSet.Structure.MonoParentWayVertex))
                {
                	treeNode=childNode;
               		uniqueLinkedListValue.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
                }
                return new MonoParentWayVertices(typedRuleSet, uniqueLinkedListValue);
            }
        }

        /// <summary>
        /// Same pattern for the MonoParentGuiVertex structure entry.
        /// </summary>
        public MonoParentGuiVertices MonoParentGuiVertices
        {
            get
            {
                UniqueLinkedList<MonoParentGuiVertex> uniqueLinkedListValue = new UniqueLinkedList<MonoParentGuiVertex>();
      	        TreeNode treeNode;
                foreach(ModeOnlyKind modeOnlyKind in this)
                foreach(TreeNode childNode in modeOnlyKind.Node.Children(typedRuleSet.Structure.MonoParentGuiVertex))
                {
                	treeNode=childNode;
               		uniqueLinkedListValue.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
                }
                return new MonoParentGuiVertices(typedRuleSet, uniqueLinkedListValue);
            }
        }

        /// <summary>
        /// Same pattern for MonoParentVertex; the cast fails on any child the factory builds as
        /// another vertex type.
        /// </summary>
        public MonoParentVertices MonoParentVertices
        {
            get
            {
                UniqueLinkedList<MonoParentVertex> uniqueLinkedListValue = new UniqueLinkedList<MonoParentVertex>();
      	        TreeNode treeNode;
                foreach(ModeOnlyKind modeOnlyKind in this)
                foreach(TreeNode childNode in modeOnlyKind.Node.Children(typedRuleSet.Structure.MonoParentVertex))
                {
                	treeNode=childNode;
               		uniqueLinkedListValue.Add((MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
                }
                return new MonoParentVertices(typedRuleSet, uniqueLinkedListValue);
            }
        }

        /// <summary>
        /// Each element has at most one DsetaClass child, fetched with Child rather than Children.
        /// </summary>
        public DsetaClasses DsetaClasses
        {
            get
            {
                UniqueLinkedList<DsetaClass> uniqueLinkedListValue = new UniqueLinkedList<DsetaClass>();
                HeapNode heapNode;
                foreach(ModeOnlyKind modeOnlyKind in this)
                {
                	// Child returns a HeapNode, not a TreeNode like the Children walks, and
                	// DsetaClass.New accepts that node type.
                	heapNode=modeOnlyKind.Node.Child(typedRuleSet.Structure.DsetaClass);
                    // Elements without this child contribute nothing. Four kinds where only one
                    // has the child give a single DsetaClass.
                    if(heapNode!=null)
                    	uniqueLinkedListValue.Add(DsetaClass.New(typedRuleSet, heapNode));
                }
                return new DsetaClasses(typedRuleSet, uniqueLinkedListValue);
            }
        }

        /// <summary>
        /// Wraps every ConditionalNodeIcon child of every element through ConditionalNodeIcon.New.
        /// </summary>
        public ConditionalNodeIcons ConditionalNodeIcons
        {
            get
            {
                UniqueLinkedList<ConditionalNodeIcon> uniqueLinkedListValue = new UniqueLinkedList<ConditionalNodeIcon>();
      	        TreeNode treeNode;
                foreach(ModeOnlyKind modeOnlyKind in this)
                foreach(TreeNode childNode in modeOnlyKind.Node.Children(typedRuleSet.Structure.ConditionalNodeIcon))
                {
                	treeNode=childNode;
               		uniqueLinkedListValue.Add(ConditionalNodeIcon.New(typedRuleSet, treeNode));
                }
                return new ConditionalNodeIcons(typedRuleSet, uniqueLinkedListValue);
            }
        }

        /// <summary>
        /// Wraps every ConditionalNodeLabelStyle child through its own New factory.
        /// </summary>
        public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
        {
            get
            {
                UniqueLinkedList<ConditionalNodeLabelStyle> uniqueLinkedListValue = new UniqueLinkedList<ConditionalNodeLabelStyle>();
      	        TreeNode treeNode;
                foreach(ModeOnlyKind modeOnlyKind in this)
                foreach(TreeNode childNode in modeOnlyKind.Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle))
                {
                	treeNode=childNode;
               		uniqueLinkedListValue.Add(ConditionalNodeLabelStyle.New(typedRuleSet, treeNode));
                }
                return new ConditionalNodeLabelStyles(typedRuleSet, uniqueLinkedListValue);
            }
        }

        /// <summary>
        /// Walks children under the general Vertex structure entry. No cast is applied, so any
        /// vertex type VertexNew returns is accepted.
        /// </summary>
        public Vertices Vertices
        {
            get
            {
                UniqueLinkedList<Vertex> uniqueLinkedListValue = new UniqueLinkedList<Vertex>();
      	        TreeNode treeNode;
                foreach(ModeOnlyKind modeOnlyKind in this)
                foreach(TreeNode childNode in modeOnlyKind.Node.Children(typedRuleSet.Structure.Vertex))
                {
                	treeNode=childNode;
               		// The factory result is added as Vertex, the base type shared by the casts
               		// used in the typed vertex getters above.
               		uniqueLinkedListValue.Add(_InterfaceManager.VertexNew(typedRuleSet, treeNode));
                }
                return new Vertices(typedRuleSet, uniqueLinkedListValue);
            }
        }

        /// <summary>
        /// Children under the WayVertex entry, built by VertexNew and cast to WayVertex.
        /// </summary>
        public WayVertices WayVertices
        {
            get
            {
                UniqueLinkedList<WayVertex> uniqueLinkedListValue = new UniqueLinkedList<WayVertex>();
      	        TreeNode treeNode;
                foreach(ModeOnlyKind modeOnlyKind in this)
                foreach(TreeNode childNode in modeOnlyKind.Node.Children(typedRuleSet.Structure.WayVertex))
                {
                	treeNode=childNode;
               		uniqueLinkedListValue.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
                }
                return new WayVertices(typedRuleSet, uniqueLinkedListValue);
            }
        }

        /// <summary>
        /// Children under the GuiVertex entry, cast to GuiVertex after VertexNew.
        /// </summary>
        public GuiVertices GuiVertices
        {
            get
            {
                UniqueLinkedList<GuiVertex> uniqueLinkedListValue = new UniqueLinkedList<GuiVertex>();
      	        TreeNode treeNode;
                foreach(ModeOnlyKind modeOnlyKind in this)
                foreach(TreeNode childNode in modeOnlyKind.Node.Children(typedRuleSet.Structure.GuiVertex))
                {
                	treeNode=childNode;
               		uniqueLinkedListValue.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode));
                }
                return new GuiVertices(typedRuleSet, uniqueLinkedListValue);
            }
        }

        /// <summary>
        /// Looks up a single InsertingIncomingEvent child per element as an OnlyNode and skips
        /// elements whose lookup returns null.
        /// </summary>
        public InsertingIncomingEvents InsertingIncomingEvents
        {
            get
            {
                UniqueLinkedList<InsertingIncomingEvent> uniqueLinkedListValue = new UniqueLinkedList<InsertingIncomingEvent>();
                OnlyNode onlyNode;
                foreach(ModeOnlyKind modeOnlyKind in this)
                {
                	// Child returns an OnlyNode here, the node type that
                	// InsertingIncomingEvent.New takes.
                	onlyNode=modeOnlyKind.Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
                    if(onlyNode!=null)
                    	uniqueLinkedListValue.Add(InsertingIncomingEvent.New(typedRuleSet, onlyNode));
                }
                return new InsertingIncomingEvents(typedRuleSet, uniqueLinkedListValue);
            }
        }

        /// <summary>
        /// Same single-child lookup and null skip for DeletingIncomingEvent.
        /// </summary>
        public DeletingIncomingEvents DeletingIncomingEvents
        {
            get
            {
                UniqueLinkedList<DeletingIncomingEvent> uniqueLinkedListValue = new UniqueLinkedList<DeletingIncomingEvent>();
                OnlyNode onlyNode;
                foreach(ModeOnlyKind modeOnlyKind in this)
                {
                	onlyNode=modeOnlyKind.Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
                    if(onlyNode!=null)
                    	uniqueLinkedListValue.Add(DeletingIncomingEvent.New(typedRuleSet, onlyNode));
                }
                return new DeletingIncomingEvents(typedRuleSet, uniqueLinkedListValue);
            }
        }

        /// <summary>
        /// Same single-child lookup and null skip for UpdatingIncomingEvent. Together the three
        /// event getters cover insert, delete and update.
        /// </summary>
        public UpdatingIncomingEvents UpdatingIncomingEvents
        {
            get
            {
                UniqueLinkedList<UpdatingIncomingEvent> uniqueLinkedListValue = new UniqueLinkedList<UpdatingIncomingEvent>();
                OnlyNode onlyNode;
                foreach(ModeOnlyKind modeOnlyKind in this)
                {
                	onlyNode=modeOnlyKind.Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
                    if(onlyNode!=null)
                    	uniqueLinkedListValue.Add(UpdatingIncomingEvent.New(typedRuleSet, onlyNode));
                }
                return new UpdatingIncomingEvents(typedRuleSet, uniqueLinkedListValue);
            }
        }

        /// <summary>
        /// Wraps every Printing child of every element through Printing.New. Unlike the event
        /// getters, an element may contribute many entries or none.
        /// </summary>
        public Printings Printings
        {
            get
            {
                UniqueLinkedList<Printing> uniqueLinkedListValue = new UniqueLinkedList<Printing>();
      	        TreeNode treeNode;
                foreach(ModeOnlyKind modeOnlyKind in this)
                foreach(TreeNode childNode in modeOnlyKind.Node.Children(typedRuleSet.Structure.Printing))
                {
                	treeNode=childNode;
               		uniqueLinkedListValue.Add(Printing.New(typedRuleSet, treeNode));
                }
                return new Printings(typedRuleSet, uniqueLinkedListValue);
            }
        }

    }
}
