using System.Collections.Generic;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;


namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Un objet ModeTreeKinds gère la collection des objets du type ModeTreeKind
	/// visibles dans le RuleSet typé courant.
	/// 
	/// L'objet ModeTreeKind sert à stocker les titres nécessaires aux modules d'édition graphique
	/// des décorations.
	/// Le nom ModeTreeKind provient de l'utilisation qui en est faite dans dseta designer.
	/// </summary>
	/// 
	
	public class ModeTreeKinds : __TypedRuleSetObjectList <ModeTreeKind> 
	{
		#region Construction
		
		///<summary>
		///Constructeur à partir d'une liste du gestionnaire d'objets
		///</summary>
		
		internal ModeTreeKinds (TypedRuleSet typedRuleSet, UniqueLinkedList<ModeTreeKind> enumerator) : base (typedRuleSet, enumerator) {}
		
		///<summary>
		///Constructeur à partir d'une collection générique
		///</summary>
		
		internal ModeTreeKinds (TypedRuleSet typedRuleSet, List<ModeTreeKind> enumerator) : base (typedRuleSet, enumerator) {}
		
		#endregion
		#region Référence
		
		///<summary>
		///Obtenir la liste des objets référencés par la liste
		///<summary>
		
		public Configs Configs
		{
			get
			{
				// Unlike the value getters, which use a plain List, this gathers into a
				// UniqueLinkedList, and the summaries' "sans doublon" rests on that collection
				// type. Each item's Config is added as read, with no null test.
				UniqueLinkedList<Config> enumerator = new UniqueLinkedList<Config> ();
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					enumerator.Add (self_ModeTreeKind.Config);
				}
				
				return new Configs (typedRuleSet, enumerator);
			}
		}
		
		#endregion
		#region Code
		
		///<summary>
		///Obtenir la liste des Codes à partir de la liste
		///<summary>
		
		public List <string> Codes
		{
			get
			{
				// A fresh List is built on every call. It holds one entry per item in enumeration
				// order, keeping duplicates and nulls, so entry i belongs to item i. An empty
				// collection yields an empty list, and adding to or removing from the result
				// leaves the collection unchanged.
				List <string> enumerator = new List <string> ();
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					enumerator.Add (self_ModeTreeKind.Code);
				}
				
				return enumerator;
			}
		}

		///<summary>
		///Tri par Code
		///<summary>
		
		public new ModeTreeKinds SortByCode ()
		{
			// The two-argument string.Compare uses the current culture, so the order can change
			// with the thread's culture. For example, "a" sorts before "B" here, while an ordinal
			// comparison would put "B" (66) ahead of "a" (97). A null Code sorts before any
			// non-null one, and two nulls compare equal.
			int comparer (ModeTreeKind modeTreeKind1, ModeTreeKind modeTreeKind2)
			{
				return string.Compare (modeTreeKind1.Code, modeTreeKind2.Code);
			}

			// Sort's result is cast back to ModeTreeKinds, so this works only if the object
			// returned really is a ModeTreeKinds; otherwise it throws InvalidCastException.
			// Because the method is declared new, a caller holding the base list type reaches the
			// base member instead of this one.
			return (ModeTreeKinds) Sort (comparer);
		}
		#endregion
		#region Implemented
		
		///<summary>
		///Obtenir la liste des Implementeds à partir de la liste
		///<summary>
		
		public List <bool> Implementeds
		{
			get
			{
				// One bool per item in enumeration order, duplicates kept, so counting true
				// entries gives the number of implemented items.
				List <bool> enumerator = new List <bool> ();
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					enumerator.Add (self_ModeTreeKind.Implemented);
				}
				
				return enumerator;
			}
		}
		
		///<summary>
		///Affecter la valeur à tous les objets de la liste
		///<summary>
		
		public new void SetImplementedAcrossList (bool value)
		{
			// The buffer is opened before the first assignment and Send comes only after the loop,
			// so the Implemented changes for all items go out as one buffered change rather than
			// one per item. If a setter throws partway, Send is never reached, but the using block
			// still disposes the buffer. On an empty collection the loop does nothing and Send
			// still runs.
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer (typedRuleSet))
			{
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					self_ModeTreeKind.Implemented = value;
				}
				
				typedRuleSetBuffer.Send ();
			}
		}
		#endregion
		#region AreTypedConstantsGenerated
		
		///<summary>
		///Obtenir la liste des AreTypedConstantsGenerateds à partir de la liste
		///<summary>
		
		public List <bool> AreTypedConstantsGenerateds
		{
			get
			{
				List <bool> enumerator = new List <bool> ();
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					enumerator.Add (self_ModeTreeKind.AreTypedConstantsGenerated);
				}
				
				return enumerator;
			}
		}
		
		///<summary>
		///Affecter la valeur à tous les objets de la liste
		///<summary>
		
		public new void SetAreTypedConstantsGeneratedAcrossList (bool value)
		{
			// Same buffering rule as SetImplementedAcrossList: every item is assigned before the
			// single Send, and an exception inside the loop skips Send.
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer (typedRuleSet))
			{
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					self_ModeTreeKind.AreTypedConstantsGenerated = value;
				}
				
				typedRuleSetBuffer.Send ();
			}
		}
		#endregion
		#region Name
		
		///<summary>
		///Obtenir la liste des Names à partir de la liste
		///<summary>
		
		public List <string> Names
		{
			get
			{
				List <string> enumerator = new List <string> ();
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					enumerator.Add (self_ModeTreeKind.Name);
				}
				
				return enumerator;
			}
		}
		
		///<summary>
		///Affecter la valeur à tous les objets de la liste
		///<summary>
		
		public new void SetNameAcrossList (string value)
		{
			// All Names are set inside one buffer and sent together. A null value is passed to
			// each setter as is, and duplicate names across items are not prevented here.
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer (typedRuleSet))
			{
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					self_ModeTreeKind.Name = value;
				}
				
				typedRuleSetBuffer.Send ();
			}
		}

		///<summary>
		///Tri par Name
		///<summary>
		
		public new ModeTreeKinds SortByName ()
		{
			// Same culture-sensitive comparison as SortByCode, applied to Name; null names come
			// first.
			int comparer (ModeTreeKind modeTreeKind1, ModeTreeKind modeTreeKind2)
			{
				return string.Compare (modeTreeKind1.Name, modeTreeKind2.Name);
			}

			return (ModeTreeKinds) Sort (comparer);
		}
		#endregion
		#region NodeNameFormula
		
		///<summary>
		///Obtenir la liste des NodeNameFormulas à partir de la liste
		///<summary>
		
		public List <string> NodeNameFormulas
		{
			get
			{
				List <string> enumerator = new List <string> ();
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					enumerator.Add (self_ModeTreeKind.NodeNameFormula);
				}
				
				return enumerator;
			}
		}
		
		///<summary>
		///Affecter la valeur à tous les objets de la liste
		///<summary>
		
		public new void SetNodeNameFormulaAcrossList (string value)
		{
			// One buffer and one Send cover the whole loop, so the formula change arrives as a
			// single change for every item.
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer (typedRuleSet))
			{
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					self_ModeTreeKind.NodeNameFormula = value;
				}
				
				typedRuleSetBuffer.Send ();
			}
		}

		///<summary>
		///Tri par NodeNameFormula
		///<summary>
		
		public new ModeTreeKinds SortByNodeNameFormula ()
		{
			// Formulas are compared as plain culture-sensitive text, not parsed, so the ordering
			// says nothing about what a formula evaluates to.
			int comparer (ModeTreeKind modeTreeKind1, ModeTreeKind modeTreeKind2)
			{
				return string.Compare (modeTreeKind1.NodeNameFormula, modeTreeKind2.NodeNameFormula);
			}

			return (ModeTreeKinds) Sort (comparer);
		}
		#endregion
		#region Header
		
		///<summary>
		///Obtenir la liste des Headers à partir de la liste
		///<summary>
		
		public List <string> Headers
		{
			get
			{
				List <string> enumerator = new List <string> ();
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					enumerator.Add (self_ModeTreeKind.Header);
				}
				
				return enumerator;
			}
		}
		
		///<summary>
		///Affecter la valeur à tous les objets de la liste
		///<summary>
		
		public new void SetHeaderAcrossList (string value)
		{
			// One buffer and one Send cover the whole loop, so every item's Header changes in the
			// same buffered step.
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer (typedRuleSet))
			{
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					self_ModeTreeKind.Header = value;
				}
				
				typedRuleSetBuffer.Send ();
			}
		}

		///<summary>
		///Tri par Header
		///<summary>
		
		public new ModeTreeKinds SortByHeader ()
		{
			// Same culture-sensitive comparison as SortByCode, applied to Header; null headers
			// come first.
			int comparer (ModeTreeKind modeTreeKind1, ModeTreeKind modeTreeKind2)
			{
				return string.Compare (modeTreeKind1.Header, modeTreeKind2.Header);
			}

			return (ModeTreeKinds) Sort (comparer);
		}
		#endregion
		#region Description
		
		///<summary>
		///Obtenir la liste des Descriptions à partir de la liste
		///<summary>
		
		public List <string> Descriptions
		{
			get
			{
				List <string> enumerator = new List <string> ();
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					enumerator.Add (self_ModeTreeKind.Description);
				}
				
				return enumerator;
			}
		}
		
		///<summary>
		///Affecter la valeur à tous les objets de la liste
		///<summary>
		
		public new void SetDescriptionAcrossList (string value)
		{
			// One buffer and one Send cover the whole loop, so every item's Description changes in
			// the same buffered step.
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer (typedRuleSet))
			{
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					self_ModeTreeKind.Description = value;
				}
				
				typedRuleSetBuffer.Send ();
			}
		}

		///<summary>
		///Tri par Description
		///<summary>
		
		public new ModeTreeKinds SortByDescription ()
		{
			// Same culture-sensitive comparison as SortByCode, applied to Description; null
			// descriptions come first.
			int comparer (ModeTreeKind modeTreeKind1, ModeTreeKind modeTreeKind2)
			{
				return string.Compare (modeTreeKind1.Description, modeTreeKind2.Description);
			}

			return (ModeTreeKinds) Sort (comparer);
		}
		#endregion
		#region NodeLabelFormula
		
		///<summary>
		///Obtenir la liste des NodeLabelFormulas à partir de la liste
		///<summary>
		
		public List <string> NodeLabelFormulas
		{
			get
			{
				List <string> enumerator = new List <string> ();
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					enumerator.Add (self_ModeTreeKind.NodeLabelFormula);
				}
				
				return enumerator;
			}
		}
		
		///<summary>
		///Affecter la valeur à tous les objets de la liste
		///<summary>
		
		public new void SetNodeLabelFormulaAcrossList (string value)
		{
			// One buffer and one Send cover the whole loop. Send is skipped if any item's setter
			// throws.
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer (typedRuleSet))
			{
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					self_ModeTreeKind.NodeLabelFormula = value;
				}
				
				typedRuleSetBuffer.Send ();
			}
		}

		///<summary>
		///Tri par NodeLabelFormula
		///<summary>
		
		public new ModeTreeKinds SortByNodeLabelFormula ()
		{
			// Label formulas are compared as culture-sensitive text; null formulas come first.
			int comparer (ModeTreeKind modeTreeKind1, ModeTreeKind modeTreeKind2)
			{
				return string.Compare (modeTreeKind1.NodeLabelFormula, modeTreeKind2.NodeLabelFormula);
			}

			return (ModeTreeKinds) Sort (comparer);
		}
		#endregion
		#region NodeTooltip
		
		///<summary>
		///Obtenir la liste des NodeTooltips à partir de la liste
		///<summary>
		
		public List <string> NodeTooltips
		{
			get
			{
				List <string> enumerator = new List <string> ();
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					enumerator.Add (self_ModeTreeKind.NodeTooltip);
				}
				
				return enumerator;
			}
		}
		
		///<summary>
		///Affecter la valeur à tous les objets de la liste
		///<summary>
		
		public new void SetNodeTooltipAcrossList (string value)
		{
			// One buffer and one Send cover the whole loop. Send is skipped if any item's setter
			// throws.
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer (typedRuleSet))
			{
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					self_ModeTreeKind.NodeTooltip = value;
				}
				
				typedRuleSetBuffer.Send ();
			}
		}

		///<summary>
		///Tri par NodeTooltip
		///<summary>
		
		public new ModeTreeKinds SortByNodeTooltip ()
		{
			// Tooltips are compared as culture-sensitive text; null tooltips come first.
			int comparer (ModeTreeKind modeTreeKind1, ModeTreeKind modeTreeKind2)
			{
				return string.Compare (modeTreeKind1.NodeTooltip, modeTreeKind2.NodeTooltip);
			}

			return (ModeTreeKinds) Sort (comparer);
		}
		#endregion
		#region GroupingNodeCode
		
		///<summary>
		///Obtenir la liste des GroupingNodeCodes à partir de la liste
		///<summary>
		
		public List <string> GroupingNodeCodes
		{
			get
			{
				List <string> enumerator = new List <string> ();
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					enumerator.Add (self_ModeTreeKind.GroupingNodeCode);
				}
				
				return enumerator;
			}
		}
		
		///<summary>
		///Affecter la valeur à tous les objets de la liste
		///<summary>
		
		public new void SetGroupingNodeCodeAcrossList (string value)
		{
			// One buffer and one Send cover the whole loop. Every item gets the same
			// GroupingNodeCode, so codes are equal across the collection afterwards.
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer (typedRuleSet))
			{
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					self_ModeTreeKind.GroupingNodeCode = value;
				}
				
				typedRuleSetBuffer.Send ();
			}
		}

		///<summary>
		///Tri par GroupingNodeCode
		///<summary>
		
		public new ModeTreeKinds SortByGroupingNodeCode ()
		{
			// Grouping codes are compared as culture-sensitive text; items with no code (null)
			// come first.
			int comparer (ModeTreeKind modeTreeKind1, ModeTreeKind modeTreeKind2)
			{
				return string.Compare (modeTreeKind1.GroupingNodeCode, modeTreeKind2.GroupingNodeCode);
			}

			return (ModeTreeKinds) Sort (comparer);
		}
		#endregion
		#region GroupingNodeLabel
		
		///<summary>
		///Obtenir la liste des GroupingNodeLabels à partir de la liste
		///<summary>
		
		public List <string> GroupingNodeLabels
		{
			get
			{
				List <string> enumerator = new List <string> ();
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					enumerator.Add (self_ModeTreeKind.GroupingNodeLabel);
				}
				
				return enumerator;
			}
		}
		
		///<summary>
		///Affecter la valeur à tous les objets de la liste
		///<summary>
		
		public new void SetGroupingNodeLabelAcrossList (string value)
		{
			// One buffer and one Send cover the whole loop. Send is skipped if any item's setter
			// throws.
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer (typedRuleSet))
			{
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					self_ModeTreeKind.GroupingNodeLabel = value;
				}
				
				typedRuleSetBuffer.Send ();
			}
		}

		///<summary>
		///Tri par GroupingNodeLabel
		///<summary>
		
		public new ModeTreeKinds SortByGroupingNodeLabel ()
		{
			// Grouping labels are compared as culture-sensitive text; null labels come first.
			int comparer (ModeTreeKind modeTreeKind1, ModeTreeKind modeTreeKind2)
			{
				return string.Compare (modeTreeKind1.GroupingNodeLabel, modeTreeKind2.GroupingNodeLabel);
			}

			return (ModeTreeKinds) Sort (comparer);
		}
		#endregion
		#region IsReferenceData
		
		///<summary>
		///Obtenir la liste des IsReferenceDatas à partir de la liste
		///<summary>
		
		public List <bool> IsReferenceDatas
		{
			get
			{
				List <bool> enumerator = new List <bool> ();
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					enumerator.Add (self_ModeTreeKind.IsReferenceData);
				}
				
				return enumerator;
			}
		}
		
		///<summary>
		///Affecter la valeur à tous les objets de la liste
		///<summary>
		
		public new void SetIsReferenceDataAcrossList (bool value)
		{
			// One buffer and one Send cover the whole loop. Send is skipped if any item's setter
			// throws.
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer (typedRuleSet))
			{
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					self_ModeTreeKind.IsReferenceData = value;
				}
				
				typedRuleSetBuffer.Send ();
			}
		}
		#endregion
		#region BaseMonoParentKind

		///<summary>
		///Obtenir la liste BaseMonoParentKinds sans doublon
		///<summary>
		
		public BaseMonoParentKinds BaseMonoParentKinds
		{
			get
			{
				UniqueLinkedList<BaseMonoParentKind> enumerator = new UniqueLinkedList<BaseMonoParentKind> ();

				BaseMonoParentKind self_BaseMonoParentKind;
				
				// Single link: each item contributes its BaseMonoParentKind as read, with no null
				// test, unlike the Child-based getters further down. The result therefore never
				// holds more entries than the collection.
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					// Lien simple : exploitation générée par le module Dseta Designer
					self_BaseMonoParentKind = self_ModeTreeKind.BaseMonoParentKind;
					// Ajout à la collection
					enumerator.Add (self_BaseMonoParentKind);
				}

				return new BaseMonoParentKinds (typedRuleSet, enumerator);
			}
		}
		#endregion
		#region NodeIcon

		///<summary>
		///Obtenir la liste Icons sans doublon
		///<summary>
		
		public Icons NodeIcons
		{
			get
			{
				UniqueLinkedList<Icon> enumerator = new UniqueLinkedList<Icon> ();

				Icon self_Icon;
				
				// Single link: the node icon is added as read, with no null test.
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					// Lien simple : exploitation générée par le module Dseta Designer
					self_Icon = self_ModeTreeKind.NodeIcon;
					// Ajout à la collection
					enumerator.Add (self_Icon);
				}

				return new Icons (typedRuleSet, enumerator);
			}
		}
		#endregion
		#region NodeLabelTextStyle

		///<summary>
		///Obtenir la liste TextStyles sans doublon
		///<summary>
		
		public TextStyles NodeLabelTextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> enumerator = new UniqueLinkedList<TextStyle> ();

				TextStyle self_TextStyle;
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					// Lien simple : exploitation générée par le module Dseta Designer
					self_TextStyle = self_ModeTreeKind.NodeLabelTextStyle;
					// Ajout à la collection
					enumerator.Add (self_TextStyle);
				}

				return new TextStyles (typedRuleSet, enumerator);
			}
		}
		#endregion
		#region GroupingNodeIcon

		///<summary>
		///Obtenir la liste Icons sans doublon
		///<summary>
		
		public Icons GroupingNodeIcons
		{
			get
			{
				UniqueLinkedList<Icon> enumerator = new UniqueLinkedList<Icon> ();

				Icon self_Icon;
				
				// GroupingNodeIcon is a separate link from NodeIcon, so the same Icon can appear
				// in both results.
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					// Lien simple : exploitation générée par le module Dseta Designer
					self_Icon = self_ModeTreeKind.GroupingNodeIcon;
					// Ajout à la collection
					enumerator.Add (self_Icon);
				}

				return new Icons (typedRuleSet, enumerator);
			}
		}
		#endregion
		#region GroupingNodeLabelTextStyle

		///<summary>
		///Obtenir la liste TextStyles sans doublon
		///<summary>
		
		public TextStyles GroupingNodeLabelTextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> enumerator = new UniqueLinkedList<TextStyle> ();

				TextStyle self_TextStyle;
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					// Lien simple : exploitation générée par le module Dseta Designer
					self_TextStyle = self_ModeTreeKind.GroupingNodeLabelTextStyle;
					// Ajout à la collection
					enumerator.Add (self_TextStyle);
				}

				return new TextStyles (typedRuleSet, enumerator);
			}
		}
		#endregion
		#region StorageMode

		///<summary>
		///Obtenir la liste StorageModes sans doublon
		///<summary>
		
		public StorageModes StorageModes
		{
			get
			{
				UniqueLinkedList<StorageMode> enumerator = new UniqueLinkedList<StorageMode> ();

				StorageMode self_StorageMode;
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					// Lien simple : exploitation générée par le module Dseta Designer
					self_StorageMode = self_ModeTreeKind.StorageMode;
					// Ajout à la collection
					enumerator.Add (self_StorageMode);
				}

				return new StorageModes (typedRuleSet, enumerator);
			}
		}
		#endregion
		#region ParentKind

		///<summary>
		///Obtenir la liste Kinds sans doublon
		///<summary>
		
		public Kinds ParentKinds
		{
			get
			{
				UniqueLinkedList<Kind> enumerator = new UniqueLinkedList<Kind> ();

				Kind self_Kind;
				
				// Single link to ParentKind, added as read; several items sharing one parent are
				// gathered into the same UniqueLinkedList.
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					// Lien simple : exploitation générée par le module Dseta Designer
					self_Kind = self_ModeTreeKind.ParentKind;
					// Ajout à la collection
					enumerator.Add (self_Kind);
				}

				return new Kinds (typedRuleSet, enumerator);
			}
		}
		#endregion
		#region KeyUpdatingIncomingEvent

		///<summary>
		///Obtenir la liste KeyUpdatingIncomingEvents sans doublon
		///<summary>
		
		public KeyUpdatingIncomingEvents KeyUpdatingIncomingEvents
		{
			get
			{
				UniqueLinkedList<KeyUpdatingIncomingEvent> enumerator = new UniqueLinkedList<KeyUpdatingIncomingEvent> ();

				OnlyNode child_node;
				
				// Child returns at most one child node of this structure kind. Items without one
				// give null and are skipped, so the result can be shorter than the collection. A
				// new wrapper is built with New on every call, so whether two items reaching the
				// same node give one entry depends on how UniqueLinkedList compares the wrappers.
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					// Lien dit spontané : exploitation générée par le module Dseta Designer
					child_node = self_ModeTreeKind.Node.Child (typedRuleSet.Structure.KeyUpdatingIncomingEvent);
					// Ajout à la collection
					if (child_node != null)
					{
						enumerator.Add (KeyUpdatingIncomingEvent.New (typedRuleSet, child_node));
					}
				}

				return new KeyUpdatingIncomingEvents (typedRuleSet, enumerator);
			}
		}
		#endregion
		#region TreeWayVertex

		///<summary>
		///Obtenir la liste TreeWayVertices sans doublon
		///<summary>
		
		public TreeWayVertices TreeWayVertices
		{
			get
			{
				UniqueLinkedList<TreeWayVertex> enumerator = new UniqueLinkedList<TreeWayVertex> ();

				TreeNode child_node;
				
				// Multiple link: every child of this structure kind is wrapped, so one item can
				// contribute zero, one or many entries.
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					// Lien multiple : exploitation générée par le module Dseta Designer
					foreach (Node node in self_ModeTreeKind.Node.Children (typedRuleSet.Structure.TreeWayVertex))
					{
						// Each child is cast to TreeNode. A child of another Node type throws
						// InvalidCastException and ends the whole getter, not just that item.
						child_node = (TreeNode) node;
						// Ajout à la collection
						enumerator.Add (TreeWayVertex.New (typedRuleSet, child_node));
					}
				}

				return new TreeWayVertices (typedRuleSet, enumerator);
			}
		}
		#endregion
		#region TreeGuiVertex

		///<summary>
		///Obtenir la liste TreeGuiVertices sans doublon
		///<summary>
		
		public TreeGuiVertices TreeGuiVertices
		{
			get
			{
				UniqueLinkedList<TreeGuiVertex> enumerator = new UniqueLinkedList<TreeGuiVertex> ();

				TreeNode child_node;
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					// Lien multiple : exploitation générée par le module Dseta Designer
					foreach (Node node in self_ModeTreeKind.Node.Children (typedRuleSet.Structure.TreeGuiVertex))
					{
						// Wrapped directly with TreeGuiVertex.New rather than VertexNew, so no
						// vertex-type cast follows; only the TreeNode cast can throw.
						child_node = (TreeNode) node;
						// Ajout à la collection
						enumerator.Add (TreeGuiVertex.New (typedRuleSet, child_node));
					}
				}

				return new TreeGuiVertices (typedRuleSet, enumerator);
			}
		}
		#endregion
		#region TreeVertex

		///<summary>
		///Obtenir la liste TreeVertices sans doublon
		///<summary>
		
		public TreeVertices TreeVertices
		{
			get
			{
				UniqueLinkedList<TreeVertex> enumerator = new UniqueLinkedList<TreeVertex> ();

				TreeNode child_node;
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					// Lien multiple : exploitation générée par le module Dseta Designer
					foreach (Node node in self_ModeTreeKind.Node.Children (typedRuleSet.Structure.TreeVertex))
					{
						// VertexNew's result is cast to TreeVertex, so a vertex of any other type
						// throws InvalidCastException. The TreeNode cast before it has the same
						// effect for a child of another Node type.
						child_node = (TreeNode) node;
						// Ajout à la collection
						enumerator.Add ((TreeVertex) _InterfaceManager.VertexNew (typedRuleSet, child_node));
					}
				}

				return new TreeVertices (typedRuleSet, enumerator);
			}
		}
		#endregion
		#region MonoParentWayVertex

		///<summary>
		///Obtenir la liste MonoParentWayVertices sans doublon
		///<summary>
		
		public MonoParentWayVertices MonoParentWayVertices
		{
			get
			{
				UniqueLinkedList<MonoParentWayVertex> enumerator = new UniqueLinkedList<MonoParentWayVertex> ();

				TreeNode child_node;
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					// Lien multiple : exploitation générée par le module Dseta Designer
					foreach (Node node in self_ModeTreeKind.Node.Children (typedRuleSet.Structure.MonoParentWayVertex))
					{
						// VertexNew's result is cast to MonoParentWayVertex; any other vertex type
						// throws InvalidCastException.
						child_node = (TreeNode) node;
						// Ajout à la collection
						enumerator.Add ((MonoParentWayVertex) _InterfaceManager.VertexNew (typedRuleSet, child_node));
					}
				}

				return new MonoParentWayVertices (typedRuleSet, enumerator);
			}
		}
		#endregion
		#region MonoParentGuiVertex

		///<summary>
		///Obtenir la liste MonoParentGuiVertices sans doublon
		///<summary>
		
		public MonoParentGuiVertices MonoParentGuiVertices
		{
			get
			{
				UniqueLinkedList<MonoParentGuiVertex> enumerator = new UniqueLinkedList<MonoParentGuiVertex> ();

				TreeNode child_node;
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					// Lien multiple : exploitation générée par le module Dseta Designer
					foreach (Node node in self_ModeTreeKind.Node.Children (typedRuleSet.Structure.MonoParentGuiVertex))
					{
						// VertexNew's result is cast to MonoParentGuiVertex; any other vertex type
						// throws InvalidCastException.
						child_node = (TreeNode) node;
						// Ajout à la collection
						enumerator.Add ((MonoParentGuiVertex) _InterfaceManager.VertexNew (typedRuleSet, child_node));
					}
				}

				return new MonoParentGuiVertices (typedRuleSet, enumerator);
			}
		}
		#endregion
		#region MonoParentVertex

		///<summary>
		///Obtenir la liste MonoParentVertices sans doublon
		///<summary>
		
		public MonoParentVertices MonoParentVertices
		{
			get
			{
				UniqueLinkedList<MonoParentVertex> enumerator = new UniqueLinkedList<MonoParentVertex> ();

				TreeNode child_node;
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					// Lien multiple : exploitation générée par le module Dseta Designer
					foreach (Node node in self_ModeTreeKind.Node.Children (typedRuleSet.Structure.MonoParentVertex))
					{
						// VertexNew's result is cast to MonoParentVertex; any other vertex type
						// throws InvalidCastException.
						child_node = (TreeNode) node;
						// Ajout à la collection
						enumerator.Add ((MonoParentVertex) _InterfaceManager.VertexNew (typedRuleSet, child_node));
					}
				}

				return new MonoParentVertices (typedRuleSet, enumerator);
			}
		}
		#endregion
		#region DsetaClass

		///<summary>
		///Obtenir la liste DsetaClasses sans doublon
		///<summary>
		
		public DsetaClasses DsetaClasses
		{
			get
			{
				UniqueLinkedList<DsetaClass> enumerator = new UniqueLinkedList<DsetaClass> ();

				HeapNode child_node;
				
				// Here Child's result is held as a HeapNode rather than the OnlyNode used for the
				// event links, but the same null test decides whether anything is added.
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					// Lien dit spontané : exploitation générée par le module Dseta Designer
					child_node = self_ModeTreeKind.Node.Child (typedRuleSet.Structure.DsetaClass);
					// Ajout à la collection
					if (child_node != null)
					{
						enumerator.Add (DsetaClass.New (typedRuleSet, child_node));
					}
				}

				return new DsetaClasses (typedRuleSet, enumerator);
			}
		}
		#endregion
		#region ConditionalNodeIcon

		///<summary>
		///Obtenir la liste ConditionalNodeIcons sans doublon
		///<summary>
		
		public ConditionalNodeIcons ConditionalNodeIcons
		{
			get
			{
				UniqueLinkedList<ConditionalNodeIcon> enumerator = new UniqueLinkedList<ConditionalNodeIcon> ();

				TreeNode child_node;
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					// Lien multiple : exploitation générée par le module Dseta Designer
					foreach (Node node in self_ModeTreeKind.Node.Children (typedRuleSet.Structure.ConditionalNodeIcon))
					{
						// Every ConditionalNodeIcon child is kept, so an item with several
						// conditions adds several entries.
						child_node = (TreeNode) node;
						// Ajout à la collection
						enumerator.Add (ConditionalNodeIcon.New (typedRuleSet, child_node));
					}
				}

				return new ConditionalNodeIcons (typedRuleSet, enumerator);
			}
		}
		#endregion
		#region ConditionalNodeLabelStyle

		///<summary>
		///Obtenir la liste ConditionalNodeLabelStyles sans doublon
		///<summary>
		
		public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
		{
			get
			{
				UniqueLinkedList<ConditionalNodeLabelStyle> enumerator = new UniqueLinkedList<ConditionalNodeLabelStyle> ();

				TreeNode child_node;
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					// Lien multiple : exploitation générée par le module Dseta Designer
					foreach (Node node in self_ModeTreeKind.Node.Children (typedRuleSet.Structure.ConditionalNodeLabelStyle))
					{
						child_node = (TreeNode) node;
						// Ajout à la collection
						enumerator.Add (ConditionalNodeLabelStyle.New (typedRuleSet, child_node));
					}
				}

				return new ConditionalNodeLabelStyles (typedRuleSet, enumerator);
			}
		}
		#endregion
		#region Vertex

		///<summary>
		///Obtenir la liste Vertices sans doublon
		///<summary>
		
		public Vertices Vertices
		{
			get
			{
				UniqueLinkedList<Vertex> enumerator = new UniqueLinkedList<Vertex> ();

				TreeNode child_node;
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					// Lien multiple : exploitation générée par le module Dseta Designer
					foreach (Node node in self_ModeTreeKind.Node.Children (typedRuleSet.Structure.Vertex))
					{
						// VertexNew's result is added without a cast, so whatever vertex type it
						// returns is kept.
						child_node = (TreeNode) node;
						// Ajout à la collection
						enumerator.Add (_InterfaceManager.VertexNew (typedRuleSet, child_node));
					}
				}

				return new Vertices (typedRuleSet, enumerator);
			}
		}
		#endregion
		#region WayVertex

		///<summary>
		///Obtenir la liste WayVertices sans doublon
		///<summary>
		
		public WayVertices WayVertices
		{
			get
			{
				UniqueLinkedList<WayVertex> enumerator = new UniqueLinkedList<WayVertex> ();

				TreeNode child_node;
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					// Lien multiple : exploitation générée par le module Dseta Designer
					foreach (Node node in self_ModeTreeKind.Node.Children (typedRuleSet.Structure.WayVertex))
					{
						// VertexNew's result is cast to WayVertex; any other vertex type throws
						// InvalidCastException.
						child_node = (TreeNode) node;
						// Ajout à la collection
						enumerator.Add ((WayVertex) _InterfaceManager.VertexNew (typedRuleSet, child_node));
					}
				}

				return new WayVertices (typedRuleSet, enumerator);
			}
		}
		#endregion
		#region GuiVertex

		///<summary>
		///Obtenir la liste GuiVertices sans doublon
		///<summary>
		
		public GuiVertices GuiVertices
		{
			get
			{
				UniqueLinkedList<GuiVertex> enumerator = new UniqueLinkedList<GuiVertex> ();

				TreeNode child_node;
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					// Lien multiple : exploitation générée par le module Dseta Designer
					foreach (Node node in self_ModeTreeKind.Node.Children (typedRuleSet.Structure.GuiVertex))
					{
						// VertexNew's result is cast to GuiVertex; any other vertex type throws
						// InvalidCastException.
						child_node = (TreeNode) node;
						// Ajout à la collection
						enumerator.Add ((GuiVertex) _InterfaceManager.VertexNew (typedRuleSet, child_node));
					}
				}

				return new GuiVertices (typedRuleSet, enumerator);
			}
		}
		#endregion
		#region InsertingIncomingEvent

		///<summary>
		///Obtenir la liste InsertingIncomingEvents sans doublon
		///<summary>
		
		public InsertingIncomingEvents InsertingIncomingEvents
		{
			get
			{
				UniqueLinkedList<InsertingIncomingEvent> enumerator = new UniqueLinkedList<InsertingIncomingEvent> ();

				OnlyNode child_node;
				
				// Only items that have an InsertingIncomingEvent child contribute; the others are
				// skipped by the null test.
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					// Lien dit spontané : exploitation générée par le module Dseta Designer
					child_node = self_ModeTreeKind.Node.Child (typedRuleSet.Structure.InsertingIncomingEvent);
					// Ajout à la collection
					if (child_node != null)
					{
						enumerator.Add (InsertingIncomingEvent.New (typedRuleSet, child_node));
					}
				}

				return new InsertingIncomingEvents (typedRuleSet, enumerator);
			}
		}
		#endregion
		#region DeletingIncomingEvent

		///<summary>
		///Obtenir la liste DeletingIncomingEvents sans doublon
		///<summary>
		
		public DeletingIncomingEvents DeletingIncomingEvents
		{
			get
			{
				UniqueLinkedList<DeletingIncomingEvent> enumerator = new UniqueLinkedList<DeletingIncomingEvent> ();

				OnlyNode child_node;
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					// Lien dit spontané : exploitation générée par le module Dseta Designer
					child_node = self_ModeTreeKind.Node.Child (typedRuleSet.Structure.DeletingIncomingEvent);
					// Ajout à la collection
					if (child_node != null)
					{
						enumerator.Add (DeletingIncomingEvent.New (typedRuleSet, child_node));
					}
				}

				return new DeletingIncomingEvents (typedRuleSet, enumerator);
			}
		}
		#endregion
		#region UpdatingIncomingEvent

		///<summary>
		///Obtenir la liste UpdatingIncomingEvents sans doublon
		///<summary>
		
		public UpdatingIncomingEvents UpdatingIncomingEvents
		{
			get
			{
				UniqueLinkedList<UpdatingIncomingEvent> enumerator = new UniqueLinkedList<UpdatingIncomingEvent> ();

				OnlyNode child_node;
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					// Lien dit spontané : exploitation générée par le module Dseta Designer
					child_node = self_ModeTreeKind.Node.Child (typedRuleSet.Structure.UpdatingIncomingEvent);
					// Ajout à la collection
					if (child_node != null)
					{
						enumerator.Add (UpdatingIncomingEvent.New (typedRuleSet, child_node));
					}
				}

				return new UpdatingIncomingEvents (typedRuleSet, enumerator);
			}
		}
		#endregion
		#region Printing

		///<summary>
		///Obtenir la liste Printings sans doublon
		///<summary>
		
		public Printings Printings
		{
			get
			{
				UniqueLinkedList<Printing> enumerator = new UniqueLinkedList<Printing> ();

				TreeNode child_node;
				
				foreach (ModeTreeKind self_ModeTreeKind in this)
				{
					// Lien multiple : exploitation générée par le module Dseta Designer
					foreach (Node node in self_ModeTreeKind.Node.Children (typedRuleSet.Structure.Printing))
					{
						// Every Printing child is wrapped with Printing.New. A child that is not a
						// TreeNode throws before anything is added for it.
						child_node = (TreeNode) node;
						// Ajout à la collection
						enumerator.Add (Printing.New (typedRuleSet, child_node));
					}
				}

				return new Printings (typedRuleSet, enumerator);
			}
		}
		#endregion
	}
}
