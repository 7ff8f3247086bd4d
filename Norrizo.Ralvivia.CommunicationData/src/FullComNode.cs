/*
 * Extends ComNode with the child references of a node, kept as one ComNodeGuid array for each
 * child kind relation. FromNode walks every child relation of the node's kind and stores null for
 * relations that are not loaded and an array for loaded ones. ToNode resolves the kind and then
 * creates a node, reuses the root, or finds an existing node. It then fills fields, states and
 * children on that node, in that order. The Xml form is a FullNode element whose ChildrenKeysCount
 * attribute tells ReadXml how many relation entries follow the base contents.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;
using System.Xml.Schema;

namespace Norrizo.Ralvivia.CommunicationData
{
	/// <summary>
	/// A serializable representation of a Node together with the references to its children.
	/// </summary>
	[Serializable]
	public class FullComNode : ComNode
	{
		public FullComNode()
		{
			// The dictionary starts empty so that entries can be added without a null check.
			Children = new SerializableDictionary<ComKindRelation, ComNodeGuid[]>();
		}

		public SerializableDictionary<ComKindRelation, ComNodeGuid[]> Children;

		/// <summary>
		/// Children is assigned inside ReadXml, and only when the reader is on a FullNode element.
		/// </summary>
		public FullComNode(XmlReader reader, bool includeStringIds)
		{
			ReadXml(reader, includeStringIds);
		}

		public static FullComNode FromNode(Node node, Dictionary<Guid, string> knownStringIdentifiers, bool includeStringIds, BaseTransaction transaction)
		{
			return new FullComNode(node, knownStringIdentifiers, includeStringIds, transaction);
		}

		private FullComNode(Node node, Dictionary<Guid, string> knownStringIdentifiers, bool includeStringIds, BaseTransaction transaction)
			: base(node, knownStringIdentifiers, includeStringIds, transaction)
		{
			Children = new SerializableDictionary<ComKindRelation, ComNodeGuid[]>();

			// The children node guids are stored per kind relation.
			foreach (IKindRelation rel in node.GetKind(transaction).GetAllChildrenRelations(true, transaction))
			{
				ComKindRelation comKindR = ComKindRelation.FromKindRelation(rel, transaction);
				// A relation whose references are null, or whose child kind loads lazily while
				// lazy loading is on, is stored as a null array. Readers use null to
				// mean "not loaded", which is different from an empty array meaning "no children".
				if (node.IsNullChildrenReferences(rel, transaction) ||
					(node.GetKind(transaction).NodeSet.LazyLoadingParams.LazyLoadingMode == LazyLoadingMode.On &&
					 rel.Kind.LazyLoadingIsLazyLoadedOrLateLoaded(transaction)))
				{
					//here the children nodes are not loaded
					Children[comKindR] = null;
					continue;
				}

				// Children are read only for relations that pass the not-loaded check above, so
				// the array holds real references.
				List<NodeGuid> children = node.ChildrenNodeGuids(rel, transaction);

				List<ComNodeGuid> childrenComs = new List<ComNodeGuid>(children.Count);

				foreach (NodeGuid childGuid in children)
				{
					// A null child becomes a placeholder with Guid.Empty, the relation's kind code
					// and an empty identifier, so positions in the array are kept.
					if (childGuid == null)
						childrenComs.Add(new ComNodeGuid(Guid.Empty, rel.Kind.GetCode(transaction), ""));
					else
						childrenComs.Add(new ComNodeGuid(childGuid, knownStringIdentifiers, transaction));
				}

				// Each relation must give a distinct ComKindRelation key; a second relation that
				// maps to an existing key throws.
				if (!Children.ContainsKey(comKindR))
				Children[comKindR] = childrenComs.ToArray();
				else
					throw new ApplicationErrorException("something doesnt seem right in serializatin check this");
			}
		}

		public override Node ToNode(NodeSet nodeSet, BaseTransaction transaction)
		{
			return ToNode(false, nodeSet, transaction);
		}

		public override Node ToNode(bool update, NodeSet nodeSet, BaseTransaction transaction)
		{
			Node theNode = null;
			// A node counts as existing only when the node set contains its guid and that NodeGuid
			// is loaded.
			bool exists = nodeSet.ContainsNode(Guid, transaction) &&
								nodeSet.GetNodeGuid(Guid, transaction).IsLoaded(transaction);


			Kind kind = nodeSet.FindKind(KindCode, transaction);

			// Not existing and not update means a new node built by kind type; existing and not
			// update is allowed only for the root; update always uses FindNode.
			if (!exists && !update)
			{
				if (kind is TreeKind)
					theNode = toTreeNode((TreeKind)kind, transaction);
				else if (kind is LinkKind)
					theNode = toLinkNode((LinkKind)kind, transaction);
				else if (kind is OnlyKind)
					theNode = toOnlyNode((OnlyKind)kind, transaction);
				else if (kind is HeapKind)
					theNode = toHeapNode((HeapKind)kind, transaction);
				else
					throw new NotImplementedException("TODO: this type has not been managed");
			}
			else if (exists && !update)
			{
				if (Guid == nodeSet.Root.Guid)
					theNode = nodeSet.Root;
				else
					throw new ArgumentException("Node with Guid '" + Guid + "' already in NodeSet. Can not insert it");
			}
			else
				theNode = nodeSet.FindNode(Guid, transaction);
			
			// Fields and states are filled before the children references are set, and all three
			// steps run for every branch above.
			fillFieldsValues(theNode, transaction);
			fillStateNodes(theNode, transaction);
			setChildren(theNode, transaction);
			return theNode;
		}

		private TreeNode toTreeNode(TreeKind treeKind, BaseTransaction transaction)
		{
			TreeNode thenode;
			// A ParentGuid equal to Guid.Empty maps to the node set's existing Root instead of a
			// new TreeNode.
			if (ParentGuid == Guid.Empty)
				thenode = treeKind.NodeSet.Root;
			else
				thenode = new TreeNode(treeKind, NodeGuid.Get(ParentGuid.Value, treeKind.NodeSet.FindKind(ParentKindCode, transaction), transaction), TreeKey, Guid, Version, transaction);
			return thenode;
		}

		private OnlyNode toOnlyNode(OnlyKind onlyKind, BaseTransaction transaction)
		{
			NodeGuid Nodeguid = NodeGuid.Get(ParentGuid.Value, onlyKind.NodeSet.FindKind(ParentKindCode, transaction), transaction);
			return new OnlyNode(onlyKind, Nodeguid, Guid, Version, transaction);
		}

		private LinkNode toLinkNode(LinkKind linkKind, BaseTransaction transaction)
		{
			List<LinkKeyKindNode> KeysList = new List<LinkKeyKindNode>();
			// Each key parent is resolved to its kind, its parent kind and the KeyKind indexed by
			// parent kind and version, and the list keeps the order of KeyParents.
			for (int i = 0; i < KeyParents.Length; i++)
			{
				ComKeyNode comKey = KeyParents[i];
				Kind kind = linkKind.NodeSet.FindKind(comKey.KindCode, transaction);
				Kind parentKind = linkKind.NodeSet.FindKind(comKey.ParentKindCode, transaction);
				KeyKind kKind = linkKind.KeyKinds[parentKind, comKey.ParentVersion, transaction];
				NodeGuid ngKind = NodeGuid.Get(comKey.ParentGuid, kind, transaction);
				LinkKeyKindNode kkn = new LinkKeyKindNode(kKind, ngKind);
				KeysList.Add(kkn);
			}
			return new LinkNode(linkKind, KeysList, Guid, Version, transaction);
		}

		private HeapNode toHeapNode(HeapKind heapKind, BaseTransaction transaction)
		{
			Kind parentKind = null;

			// A heap node needs its parent kind code; without it an ArgumentException is thrown
			// before ParentGuid is read.
			if (!string.IsNullOrEmpty(ParentKindCode))
				parentKind = heapKind.NodeSet.FindKind(ParentKindCode, transaction);

			else
				throw new ArgumentException("Missing ContributorKindCode in fullComNode", "ParentKindCode");

			NodeGuid xmlparent = NodeGuid.Get(ParentGuid.Value, parentKind, transaction);

			return new HeapNode(heapKind, xmlparent, Guid, Version, transaction);
		}

		private void setChildren(Node returned, BaseTransaction transaction)
		{
			Kind thisKind = returned.GetKind(transaction);

			// Each kind relation is matched against the stored keys with ComKindRelation.Equals,
			// and the scan stops at the first match.
			foreach (IKindRelation rel in thisKind.GetAllChildrenRelations(true, transaction))
			{
				foreach (ComKindRelation comKindRelation in Children.Keys)
				{
					if (comKindRelation.Equals(rel, transaction))
					{
						//it contains and not null
						if (Children[comKindRelation] != null)
						{
							List<NodeGuid> guids = new List<NodeGuid>();

							foreach (ComNodeGuid comNodeGuid in new List<ComNodeGuid>(Children[comKindRelation]))
							{
								// Children are rebuilt with exists set to true, which makes
								// ToNodeGuid call NodeGuid.Get.
								guids.Add(comNodeGuid.ToNodeGuid(thisKind.NodeSet, true, transaction));
							}

							returned.SetChildrenReferences(rel, guids, transaction);
						}
						break;
					}
				}
			}

		}

		/// <summary>
		/// Returns the dictionary of referenced nodes of the base class,
		/// completed with the children of this node.
		/// </summary>
		/// <returns></returns>
		public override Dictionary<Guid, string> getReferencedNodes()
		{
			// We call our parent class getReferencedNodes to get its referenced nodes.
			Dictionary<Guid, string> guids = base.getReferencedNodes();

			// We add all the children guids to the dictionary.
			foreach (ComNodeGuid[] childrenKindHash in Children.Values)
			{
				// Relations stored as not loaded add nothing.
				if (childrenKindHash == null)
					continue;

				foreach (ComNodeGuid child in childrenKindHash)
				{
					// If a guid is already present, its existing string identifier is kept.
					if (!guids.ContainsKey(child.Guid))
						guids.Add(child.Guid, child.StringId);
				}
			}

			return guids;
		}

		public override void ReadXml(XmlReader reader, bool includeStringIds)
		{
			if (reader.MoveToContent() == XmlNodeType.Element &&
				(reader.LocalName == "FullNode"))
			{
				// The count is read from the FullNode start element before readContents is called,
				// and it sets how many relation entries are read afterwards.
				int childrenKeysCount = int.Parse(reader["ChildrenKeysCount"], CultureInfo.InvariantCulture);

				readContents(reader, includeStringIds);

				Children = new SerializableDictionary<ComKindRelation, ComNodeGuid[]>();

				//Read children KindRelations and corresponding NodeGuids arrays
				for (int i=0;i<childrenKeysCount;i++)
				{
					ComKindRelation comKindRelation = new ComKindRelation();
					// ReadXml fills the relation key and returns the guid array stored under it.
					ComNodeGuid[] comGuidsArray = comKindRelation.ReadXml(reader, true);
					Children.Add(comKindRelation, comGuidsArray);
				}

				reader.MoveToContent();
				// The closing FullNode tag is consumed only if the reader ends up on it.
				if (reader.NodeType == XmlNodeType.EndElement && (reader.LocalName == "FullNode"))
				{
					reader.Read();
				}
			}
		}

		public override void WriteXml(XmlWriter writer, bool includeStringIds)
		{
			writer.WriteStartElement("FullNode");
			writeContents(writer, includeStringIds);
			
			foreach (ComKindRelation comKey in Children.Keys)
			{
				comKey.WriteXml(writer, Children[comKey]);
			}
			writer.WriteEndElement();
		}

		protected override void writeContents(XmlWriter writer, bool includeStringIds)
		{
			// This override writes the count attribute before the base contents, because XmlWriter
			// accepts attributes only before any child content of the element.
			writer.WriteAttributeString("ChildrenKeysCount", Children.Keys.Count.ToString(CultureInfo.InvariantCulture));
			base.writeContents(writer, includeStringIds);
		}
	}
}
