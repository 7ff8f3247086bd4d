/*
 * Wraps a list of ModeOptionalOnlyKind elements that all belong to one TypedRuleSet, and works on
 * the whole list at once. Read properties walk the elements in order and return one value per
 * element. Bulk setters assign one value to every element inside a single TypedRuleSetBuffer,
 * which is sent once after the loop. The SortBy methods pass a string comparison to the base Sort.
 * The navigation properties follow each element's references or child nodes and merge the results
 * into one typed collection built on the same typedRuleSet.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// The typedRuleSet field used throughout comes from the base list, and every collection this
    /// class builds is given that same rule set.
    /// </summary>
    public class ModeOptionalOnlyKinds
        : __TypedRuleSetObjectList<ModeOptionalOnlyKind>
    {
        #region constructors

        /// <summary>
        /// Internal, so instances are built inside the library from a UniqueLinkedList of elements
        /// already selected; the list and rule set go straight to the base.
        /// </summary>
        internal ModeOptionalOnlyKinds(
            TypedRuleSet typedRuleSet,
            UniqueLinkedList<ModeOptionalOnlyKind> enumerator
            ) : base(
                typedRuleSet,
                enumerator) { }
                
        /// <summary>
        /// Same as the other constructor, but takes a plain List, so callers that already hold a
        /// List need no conversion first.
        /// </summary>
        internal ModeOptionalOnlyKinds(
            TypedRuleSet typedRuleSet,
            List<ModeOptionalOnlyKind> enumerator
            ) : base(
                typedRuleSet,
                enumerator) { }
                
        #endregion constructors

        #region navigation

        /// <summary>
        /// Reads each element's Config in list order and wraps the results in a Configs tied to the
        /// same rule set; an empty list gives an empty Configs.
        /// </summary>
        public Configs Configs
        {
            get
            {
                UniqueLinkedList<Config> list = new UniqueLinkedList<Config>();
                foreach (ModeOptionalOnlyKind typedElement in this)
                {
                    list.Add(typedElement.Config);
                }
                return new Configs(typedRuleSet, list);
            }
        }

        #endregion navigation

		#region elementList

			#region read Code
		/// <summary>
		/// A plain List keeps one entry per element, in iteration order, with duplicates and nulls
		/// kept, so index i lines up with the i-th element; three elements give a three-entry list.
		/// </summary>
		public List<string> Codes
		{
			get
			{
				List<string> list = new List<string>();
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					list.Add(modeOptionalOnlyKind.Code);
				}
				return list;
			}
		}

		/// <summary>
		/// string.Compare is culture-sensitive and puts a null Code before any non-null one, so
		/// Codes "b", null, "a" come out as null, "a", "b". The cast assumes the base Sort returns
		/// an instance of this class.
		/// </summary>
		public ModeOptionalOnlyKinds SortByCode() 
		{
			return (ModeOptionalOnlyKinds)Sort(
				delegate(ModeOptionalOnlyKind modeOptionalOnlyKind1, ModeOptionalOnlyKind modeOptionalOnlyKind2)
				{
					return string.Compare(
						modeOptionalOnlyKind1.Code,
						modeOptionalOnlyKind2.Code);
				});
		}
			#endregion read Code

			#region read and writeImplemented
		/// <summary>
		/// One bool per element, in the same order as the elements, so it can be zipped with Codes
		/// or Names by index.
		/// </summary>
		public List<bool> Implementeds
		{
			get
			{
				List<bool> list = new List<bool>();
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					list.Add(modeOptionalOnlyKind.Implemented);
				}
				return list;
			}
		}

		/// <summary>
		/// Gives every element the same Implemented value through one buffer; on an empty list no
		/// element changes, but the buffer is still opened and Send is still called.
		/// </summary>
		public void SetImplementedAcrossList(bool value)
		{
			// The using block disposes the buffer even if an assignment throws; in that case Send
			// is never reached.
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					modeOptionalOnlyKind.Implemented = value;
				}
				// Send runs only after the loop, so all the per-element assignments go out in one
				// batch rather than one at a time.
				typedRuleSetBuffer.Send();
			}
		}
		#endregion read and writeImplemented

			#region read and writeAreTypedConstantsGenerated
		/// <summary>
		/// Reads AreTypedConstantsGenerated from each element, one entry per element, in list
		/// order.
		/// </summary>
		public List<bool> AreTypedConstantsGenerateds
		{
			get
			{
				List<bool> list = new List<bool>();
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					list.Add(modeOptionalOnlyKind.AreTypedConstantsGenerated);
				}
				return list;
			}
		}

		/// <summary>
		/// Follows the same buffered pattern as SetImplementedAcrossList: assign to all elements,
		/// then one Send.
		/// </summary>
		public void SetAreTypedConstantsGeneratedAcrossList(bool value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					modeOptionalOnlyKind.AreTypedConstantsGenerated = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		#endregion read and writeAreTypedConstantsGenerated

			#region read Name
		/// <summary>
		/// Name values in element order; a null Name shows up as a null entry rather than being
		/// skipped.
		/// </summary>
		public List<string> Names
		{
			get
			{
				List<string> list = new List<string>();
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					list.Add(modeOptionalOnlyKind.Name);
				}
				return list;
			}
		}
		#endregion read Name

			#region writeName
		/// <summary>
		/// Writes the same Name to every element; the buffer groups all these writes under one
		/// Send.
		/// </summary>
		public void SetNameAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					modeOptionalOnlyKind.Name = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Uses string.Compare on Name, so null names sort first; names "Zed", "alpha" order as
		/// "alpha", "Zed" under the usual culture rules, not by raw character codes.
		/// </summary>
		public ModeOptionalOnlyKinds SortByName() 
		{
			return (ModeOptionalOnlyKinds)Sort(
				delegate(ModeOptionalOnlyKind modeOptionalOnlyKind1, ModeOptionalOnlyKind modeOptionalOnlyKind2)
				{
					return string.Compare(
						modeOptionalOnlyKind1.Name,
						modeOptionalOnlyKind2.Name);
				});
		}
		#endregion writeName

			#region read NodeNameFormula
		/// <summary>
		/// One NodeNameFormula per element, returned in list order.
		/// </summary>
		public List<string> NodeNameFormulas
		{
			get
			{
				List<string> list = new List<string>();
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					list.Add(modeOptionalOnlyKind.NodeNameFormula);
				}
				return list;
			}
		}
		#endregion read NodeNameFormula

			#region writeNodeNameFormula
		/// <summary>
		/// Writes one formula string to all elements inside one buffer, then sends it once.
		/// </summary>
		public void SetNodeNameFormulaAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					modeOptionalOnlyKind.NodeNameFormula = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Orders elements by NodeNameFormula with the same null-first, culture-aware comparison as
		/// the other SortBy methods.
		/// </summary>
		public ModeOptionalOnlyKinds SortByNodeNameFormula() 
		{
			return (ModeOptionalOnlyKinds)Sort(
				delegate(ModeOptionalOnlyKind modeOptionalOnlyKind1, ModeOptionalOnlyKind modeOptionalOnlyKind2)
				{
					return string.Compare(
						modeOptionalOnlyKind1.NodeNameFormula,
						modeOptionalOnlyKind2.NodeNameFormula);
				});
		}
		#endregion writeNodeNameFormula

			#region read Header
		/// <summary>
		/// Header values, one per element, kept in list order.
		/// </summary>
		public List<string> Headers
		{
			get
			{
				List<string> list = new List<string>();
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					list.Add(modeOptionalOnlyKind.Header);
				}
				return list;
			}
		}
		#endregion read Header

			#region writeHeader
		/// <summary>
		/// Sets every element's Header to the same value through one buffered Send.
		/// </summary>
		public void SetHeaderAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					modeOptionalOnlyKind.Header = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Orders elements by Header; elements with equal headers compare as 0, so how they are
		/// ordered among themselves is up to the base Sort.
		/// </summary>
		public ModeOptionalOnlyKinds SortByHeader() 
		{
			return (ModeOptionalOnlyKinds)Sort(
				delegate(ModeOptionalOnlyKind modeOptionalOnlyKind1, ModeOptionalOnlyKind modeOptionalOnlyKind2)
				{
					return string.Compare(
						modeOptionalOnlyKind1.Header,
						modeOptionalOnlyKind2.Header);
				});
		}
		#endregion writeHeader

			#region read Description
		/// <summary>
		/// Description values, one per element, in element order.
		/// </summary>
		public List<string> Descriptions
		{
			get
			{
				List<string> list = new List<string>();
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					list.Add(modeOptionalOnlyKind.Description);
				}
				return list;
			}
		}
		#endregion read Description

			#region writeDescription
		/// <summary>
		/// Buffered bulk write of Description; an exception from a setter leaves the earlier
		/// elements already assigned and skips Send.
		/// </summary>
		public void SetDescriptionAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					modeOptionalOnlyKind.Description = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Orders elements by Description using string.Compare.
		/// </summary>
		public ModeOptionalOnlyKinds SortByDescription() 
		{
			return (ModeOptionalOnlyKinds)Sort(
				delegate(ModeOptionalOnlyKind modeOptionalOnlyKind1, ModeOptionalOnlyKind modeOptionalOnlyKind2)
				{
					return string.Compare(
						modeOptionalOnlyKind1.Description,
						modeOptionalOnlyKind2.Description);
				});
		}
		#endregion writeDescription

			#region read NodeLabelFormula
		/// <summary>
		/// NodeLabelFormula of each element, in list order.
		/// </summary>
		public List<string> NodeLabelFormulas
		{
			get
			{
				List<string> list = new List<string>();
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					list.Add(modeOptionalOnlyKind.NodeLabelFormula);
				}
				return list;
			}
		}
		#endregion read NodeLabelFormula

			#region writeNodeLabelFormula
		/// <summary>
		/// Applies one NodeLabelFormula to every element, then sends the buffer once.
		/// </summary>
		public void SetNodeLabelFormulaAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					modeOptionalOnlyKind.NodeLabelFormula = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Orders elements by NodeLabelFormula, null values first.
		/// </summary>
		public ModeOptionalOnlyKinds SortByNodeLabelFormula() 
		{
			return (ModeOptionalOnlyKinds)Sort(
				delegate(ModeOptionalOnlyKind modeOptionalOnlyKind1, ModeOptionalOnlyKind modeOptionalOnlyKind2)
				{
					return string.Compare(
						modeOptionalOnlyKind1.NodeLabelFormula,
						modeOptionalOnlyKind2.NodeLabelFormula);
				});
		}
		#endregion writeNodeLabelFormula

			#region read NodeTooltip
		/// <summary>
		/// NodeTooltip of each element, nulls included.
		/// </summary>
		public List<string> NodeTooltips
		{
			get
			{
				List<string> list = new List<string>();
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					list.Add(modeOptionalOnlyKind.NodeTooltip);
				}
				return list;
			}
		}
		#endregion read NodeTooltip

			#region writeNodeTooltip
		/// <summary>
		/// Bulk write of NodeTooltip through a single buffer.
		/// </summary>
		public void SetNodeTooltipAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					modeOptionalOnlyKind.NodeTooltip = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Orders elements by NodeTooltip with the shared comparison.
		/// </summary>
		public ModeOptionalOnlyKinds SortByNodeTooltip() 
		{
			return (ModeOptionalOnlyKinds)Sort(
				delegate(ModeOptionalOnlyKind modeOptionalOnlyKind1, ModeOptionalOnlyKind modeOptionalOnlyKind2)
				{
					return string.Compare(
						modeOptionalOnlyKind1.NodeTooltip,
						modeOptionalOnlyKind2.NodeTooltip);
				});
		}
		#endregion writeNodeTooltip

			#region read GroupingNodeCode
		/// <summary>
		/// GroupingNodeCode of each element, one entry per element.
		/// </summary>
		public List<string> GroupingNodeCodes
		{
			get
			{
				List<string> list = new List<string>();
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					list.Add(modeOptionalOnlyKind.GroupingNodeCode);
				}
				return list;
			}
		}
		#endregion read GroupingNodeCode

			#region writeGroupingNodeCode
		/// <summary>
		/// Sets the same GroupingNodeCode on all elements within one buffered Send.
		/// </summary>
		public void SetGroupingNodeCodeAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					modeOptionalOnlyKind.GroupingNodeCode = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Orders elements by GroupingNodeCode.
		/// </summary>
		public ModeOptionalOnlyKinds SortByGroupingNodeCode() 
		{
			return (ModeOptionalOnlyKinds)Sort(
				delegate(ModeOptionalOnlyKind modeOptionalOnlyKind1, ModeOptionalOnlyKind modeOptionalOnlyKind2)
				{
					return string.Compare(
						modeOptionalOnlyKind1.GroupingNodeCode,
						modeOptionalOnlyKind2.GroupingNodeCode);
				});
		}
		#endregion writeGroupingNodeCode

			#region read GroupingNodeLabel
		/// <summary>
		/// GroupingNodeLabel values in element order.
		/// </summary>
		public List<string> GroupingNodeLabels
		{
			get
			{
				List<string> list = new List<string>();
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					list.Add(modeOptionalOnlyKind.GroupingNodeLabel);
				}
				return list;
			}
		}
		#endregion read GroupingNodeLabel

			#region writeGroupingNodeLabel
		/// <summary>
		/// Bulk write of GroupingNodeLabel, batched by the buffer.
		/// </summary>
		public void SetGroupingNodeLabelAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					modeOptionalOnlyKind.GroupingNodeLabel = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Orders elements by GroupingNodeLabel.
		/// </summary>
		public ModeOptionalOnlyKinds SortByGroupingNodeLabel() 
		{
			return (ModeOptionalOnlyKinds)Sort(
				delegate(ModeOptionalOnlyKind modeOptionalOnlyKind1, ModeOptionalOnlyKind modeOptionalOnlyKind2)
				{
					return string.Compare(
						modeOptionalOnlyKind1.GroupingNodeLabel,
						modeOptionalOnlyKind2.GroupingNodeLabel);
				});
		}
		#endregion writeGroupingNodeLabel

			#region read and writeIsReferenceData
		/// <summary>
		/// IsReferenceData of each element, as bools in list order; no SortBy method is provided
		/// for this flag.
		/// </summary>
		public List<bool> IsReferenceDatas
		{
			get
			{
				List<bool> list = new List<bool>();
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					list.Add(modeOptionalOnlyKind.IsReferenceData);
				}
				return list;
			}
		}

		/// <summary>
		/// Sets IsReferenceData on every element and sends the buffer once.
		/// </summary>
		public void SetIsReferenceDataAcrossList(bool value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					modeOptionalOnlyKind.IsReferenceData = value;
				}
				typedRuleSetBuffer.Send();
			}
		}
		#endregion read and writeIsReferenceData

			#region read NodeInsertingDescription
		/// <summary>
		/// NodeInsertingDescription of each element, nulls kept.
		/// </summary>
		public List<string> NodeInsertingDescriptions
		{
			get
			{
				List<string> list = new List<string>();
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					list.Add(modeOptionalOnlyKind.NodeInsertingDescription);
				}
				return list;
			}
		}
		#endregion read NodeInsertingDescription

			#region writeNodeInsertingDescription
		/// <summary>
		/// Writes one NodeInsertingDescription to every element through the buffer.
		/// </summary>
		public void SetNodeInsertingDescriptionAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					modeOptionalOnlyKind.NodeInsertingDescription = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Orders elements by NodeInsertingDescription.
		/// </summary>
		public ModeOptionalOnlyKinds SortByNodeInsertingDescription() 
		{
			return (ModeOptionalOnlyKinds)Sort(
				delegate(ModeOptionalOnlyKind modeOptionalOnlyKind1, ModeOptionalOnlyKind modeOptionalOnlyKind2)
				{
					return string.Compare(
						modeOptionalOnlyKind1.NodeInsertingDescription,
						modeOptionalOnlyKind2.NodeInsertingDescription);
				});
		}
		#endregion writeNodeInsertingDescription

			#region read NodeDeletingDescription
		/// <summary>
		/// NodeDeletingDescription values, one per element.
		/// </summary>
		public List<string> NodeDeletingDescriptions
		{
			get
			{
				List<string> list = new List<string>();
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					list.Add(modeOptionalOnlyKind.NodeDeletingDescription);
				}
				return list;
			}
		}
		#endregion read NodeDeletingDescription

			#region writeNodeDeletingDescription
		/// <summary>
		/// Buffered bulk write of NodeDeletingDescription.
		/// </summary>
		public void SetNodeDeletingDescriptionAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					modeOptionalOnlyKind.NodeDeletingDescription = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Orders elements by NodeDeletingDescription, the last of the string-keyed sorts.
		/// </summary>
		public ModeOptionalOnlyKinds SortByNodeDeletingDescription() 
		{
			return (ModeOptionalOnlyKinds)Sort(
				delegate(ModeOptionalOnlyKind modeOptionalOnlyKind1, ModeOptionalOnlyKind modeOptionalOnlyKind2)
				{
					return string.Compare(
						modeOptionalOnlyKind1.NodeDeletingDescription,
						modeOptionalOnlyKind2.NodeDeletingDescription);
				});
		}
		#endregion writeNodeDeletingDescription
		
			#region read BaseMonoParentKind
		/// <summary>
		/// Collects each element's BaseMonoParentKind reference into a typed collection. Unlike the
		/// child-node properties further down, this one does not check for null, so whatever the
		/// element returns is added as it is.
		/// </summary>
		public BaseMonoParentKinds BaseMonoParentKinds
		{
			get
			{
				UniqueLinkedList<BaseMonoParentKind> list = new UniqueLinkedList<BaseMonoParentKind>();
				BaseMonoParentKind baseMonoParentKind;
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					baseMonoParentKind = modeOptionalOnlyKind.BaseMonoParentKind;
						list.Add(baseMonoParentKind);
				}
				return new BaseMonoParentKinds(typedRuleSet, list);
			}
		}
		#endregion read BaseMonoParentKind

			#region read NodeIcon
		/// <summary>
		/// Gathers each element's NodeIcon into an Icons collection, in element order, with no null
		/// check.
		/// </summary>
		public Icons NodeIcons
		{
			get
			{
				UniqueLinkedList<Icon> list = new UniqueLinkedList<Icon>();
				Icon icon;
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					icon = modeOptionalOnlyKind.NodeIcon;
						list.Add(icon);
				}
				return new Icons(typedRuleSet, list);
			}
		}
		#endregion read NodeIcon

			#region read NodeLabelTextStyle
		/// <summary>
		/// Gathers each element's NodeLabelTextStyle into a TextStyles collection bound to the same
		/// rule set.
		/// </summary>
		public TextStyles NodeLabelTextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> list = new UniqueLinkedList<TextStyle>();
				TextStyle textStyle;
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					textStyle = modeOptionalOnlyKind.NodeLabelTextStyle;
						list.Add(textStyle);
				}
				return new TextStyles(typedRuleSet, list);
			}
		}
		#endregion read NodeLabelTextStyle
			
			#region read GroupingNodeIcon
		/// <summary>
		/// Same as NodeIcons, but reads GroupingNodeIcon, so the two Icons collections can differ
		/// for the same elements.
		/// </summary>
		public Icons GroupingNodeIcons
		{
			get
			{
				UniqueLinkedList<Icon> list = new UniqueLinkedList<Icon>();
				Icon icon;
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					icon = modeOptionalOnlyKind.GroupingNodeIcon;
						list.Add(icon);
				}
				return new Icons(typedRuleSet, list);
			}
		}
		#endregion read GroupingNodeIcon
		
			#region read GroupingNodeLabelTextStyle
		/// <summary>
		/// Gathers each element's GroupingNodeLabelTextStyle into a TextStyles collection.
		/// </summary>
		public TextStyles GroupingNodeLabelTextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> list = new UniqueLinkedList<TextStyle>();
				TextStyle textStyle;
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					textStyle = modeOptionalOnlyKind.GroupingNodeLabelTextStyle;
						list.Add(textStyle);
				}
				return new TextStyles(typedRuleSet, list);
			}
		}
		#endregion read GroupingNodeLabelTextStyle
		
			#region read StorageMode
		/// <summary>
		/// Collects the StorageMode referenced by each element.
		/// </summary>
		public StorageModes StorageModes
		{
			get
			{
				UniqueLinkedList<StorageMode> list = new UniqueLinkedList<StorageMode>();
				StorageMode storageMode;
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					storageMode = modeOptionalOnlyKind.StorageMode;
						list.Add(storageMode);
				}
				return new StorageModes(typedRuleSet, list);
			}
		}
		#endregion read StorageMode
		
			#region read ParentKind
		/// <summary>
		/// Collects each element's ParentKind into a Kinds collection.
		/// </summary>
		public Kinds ParentKinds
		{
			get
			{
				UniqueLinkedList<Kind> list = new UniqueLinkedList<Kind>();
				Kind kind;
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					kind = modeOptionalOnlyKind.ParentKind;
						list.Add(kind);
				}
				return new Kinds(typedRuleSet, list);
			}
		}
		#endregion read ParentKind

		#region read OnlyWayVertices
		/// <summary>
		/// Unlike the reference properties above, this one walks each element's tree node and wraps
		/// every OnlyWayVertex child, flattening all elements into one list. Example: elements with
		/// 2 and 0 such children give 2 vertices.
		/// </summary>
		public OnlyWayVertices OnlyWayVertices
		{
			get
			{
				UniqueLinkedList<OnlyWayVertex> list = new UniqueLinkedList<OnlyWayVertex>();
				TreeNode typedElementNode;
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					// The structure entry picks which kind of child node to enumerate; an element
					// with no matching children adds nothing.
					foreach (TreeNode childTreeNode in modeOptionalOnlyKind.Node.Children(typedRuleSet.Structure.OnlyWayVertex)) {
							typedElementNode = (TreeNode)childTreeNode;
							list.Add(OnlyWayVertex.New(typedRuleSet, typedElementNode));
					}
				}
				return new OnlyWayVertices(typedRuleSet, list);
			}
		}
		#endregion read OnlyWayVertices

            #region read OnlyGuiVertices
        /// <summary>
        /// Same walk as OnlyWayVertices, but for OnlyGuiVertex children, wrapped with
        /// OnlyGuiVertex.New.
        /// </summary>
        public OnlyGuiVertices OnlyGuiVertices
        {
            get
            {
                UniqueLinkedList<OnlyGuiVertex> list = new UniqueLinkedList<OnlyGuiVertex>();
                TreeNode typedElementNode;
                foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this)
                {
                    foreach (TreeNode childTreeNode in modeOptionalOnlyKind.Node.Children(typedRuleSet.Structure.OnlyGuiVertex))
                    {
                        typedElementNode = (TreeNode)childTreeNode;
                        list.Add(OnlyGuiVertex.New(typedRuleSet, typedElementNode));
                    }
                }
                return new OnlyGuiVertices(typedRuleSet, list);
            }
        }
        #endregion read OnlyGuiVertices

			#region read OnlyVertices
		/// <summary>
		/// Builds vertices through _InterfaceManager.VertexNew rather than a type-specific New,
		/// then casts each result to OnlyVertex.
		/// </summary>
		public OnlyVertices OnlyVertices
		{
			get
			{
				UniqueLinkedList<OnlyVertex> list = new UniqueLinkedList<OnlyVertex>();
				TreeNode typedElementNode;
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					foreach (TreeNode childTreeNode in modeOptionalOnlyKind.Node.Children(typedRuleSet.Structure.OnlyVertex)) {
							typedElementNode = (TreeNode)childTreeNode;
							// The cast throws InvalidCastException if VertexNew returns an object
							// that is not an OnlyVertex for this node.
							list.Add((OnlyVertex)_InterfaceManager.VertexNew(typedRuleSet, typedElementNode));
					}
				}
				return new OnlyVertices(typedRuleSet, list);
			}
		}
		#endregion read OnlyVertices

			#region read MonoParentWayVertex
		/// <summary>
		/// MonoParentWayVertex children, each built by VertexNew and cast to the concrete type.
		/// </summary>
		public MonoParentWayVertices MonoParentWayVertices
		{
			get
			{
				UniqueLinkedList<MonoParentWayVertex> list = new UniqueLinkedList<MonoParentWayVertex>();
				TreeNode typedElementNode;
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					foreach (TreeNode childTreeNode in modeOptionalOnlyKind.Node.Children(typedRuleSet.Structure.MonoParentWayVertex)) {
							typedElementNode = (TreeNode)childTreeNode;
							list.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(typedRuleSet, typedElementNode));
					}
				}
				return new MonoParentWayVertices(typedRuleSet, list);
			}
		}
		#endregion read MonoParentWayVertex

			#region read MonoParentGuiVertex
		/// <summary>
		/// MonoParentGuiVertex children, built and cast the same way.
		/// </summary>
		public MonoParentGuiVertices MonoParentGuiVertices
		{
			get
			{
				UniqueLinkedList<MonoParentGuiVertex> list = new UniqueLinkedList<MonoParentGuiVertex>();
				TreeNode typedElementNode;
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					foreach (TreeNode childTreeNode in modeOptionalOnlyKind.Node.Children(typedRuleSet.Structure.MonoParentGuiVertex)) {
							typedElementNode = (TreeNode)childTreeNode;
							list.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(typedRuleSet, typedElementNode));
					}
				}
				return new MonoParentGuiVertices(typedRuleSet, list);
			}
		}
		#endregion read MonoParentGuiVertex

			#region read MonoParentVertex
		/// <summary>
		/// MonoParentVertex children, again through VertexNew with a cast.
		/// </summary>
		public MonoParentVertices MonoParentVertices
		{
			get
			{
				UniqueLinkedList<MonoParentVertex> list = new UniqueLinkedList<MonoParentVertex>();
				TreeNode typedElementNode;
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					foreach (TreeNode childTreeNode in modeOptionalOnlyKind.Node.Children(typedRuleSet.Structure.MonoParentVertex)) {
							typedElementNode = (TreeNode)childTreeNode;
							list.Add((MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, typedElementNode));
					}
				}
				return new MonoParentVertices(typedRuleSet, list);
			}
		}
		#endregion read MonoParentVertex

			#region read DsetaClass
		/// <summary>
		/// Reads at most one DsetaClass child per element through Child rather than Children, so
		/// the result has at most as many entries as there are elements.
		/// </summary>
		public DsetaClasses DsetaClasses
		{
			get
			{
				UniqueLinkedList<DsetaClass> list = new UniqueLinkedList<DsetaClass>();
				HeapNode typedElementNode;
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
							// Child returns a single HeapNode or null; the null check skips
							// elements that have no such child, so three elements with one
							// DsetaClass among them give a collection of one.
							typedElementNode = modeOptionalOnlyKind.Node.Child(typedRuleSet.Structure.DsetaClass);
							if (typedElementNode != null) {
								list.Add(DsetaClass.New(typedRuleSet, typedElementNode));
							}
				}
				return new DsetaClasses(typedRuleSet, list);
			}
		}
		#endregion read DsetaClass

			#region read ConditionalNodeIcon
		/// <summary>
		/// Every ConditionalNodeIcon child of every element, each wrapped with
		/// ConditionalNodeIcon.New.
		/// </summary>
		public ConditionalNodeIcons ConditionalNodeIcons
		{
			get
			{
				UniqueLinkedList<ConditionalNodeIcon> list = new UniqueLinkedList<ConditionalNodeIcon>();
				TreeNode typedElementNode;
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
						foreach (TreeNode childTreeNode in modeOptionalOnlyKind.Node.Children(typedRuleSet.Structure.ConditionalNodeIcon)) {
							typedElementNode = (TreeNode)childTreeNode;
							list.Add(ConditionalNodeIcon.New(typedRuleSet, typedElementNode));
						}
				}
				return new ConditionalNodeIcons(typedRuleSet, list);
			}
		}
		#endregion read ConditionalNodeIcon
		
			#region read ConditionalNodeLabelStyle
		/// <summary>
		/// Every ConditionalNodeLabelStyle child of every element, merged into one collection.
		/// </summary>
		public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
		{
			get
			{
				UniqueLinkedList<ConditionalNodeLabelStyle> list = new UniqueLinkedList<ConditionalNodeLabelStyle>();
				TreeNode typedElementNode;
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
						foreach (TreeNode childTreeNode in modeOptionalOnlyKind.Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle)) {
							typedElementNode = (TreeNode)childTreeNode;
							list.Add(ConditionalNodeLabelStyle.New(typedRuleSet, typedElementNode));
						}
				}
				return new ConditionalNodeLabelStyles(typedRuleSet, list);
			}
		}
		#endregion read ConditionalNodeLabelStyle
		
			#region read Vertex
		/// <summary>
		/// Children matched by the general Vertex structure entry; the VertexNew result is added
		/// without a cast, because the list holds the base Vertex type.
		/// </summary>
		public Vertices Vertices
		{
			get
			{
				UniqueLinkedList<Vertex> list = new UniqueLinkedList<Vertex>();
				TreeNode typedElementNode;
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					foreach (TreeNode childTreeNode in modeOptionalOnlyKind.Node.Children(typedRuleSet.Structure.Vertex)) {
							typedElementNode = (TreeNode)childTreeNode;
							list.Add(_InterfaceManager.VertexNew(typedRuleSet, typedElementNode));
					}
				}
				return new Vertices(typedRuleSet, list);
			}
		}
		#endregion read Vertex

			#region read WayVertex
		/// <summary>
		/// WayVertex children, built by VertexNew and cast to WayVertex.
		/// </summary>
		public WayVertices WayVertices
		{
			get
			{
				UniqueLinkedList<WayVertex> list = new UniqueLinkedList<WayVertex>();
				TreeNode typedElementNode;
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					foreach (TreeNode childTreeNode in modeOptionalOnlyKind.Node.Children(typedRuleSet.Structure.WayVertex)) {
							typedElementNode = (TreeNode)childTreeNode;
							list.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet, typedElementNode));
					}
				}
				return new WayVertices(typedRuleSet, list);
			}
		}
		#endregion read WayVertex

			#region read GuiVertex
		/// <summary>
		/// GuiVertex children, built by VertexNew and cast to GuiVertex.
		/// </summary>
		public GuiVertices GuiVertices
		{
			get
			{
				UniqueLinkedList<GuiVertex> list = new UniqueLinkedList<GuiVertex>();
				TreeNode typedElementNode;
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					foreach (TreeNode childTreeNode in modeOptionalOnlyKind.Node.Children(typedRuleSet.Structure.GuiVertex)) {
							typedElementNode = (TreeNode)childTreeNode;
							list.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, typedElementNode));
					}
				}
				return new GuiVertices(typedRuleSet, list);
			}
		}
		#endregion read GuiVertex

			#region read InsertingIncomingEvent
		/// <summary>
		/// Like DsetaClasses, takes at most one child per element; here the child comes back as an
		/// OnlyNode.
		/// </summary>
		public InsertingIncomingEvents InsertingIncomingEvents
		{
			get
			{
				UniqueLinkedList<InsertingIncomingEvent> list = new UniqueLinkedList<InsertingIncomingEvent>();
				OnlyNode typedElementNode;
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
							// A null result means the element has no InsertingIncomingEvent, and
							// that element then adds nothing.
							typedElementNode = modeOptionalOnlyKind.Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
							if (typedElementNode != null) {
								list.Add(InsertingIncomingEvent.New(typedRuleSet, typedElementNode));
							}
				}
				return new InsertingIncomingEvents(typedRuleSet, list);
			}
		}
		#endregion read InsertingIncomingEvent

			#region read DeletingIncomingEvent
		/// <summary>
		/// At most one DeletingIncomingEvent per element, and elements without one are skipped.
		/// </summary>
		public DeletingIncomingEvents DeletingIncomingEvents
		{
			get
			{
				UniqueLinkedList<DeletingIncomingEvent> list = new UniqueLinkedList<DeletingIncomingEvent>();
				OnlyNode typedElementNode;
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
							typedElementNode = modeOptionalOnlyKind.Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
							if (typedElementNode != null) {
								list.Add(DeletingIncomingEvent.New(typedRuleSet, typedElementNode));
							}
				}
				return new DeletingIncomingEvents(typedRuleSet, list);
			}
		}
		#endregion read DeletingIncomingEvent

			#region read UpdatingIncomingEvent
		/// <summary>
		/// At most one UpdatingIncomingEvent per element, with the same null skip.
		/// </summary>
		public UpdatingIncomingEvents UpdatingIncomingEvents
		{
			get
			{
				UniqueLinkedList<UpdatingIncomingEvent> list = new UniqueLinkedList<UpdatingIncomingEvent>();
				OnlyNode typedElementNode;
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
							typedElementNode = modeOptionalOnlyKind.Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
							if (typedElementNode != null) {
								list.Add(UpdatingIncomingEvent.New(typedRuleSet, typedElementNode));
							}
				}
				return new UpdatingIncomingEvents(typedRuleSet, list);
			}
		}
		#endregion read UpdatingIncomingEvent

			#region read Printing
		/// <summary>
		/// Every Printing child of every element, flattened in element order, then child order.
		/// </summary>
		public Printings Printings
		{
			get
			{
				UniqueLinkedList<Printing> list = new UniqueLinkedList<Printing>();
				TreeNode typedElementNode;
				foreach (ModeOptionalOnlyKind modeOptionalOnlyKind in this) {
					foreach (TreeNode childTreeNode in modeOptionalOnlyKind.Node.Children(typedRuleSet.Structure.Printing)) {
							typedElementNode = (TreeNode)childTreeNode;
							list.Add(Printing.New(typedRuleSet, typedElementNode));
					}
				}
				return new Printings(typedRuleSet, list);
			}
		}
		#endregion read Printing

		#endregion elementList
    }
}
