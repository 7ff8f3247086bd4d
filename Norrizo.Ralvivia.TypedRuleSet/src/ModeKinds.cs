using System.Drawing;

using Norrizo.Tools.Common;
using Norrizo.Ralvivia;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	///<summary>
	///**ModeKind** : Mode de marquage qui stocke des informations.
	///Un Mode de marquage peut être associé à un côte, c’est ce
	///qui permet de créer des liens entre l’univers du Mode de
	///marquage et l’univers des côtes.
	///Un Mode de marquage peut également être implémenté, ce qui signifie
	///que son univers est représenté dans l’IHM.
	///ModeKinds **est** 
	///> ConfigItems
	///> 
	///et **contient**
	///> ConditionalNodeIcon: Cette propriété contient la liste des propriétés de type ConditionalNodeIcon
	///> ConditionalNodeLabelStyle: Cette propriété contient la liste des propriétés de type ConditionalNodeLabelStyle
	///> DeletingIncomingEvent: Cette propriété contient la liste des propriétés de type DeletingIncomingEvent
	///> InsertingIncomingEvent: Cette propriété contient la liste des propriétés de type InsertingIncomingEvent
	///> LinkBetweenModeAndCore: Cette propriété contient la liste des propriétés de type LinkBetweenModeAndCore
	///> Printing: Cette propriété contient la liste des propriétés de type Printing
	///> UpdatingIncomingEvent: Cette propriété contient la liste des propriétés de type UpdatingIncomingEvent
	///> Vertex: Cette propriété contient la liste des propriétés de type Vertex
	///> WayVertex: Cette propriété contient la liste des propriétés de type WayVertex
	///> GuiVertex: Cette propriété contient la liste des propriétés de type GuiVertex
	///</summary>
	public class ModeKinds: __TypedRuleSetObjectList<ModeKind>
	{
		/// <summary>
		/// Both overloads pass the typed rule set and the members to the base list. That rule set
		/// is what the child lookups and the buffered setters below work against.
		/// </summary>
		internal ModeKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<ModeKind> enumerator) : base(typedRuleSet, enumerator)
		{
		}

		internal ModeKinds(TypedRuleSet typedRuleSet, System.Collections.Generic.List<ModeKind> enumerator) : base(typedRuleSet, enumerator)
		{
		}

		///<summary>
		///**Configs**
		///> Rule set Configuration 
		///> 
		///</summary>
		public Configs Configs
		{
			// Each member's Config is added without a null check, unlike the child-node getters
			// further down, which skip absent nodes.
			get
			{
				UniqueLinkedList<Config> list;
				list = new UniqueLinkedList<Config>();
				foreach (var container in this)
				{
					list.Add(container.Config);
				}
				return new Configs(typedRuleSet, list);
			}
		}

		///<summary>
		///**Codes**
		///> Code 
		///> (éditable) Code du Mode de marquage
		///> 
		///</summary>
		public System.Collections.Generic.List<string> Codes
		{
			// One entry per member in list order, with duplicates and nulls kept, so index i
			// matches member i. For example, three members coded "A", "B", "A" give a three-item
			// list. An empty list gives an empty result. The list is rebuilt on every read, so
			// adding to or removing from it does not change the members.
			get
			{
				System.Collections.Generic.List<string> list;
				list = new System.Collections.Generic.List<string>();
				foreach (var container in this)
				{
					list.Add(container.Code);
				}
				return list;
			}
		}

		public ModeKinds SortByCode()
		{
			// string.Compare uses the current culture and orders null before any string. For
			// example, Codes null, "b", "A" sort as null, "A", "b". Culture order can differ from
			// ordinal order: "a" comes before "B" here, although 'B' is 66 and 'a' is 97. The cast
			// assumes Sort returns a ModeKinds and throws InvalidCastException otherwise.
			return (ModeKinds)Sort((modeKind1, modeKind2) => string.Compare(modeKind1.Code, modeKind2.Code));
		}

		///<summary>
		///**Implementeds**
		///> Implementé 
		///> (éditable) Le Mode de marquage doit-il être implémenté dans les interface(s) utilisateur ?
		///> 
		///</summary>
		public System.Collections.Generic.List<bool> Implementeds
		{
			// One flag per member in list order; an empty list gives an empty result.
			get
			{
				System.Collections.Generic.List<bool> list;
				list = new System.Collections.Generic.List<bool>();
				foreach (var container in this)
				{
					list.Add(container.Implemented);
				}
				return list;
			}
		}

		/// <summary>
		/// Every setter runs inside one buffer, and Send is reached only after the last member is
		/// set, so the change goes out as a single unit. If a setter throws, Send is skipped, and
		/// finally still disposes the buffer. On an empty list, Send runs with nothing set.
		/// </summary>
		public void SetImplementedAcrossList(bool value)
		{
			TypedRuleSetBuffer typedRuleSetBuffer;
			typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet);
			try
			{
				foreach (var container in this)
				{
					container.Implemented = value;
				}
				// Send sits inside try after the loop, so an exception from any member's setter
				// prevents sending a partly applied change.
				typedRuleSetBuffer.Send();
			}
			finally
			{
				typedRuleSetBuffer.Dispose();
			}
		}

		///<summary>
		///**AreTypedConstantsGenerateds**
		///> Génération des constantes 
		///> (éditable) Le générateur de code doit-il générer les constantes de ce Mode de marquage ?
		///> 
		///</summary>
		public System.Collections.Generic.List<bool> AreTypedConstantsGenerateds
		{
			get
			{
				System.Collections.Generic.List<bool> list;
				list = new System.Collections.Generic.List<bool>();
				foreach (var container in this)
				{
					list.Add(container.AreTypedConstantsGenerated);
				}
				return list;
			}
		}

		/// <summary>
		/// Same single-buffer pattern as SetImplementedAcrossList: all members are set first, then
		/// one Send.
		/// </summary>
		public void SetAreTypedConstantsGeneratedAcrossList(bool value)
		{
			TypedRuleSetBuffer typedRuleSetBuffer;
			typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet);
			try
			{
				foreach (var container in this)
				{
					container.AreTypedConstantsGenerated = value;
				}
				typedRuleSetBuffer.Send();
			}
			finally
			{
				typedRuleSetBuffer.Dispose();
			}
		}

		///<summary>
		///**Names**
		///> Nom 
		///> (éditable) Nom du Mode de marquage.
		///> Si le Mode de marquage est associé à un côte, le nom du côté doit être identique.
		///> 
		///</summary>
		public System.Collections.Generic.List<string> Names
		{
			get
			{
				System.Collections.Generic.List<string> list;
				list = new System.Collections.Generic.List<string>();
				foreach (var container in this)
				{
					list.Add(container.Name);
				}
				return list;
			}
		}

		/// <summary>
		/// Gives every member the same Name in one buffered change. If any setter fails, Send is
		/// not reached.
		/// </summary>
		public void SetNameAcrossList(string value)
		{
			TypedRuleSetBuffer typedRuleSetBuffer;
			typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet);
			try
			{
				foreach (var container in this)
				{
					container.Name = value;
				}
				typedRuleSetBuffer.Send();
			}
			finally
			{
				typedRuleSetBuffer.Dispose();
			}
		}

		public ModeKinds SortByName()
		{
			// Same culture-sensitive, null-first ordering and cast as SortByCode. Equal names may
			// end up in any relative order depending on Sort.
			return (ModeKinds)Sort((modeKind1, modeKind2) => string.Compare(modeKind1.Name, modeKind2.Name));
		}

		///<summary>
		///**NodeNameFormulas**
		///> Nom de noeuds 
		///> (éditable) C’est la formule utilisée pour donner un nom aux noeuds correspondant à ce Mode de marquage.
		///> Dans cette formule, il est possible d’utiliser $this désignant le noeud qui sert de séparateur.
		///> 
		///</summary>
		public System.Collections.Generic.List<string> NodeNameFormulas
		{
			get
			{
				System.Collections.Generic.List<string> list;
				list = new System.Collections.Generic.List<string>();
				foreach (var container in this)
				{
					list.Add(container.NodeNameFormula);
				}
				return list;
			}
		}

		/// <summary>
		/// Same single-buffer pattern as SetImplementedAcrossList. The same formula text is written
		/// to every member.
		/// </summary>
		public void SetNodeNameFormulaAcrossList(string value)
		{
			TypedRuleSetBuffer typedRuleSetBuffer;
			typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet);
			try
			{
				foreach (var container in this)
				{
					container.NodeNameFormula = value;
				}
				typedRuleSetBuffer.Send();
			}
			finally
			{
				typedRuleSetBuffer.Dispose();
			}
		}

		public ModeKinds SortByNodeNameFormula()
		{
			// Same culture-sensitive, null-first ordering and cast as SortByCode.
			return (ModeKinds)Sort((modeKind1, modeKind2) => string.Compare(modeKind1.NodeNameFormula, modeKind2.NodeNameFormula));
		}

		///<summary>
		///**Headers**
		///> En-tête 
		///> (éditable) C’est l’en-tête du type de noeud correspondant à ce Mode de marquage pour les interfaces utilisateurs.
		///> 
		///</summary>
		public System.Collections.Generic.List<string> Headers
		{
			get
			{
				System.Collections.Generic.List<string> list;
				list = new System.Collections.Generic.List<string>();
				foreach (var container in this)
				{
					list.Add(container.Header);
				}
				return list;
			}
		}

		/// <summary>
		/// Same single-buffer pattern as SetImplementedAcrossList.
		/// </summary>
		public void SetHeaderAcrossList(string value)
		{
			TypedRuleSetBuffer typedRuleSetBuffer;
			typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet);
			try
			{
				foreach (var container in this)
				{
					container.Header = value;
				}
				typedRuleSetBuffer.Send();
			}
			finally
			{
				typedRuleSetBuffer.Dispose();
			}
		}

		public ModeKinds SortByHeader()
		{
			// Same culture-sensitive, null-first ordering and cast as SortByCode.
			return (ModeKinds)Sort((modeKind1, modeKind2) => string.Compare(modeKind1.Header, modeKind2.Header));
		}

		///<summary>
		///**Descriptions**
		///> Description 
		///> (éditable) C’est la description du type de noeud correspondant à ce Mode de marquage pour les interfaces utilisateurs.
		///> 
		///</summary>
		public System.Collections.Generic.List<string> Descriptions
		{
			get
			{
				System.Collections.Generic.List<string> list;
				list = new System.Collections.Generic.List<string>();
				foreach (var container in this)
				{
					list.Add(container.Description);
				}
				return list;
			}
		}

		/// <summary>
		/// Same single-buffer pattern as SetImplementedAcrossList.
		/// </summary>
		public void SetDescriptionAcrossList(string value)
		{
			TypedRuleSetBuffer typedRuleSetBuffer;
			typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet);
			try
			{
				foreach (var container in this)
				{
					container.Description = value;
				}
				typedRuleSetBuffer.Send();
			}
			finally
			{
				typedRuleSetBuffer.Dispose();
			}
		}

		public ModeKinds SortByDescription()
		{
			// Same culture-sensitive, null-first ordering and cast as SortByCode.
			return (ModeKinds)Sort((modeKind1, modeKind2) => string.Compare(modeKind1.Description, modeKind2.Description));
		}

		///<summary>
		///**NodeLabelFormulas**
		///> Etiquette pour interface 
		///> (éditable) C’est la formule utilisée pour donner un nom de représentation aux noeuds correspondant à ce Mode de marquage.
		///> Dans cette formule, il est possible d’utiliser $this désignant le noeud.
		///> 
		///</summary>
		public System.Collections.Generic.List<string> NodeLabelFormulas
		{
			get
			{
				System.Collections.Generic.List<string> list;
				list = new System.Collections.Generic.List<string>();
				foreach (var container in this)
				{
					list.Add(container.NodeLabelFormula);
				}
				return list;
			}
		}

		/// <summary>
		/// Same single-buffer pattern as SetImplementedAcrossList.
		/// </summary>
		public void SetNodeLabelFormulaAcrossList(string value)
		{
			TypedRuleSetBuffer typedRuleSetBuffer;
			typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet);
			try
			{
				foreach (var container in this)
				{
					container.NodeLabelFormula = value;
				}
				typedRuleSetBuffer.Send();
			}
			finally
			{
				typedRuleSetBuffer.Dispose();
			}
		}

		public ModeKinds SortByNodeLabelFormula()
		{
			// Same culture-sensitive, null-first ordering and cast as SortByCode.
			return (ModeKinds)Sort((modeKind1, modeKind2) => string.Compare(modeKind1.NodeLabelFormula, modeKind2.NodeLabelFormula));
		}

		///<summary>
		///**NodeTooltips**
		///> Infos-bulles pour interface 
		///> (éditable) C’est la formule utilisée pour donner un texte de représentation à utiliser comme info-bulle des les noeuds correspondants à ce Mode de marquage.
		///> Dans cette formule, il est possible d’utiliser $this désignant le noeud.
		///> 
		///</summary>
		public System.Collections.Generic.List<string> NodeTooltips
		{
			get
			{
				System.Collections.Generic.List<string> list;
				list = new System.Collections.Generic.List<string>();
				foreach (var container in this)
				{
					list.Add(container.NodeTooltip);
				}
				return list;
			}
		}

		/// <summary>
		/// Same single-buffer pattern as SetImplementedAcrossList.
		/// </summary>
		public void SetNodeTooltipAcrossList(string value)
		{
			TypedRuleSetBuffer typedRuleSetBuffer;
			typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet);
			try
			{
				foreach (var container in this)
				{
					container.NodeTooltip = value;
				}
				typedRuleSetBuffer.Send();
			}
			finally
			{
				typedRuleSetBuffer.Dispose();
			}
		}

		public ModeKinds SortByNodeTooltip()
		{
			// Same culture-sensitive, null-first ordering and cast as SortByCode.
			return (ModeKinds)Sort((modeKind1, modeKind2) => string.Compare(modeKind1.NodeTooltip, modeKind2.NodeTooltip));
		}

		///<summary>
		///**GroupingNodeCodes**
		///> Code noeud 
		///> (éditable) C’est le code du noeud utilisé pour la structuration de l’univers
		///> 
		///</summary>
		public System.Collections.Generic.List<string> GroupingNodeCodes
		{
			get
			{
				System.Collections.Generic.List<string> list;
				list = new System.Collections.Generic.List<string>();
				foreach (var container in this)
				{
					list.Add(container.GroupingNodeCode);
				}
				return list;
			}
		}

		/// <summary>
		/// Same single-buffer pattern as SetImplementedAcrossList. Every member gets the same
		/// grouping node code.
		/// </summary>
		public void SetGroupingNodeCodeAcrossList(string value)
		{
			TypedRuleSetBuffer typedRuleSetBuffer;
			typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet);
			try
			{
				foreach (var container in this)
				{
					container.GroupingNodeCode = value;
				}
				typedRuleSetBuffer.Send();
			}
			finally
			{
				typedRuleSetBuffer.Dispose();
			}
		}

		public ModeKinds SortByGroupingNodeCode()
		{
			// Same culture-sensitive, null-first ordering and cast as SortByCode.
			return (ModeKinds)Sort((modeKind1, modeKind2) => string.Compare(modeKind1.GroupingNodeCode, modeKind2.GroupingNodeCode));
		}

		///<summary>
		///**GroupingNodeLabels**
		///> Etiquette noeud 
		///> (éditable) Cette étiquette interne permet de spécifier une formule pour définir le texte de représentation du noeud de structuration correspondant à ce Mode de marquage.
		///> Une formule vide indique d’utiliser le texte de représentation du noeud de l’univers connecté.
		///> Dans cette formule, il est possible d’utiliser $this désignant le noeud.
		///> 
		///</summary>
		public System.Collections.Generic.List<string> GroupingNodeLabels
		{
			get
			{
				System.Collections.Generic.List<string> list;
				list = new System.Collections.Generic.List<string>();
				foreach (var container in this)
				{
					list.Add(container.GroupingNodeLabel);
				}
				return list;
			}
		}

		/// <summary>
		/// Same single-buffer pattern as SetImplementedAcrossList.
		/// </summary>
		public void SetGroupingNodeLabelAcrossList(string value)
		{
			TypedRuleSetBuffer typedRuleSetBuffer;
			typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet);
			try
			{
				foreach (var container in this)
				{
					container.GroupingNodeLabel = value;
				}
				typedRuleSetBuffer.Send();
			}
			finally
			{
				typedRuleSetBuffer.Dispose();
			}
		}

		public ModeKinds SortByGroupingNodeLabel()
		{
			// Same culture-sensitive, null-first ordering and cast as SortByCode.
			return (ModeKinds)Sort((modeKind1, modeKind2) => string.Compare(modeKind1.GroupingNodeLabel, modeKind2.GroupingNodeLabel));
		}

		///<summary>
		///**IsReferenceDatas**
		///> Univers de référence 
		///> (éditable) Indique si ce mode de marquage va utiliser un producteur de métadonnées
		///>                         par interrogation automatique de l’univers de référence
		///> 
		///</summary>
		public System.Collections.Generic.List<bool> IsReferenceDatas
		{
			get
			{
				System.Collections.Generic.List<bool> list;
				list = new System.Collections.Generic.List<bool>();
				foreach (var container in this)
				{
					list.Add(container.IsReferenceData);
				}
				return list;
			}
		}

		/// <summary>
		/// Same single-buffer pattern as SetImplementedAcrossList.
		/// </summary>
		public void SetIsReferenceDataAcrossList(bool value)
		{
			TypedRuleSetBuffer typedRuleSetBuffer;
			typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet);
			try
			{
				foreach (var container in this)
				{
					container.IsReferenceData = value;
				}
				typedRuleSetBuffer.Send();
			}
			finally
			{
				typedRuleSetBuffer.Dispose();
			}
		}

		///<summary>
		///**NodeIcons**
		///> Icone noeud pour interface 
		///> Cette propriété contient la liste des propriétés de type Icon
		///</summary>
		public Icons NodeIcons
		{
			// Each member's NodeIcon is added without a null check.
			get
			{
				UniqueLinkedList<Icon> list;
				list = new UniqueLinkedList<Icon>();
				Icon icon;
				foreach (var container in this)
				{
					icon = container.NodeIcon;
					list.Add(icon);
				}
				return new Icons(typedRuleSet, list);
			}
		}

		///<summary>
		///**NodeLabelTextStyles**
		///> Apparence du libellé pour interface 
		///> Cette propriété contient la liste des propriétés de type TextStyle
		///</summary>
		public TextStyles NodeLabelTextStyles
		{
			// Each member's NodeLabelTextStyle is added without a null check.
			get
			{
				UniqueLinkedList<TextStyle> list;
				list = new UniqueLinkedList<TextStyle>();
				TextStyle textStyle;
				foreach (var container in this)
				{
					textStyle = container.NodeLabelTextStyle;
					list.Add(textStyle);
				}
				return new TextStyles(typedRuleSet, list);
			}
		}

		///<summary>
		///**GroupingNodeIcons**
		///> Icone noeud représentatif 
		///> Cette propriété contient la liste des propriétés de type Icon
		///</summary>
		public Icons GroupingNodeIcons
		{
			// Each member's GroupingNodeIcon is added without a null check.
			get
			{
				UniqueLinkedList<Icon> list;
				list = new UniqueLinkedList<Icon>();
				Icon icon;
				foreach (var container in this)
				{
					icon = container.GroupingNodeIcon;
					list.Add(icon);
				}
				return new Icons(typedRuleSet, list);
			}
		}

		///<summary>
		///**GroupingNodeLabelTextStyles**
		///> Apparence de l’étiquette noeud représentatif 
		///> Cette propriété contient la liste des propriétés de type TextStyle
		///</summary>
		public TextStyles GroupingNodeLabelTextStyles
		{
			// Each member's GroupingNodeLabelTextStyle is added without a null check.
			get
			{
				UniqueLinkedList<TextStyle> list;
				list = new UniqueLinkedList<TextStyle>();
				TextStyle textStyle;
				foreach (var container in this)
				{
					textStyle = container.GroupingNodeLabelTextStyle;
					list.Add(textStyle);
				}
				return new TextStyles(typedRuleSet, list);
			}
		}

		///<summary>
		///**StorageModes**
		///> Catégorie de stockage associé 
		///> Cette propriété contient la liste des propriétés de type StorageMode
		///</summary>
		public StorageModes StorageModes
		{
			// Each member's StorageMode is added without a null check.
			get
			{
				UniqueLinkedList<StorageMode> list;
				list = new UniqueLinkedList<StorageMode>();
				StorageMode storageMode;
				foreach (var container in this)
				{
					storageMode = container.StorageMode;
					list.Add(storageMode);
				}
				return new StorageModes(typedRuleSet, list);
			}
		}

		///<summary>
		///**DsetaClasses**
		///> Classe associée 
		///> Cette propriété contient la liste des propriétés de type DsetaClass
		///</summary>
		public DsetaClasses DsetaClasses
		{
			get
			{
				UniqueLinkedList<DsetaClass> list;
				list = new UniqueLinkedList<DsetaClass>();
				HeapNode node;
				foreach (var container in this)
				{
					// Members without a DsetaClass child are skipped. The result can then be
					// shorter than this list, and its positions do not line up with the members.
					node = container.Node.Child(typedRuleSet.Structure.DsetaClass);
					if (node != null)
					{
						list.Add(DsetaClass.New(typedRuleSet, node));
					}
				}
				return new DsetaClasses(typedRuleSet, list);
			}
		}

		///<summary>
		///**ConditionalNodeIcons**
		///> Icones noeud pour interface 
		///> Cette propriété contient la liste des propriétés de type ConditionalNodeIcon
		///</summary>
		public ConditionalNodeIcons ConditionalNodeIcons
		{
			get
			{
				UniqueLinkedList<ConditionalNodeIcon> list;
				list = new UniqueLinkedList<ConditionalNodeIcon>();
				foreach (var container in this)
				{
					// Children are flattened in member order, then child order. A member with no
					// such child adds nothing, so the result size does not follow the number of
					// members. The TreeNode type in this foreach casts each item, and any other
					// node type throws InvalidCastException.
					foreach (TreeNode item in container.Node.Children(typedRuleSet.Structure.ConditionalNodeIcon))
					{
						list.Add(ConditionalNodeIcon.New(typedRuleSet, item));
					}
				}
				return new ConditionalNodeIcons(typedRuleSet, list);
			}
		}

		///<summary>
		///**ConditionalNodeLabelStyles**
		///> Apparences des libellé pour interface 
		///> Cette propriété contient la liste des propriétés de type ConditionalNodeLabelStyle
		///</summary>
		public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
		{
			get
			{
				UniqueLinkedList<ConditionalNodeLabelStyle> list;
				list = new UniqueLinkedList<ConditionalNodeLabelStyle>();
				foreach (var container in this)
				{
					// Same flattening as ConditionalNodeIcons. Positions do not map back to
					// members, and the TreeNode cast throws on any other node type.
					foreach (TreeNode item in container.Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle))
					{
						list.Add(ConditionalNodeLabelStyle.New(typedRuleSet, item));
					}
				}
				return new ConditionalNodeLabelStyles(typedRuleSet, list);
			}
		}

		///<summary>
		///**Vertices**
		///> Sommet pour interface 
		///> Cette propriété contient la liste des propriétés de type Vertex
		///</summary>
		public Vertices Vertices
		{
			get
			{
				UniqueLinkedList<Vertex> list;
				list = new UniqueLinkedList<Vertex>();
				foreach (var container in this)
				{
					// Same flattening. No cast is applied to VertexNew's result, so whatever it
					// returns for a Vertex child is kept.
					foreach (TreeNode item in container.Node.Children(typedRuleSet.Structure.Vertex))
					{
						list.Add(_InterfaceManager.VertexNew(typedRuleSet, item));
					}
				}
				return new Vertices(typedRuleSet, list);
			}
		}

		///<summary>
		///**WayVertices**
		///> Sommet de chemin pour interface 
		///> Cette propriété contient la liste des propriétés de type WayVertex
		///</summary>
		public WayVertices WayVertices
		{
			get
			{
				UniqueLinkedList<WayVertex> list;
				list = new UniqueLinkedList<WayVertex>();
				foreach (var container in this)
				{
					foreach (TreeNode item in container.Node.Children(typedRuleSet.Structure.WayVertex))
					{
						// The cast checks each object VertexNew returns. A vertex of another kind
						// under the WayVertex child key throws InvalidCastException, and the whole
						// getter fails with no partial result.
						list.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet, item));
					}
				}
				return new WayVertices(typedRuleSet, list);
			}
		}

		///<summary>
		///**GuiVertices**
		///> Sommet de chemin pour interface 
		///> Cette propriété contient la liste des propriétés de type GuiVertex
		///</summary>
		public GuiVertices GuiVertices
		{
			get
			{
				UniqueLinkedList<GuiVertex> list;
				list = new UniqueLinkedList<GuiVertex>();
				foreach (var container in this)
				{
					foreach (TreeNode item in container.Node.Children(typedRuleSet.Structure.GuiVertex))
					{
						// As in WayVertices, the cast throws InvalidCastException if VertexNew
						// returns anything other than a GuiVertex for a GuiVertex child, and the
						// getter fails.
						list.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, item));
					}
				}
				return new GuiVertices(typedRuleSet, list);
			}
		}

		///<summary>
		///**InsertingIncomingEvents**
		///> Evenement insertion entrant 
		///> Cette propriété contient la liste des propriétés de type InsertingIncomingEvent
		///</summary>
		public InsertingIncomingEvents InsertingIncomingEvents
		{
			get
			{
				UniqueLinkedList<InsertingIncomingEvent> list;
				list = new UniqueLinkedList<InsertingIncomingEvent>();
				OnlyNode node;
				foreach (var container in this)
				{
					// Members without this event child are skipped, so the result is not
					// positionally aligned with the members.
					node = container.Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
					if (node != null)
					{
						list.Add(InsertingIncomingEvent.New(typedRuleSet, node));
					}
				}
				return new InsertingIncomingEvents(typedRuleSet, list);
			}
		}

		///<summary>
		///**DeletingIncomingEvents**
		///> Evenement supression entrant 
		///> Cette propriété contient la liste des propriétés de type DeletingIncomingEvent
		///</summary>
		public DeletingIncomingEvents DeletingIncomingEvents
		{
			get
			{
				UniqueLinkedList<DeletingIncomingEvent> list;
				list = new UniqueLinkedList<DeletingIncomingEvent>();
				OnlyNode node;
				foreach (var container in this)
				{
					// Same skipping as InsertingIncomingEvents. A member with no
					// DeletingIncomingEvent child adds nothing.
					node = container.Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
					if (node != null)
					{
						list.Add(DeletingIncomingEvent.New(typedRuleSet, node));
					}
				}
				return new DeletingIncomingEvents(typedRuleSet, list);
			}
		}

		///<summary>
		///**UpdatingIncomingEvents**
		///> Evenement modification entrant 
		///> Cette propriété contient la liste des propriétés de type UpdatingIncomingEvent
		///</summary>
		public UpdatingIncomingEvents UpdatingIncomingEvents
		{
			get
			{
				UniqueLinkedList<UpdatingIncomingEvent> list;
				list = new UniqueLinkedList<UpdatingIncomingEvent>();
				OnlyNode node;
				foreach (var container in this)
				{
					// Same skipping as InsertingIncomingEvents. A member with no
					// UpdatingIncomingEvent child adds nothing.
					node = container.Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
					if (node != null)
					{
						list.Add(UpdatingIncomingEvent.New(typedRuleSet, node));
					}
				}
				return new UpdatingIncomingEvents(typedRuleSet, list);
			}
		}

		///<summary>
		///**Printings**
		///> Impression 
		///> Cette propriété contient la liste des propriétés de type Printing
		///</summary>
		public Printings Printings
		{
			get
			{
				UniqueLinkedList<Printing> list;
				list = new UniqueLinkedList<Printing>();
				foreach (var container in this)
				{
					// Same flattening and TreeNode cast as the other child collections. Members
					// without Printing children contribute nothing.
					foreach (TreeNode item in container.Node.Children(typedRuleSet.Structure.Printing))
					{
						list.Add(Printing.New(typedRuleSet, item));
					}
				}
				return new Printings(typedRuleSet, list);
			}
		}

		///<summary>
		///**LinksBetweenModeAndCoreBeingModeKind**
		///> Liens entre Mode de marquage et côte vers ce Mode de marquage 
		///> Cette propriété contient la liste des propriétés de type LinkBetweenModeAndCore
		///</summary>
		public LinksBetweenModeAndCore LinksBetweenModeAndCoreBeingModeKind
		{
			get
			{
				UniqueLinkedList<LinkBetweenModeAndCore> list;
				list = new UniqueLinkedList<LinkBetweenModeAndCore>();
				foreach (var container in this)
				{
					// The LinkNode type in this foreach casts every child, so a child of another
					// node type throws InvalidCastException. Each member adds zero or more links
					// found through the ModeKind-side key, flattened in member order and then
					// child order.
					foreach (LinkNode item in container.Node.Children(typedRuleSet.Structure.LinkBetweenModeAndCore__ModeKind))
					{
						list.Add(LinkBetweenModeAndCore.New(typedRuleSet, item));
					}
				}
				return new LinksBetweenModeAndCore(typedRuleSet, list);
			}
		}
	}
}
