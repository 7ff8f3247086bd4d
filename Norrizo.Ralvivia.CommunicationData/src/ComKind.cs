/*
 * Converts a Kind between its live form in a NodeSet and a flat description that can be sent as
 * XML. FromKind reads every value through a transaction. ReadXml and WriteXml use a custom Kind
 * element with attributes and a fixed order of child elements. Rebuilding a kind in a NodeSet
 * takes four calls in order: DeclareDataKind, then SetDataParentKey,
 * SetDataPropertiesAndContributors and SetMandatoryAndModalAttributes. Each later call finds the
 * kind again by Name, and also finds the kinds named by ParentKindCode, CoreKinds, key kinds and
 * hops, so all of those kinds must already be declared in the NodeSet.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;
using System.Globalization;

namespace Norrizo.Ralvivia.CommunicationData
{
	[Serializable]
	public class ComKind
	{
		public enum kindType {Tree, Link, Only, Heap};
		[XmlAttribute]
		public kindType Type;	// Tree (0), Link (1), Only (2) or Heap (3),
		[XmlAttribute]
		public string Name;
		public string Plural;
		public string Description;
		public bool AreTypedConstantsGenerated;
		public LazyLoadingStatus LazyLoading;
		public bool IsReferenceData;
		/// <summary>
		/// Codes of the core kinds. An empty array marks a base kind (see isBase), and many
		/// branches below test that.
		/// </summary>
		public string[] CoreKinds;
		/// <summary>
		/// Built only for tree kinds with no core kinds; getKeyField returns null for any other
		/// kind.
		/// </summary>
		public ComKey Key;
		[XmlElement("ParentKind")]
		public string ParentKindCode;					// null if parent kind not defined
		[XmlArrayItem("Property")]
		public ComProperty[] Properties;
		[XmlArrayItem("KeyKind")]
		public ComKeyKind[] KeyKinds;					// null if Type != link
		[XmlArray("Hops"), XmlArrayItem("Hop")]
		public ComHop[] Contributors;					// null if Type != heap
		public bool OnlyIsMandatory;					// valid only for only kind
		public bool BaseOnlyIsModal;
		public bool BaseMonoParentKindCanBeFrozen;		// valid for tree and only kinds
		public ComParentConstraints ParentConstraints;

		public static ComKind FromKind(Kind kind, BaseTransaction transaction)
		{
			return new ComKind(kind, transaction);
		}

		private ComKind()
		{
		}

		/// <summary>
		/// Fills the fields from a Kind element and moves the reader past it, so the caller can go
		/// on with the next sibling.
		/// </summary>
		internal ComKind(XmlReader reader)
		{
			ReadXml(reader);
		}

		/// <summary>
		/// The three flags set at the end stay false for link and heap kinds. Tree kinds copy only
		/// CanBeFrozen.
		/// </summary>
		private ComKind(Kind kind, BaseTransaction transaction)
		{
			Type = getKindType(kind);
			Name = kind.GetCode(transaction);
			Plural = kind.GetPlural(transaction);
			Description = kind.GetDescription(transaction);
			AreTypedConstantsGenerated = kind.GetAreTypedConstantsGenerated(transaction);
			LazyLoading = kind.GetLazyLoading(transaction);
			IsReferenceData = kind.GetIsReferenceData(transaction);
			ParentKindCode = getParentKind(kind, transaction);
			CoreKinds = getCoreKinds(kind, transaction);
			Key = getKeyField(kind, transaction);
			Properties = getComProperties(kind, transaction);
			KeyKinds = getComKeyKinds(kind, transaction);
			Contributors = getHop(kind, transaction);
			ParentConstraints = ComParentConstraints.ToCom(kind, transaction);
			if (kind is OnlyKind)
			{
				OnlyIsMandatory = ((OnlyKind)kind).GetIsMandatory(transaction);
				BaseOnlyIsModal = ((OnlyKind)kind).GetIsModal(transaction);
				BaseMonoParentKindCanBeFrozen = ((OnlyKind)kind).GetCanBeFrozen(transaction);
			}
			if (kind is TreeKind)
			{
				BaseMonoParentKindCanBeFrozen = ((TreeKind)kind).GetCanBeFrozen(transaction);
			}
		}

		/// <summary>
		/// Any Kind subclass other than the four handled here throws, so a new subclass needs a
		/// branch here and in createKind.
		/// </summary>
		kindType getKindType(Kind kind)
		{
			if (kind is TreeKind)
				return kindType.Tree;
			else if (kind is LinkKind)
				return kindType.Link;
			else if (kind is OnlyKind)
				return kindType.Only;
			else if (kind is HeapKind)
				return kindType.Heap;
			else
				throw new NotImplementedException("'" + kind.GetType().Name + "' type not managed");
		}

		/// <summary>
		/// Returns a code only for base tree or only kinds whose parent is set. Mode kinds and the
		/// other types give null.
		/// </summary>
		string getParentKind(Kind kind, BaseTransaction transaction)
		{
			if (kind.IsBaseKind)
			{
				if (kind is TreeKind)
				{
					if (((TreeKind)kind).GetParentKind(transaction) != null)
						return ((TreeKind)kind).GetParentKind(transaction).GetCode(transaction);
				}
				if (kind is OnlyKind)
				{
					if (((OnlyKind)kind).GetParentKind(transaction) != null)
						return ((OnlyKind)kind).GetParentKind(transaction).GetCode(transaction);
				}
			}

			return null;
		}

		/// <summary>
		/// Gives an empty array, not null, when the kind has no core kinds; isBase relies on this.
		/// </summary>
		string[] getCoreKinds(Kind kind, BaseTransaction transaction)
		{
			List<string> result = new List<string>();
			foreach (Kind coreKind in kind.GetCoreKinds(transaction))
				result.Add(coreKind.GetCode(transaction));
			return result.ToArray();
		}

		/// <summary>
		/// This test gives the same result as isBase: non-tree kinds and tree kinds with core kinds
		/// get null. That is why WriteXml writes Key only for base tree kinds.
		/// </summary>
		ComKey getKeyField(Kind kind, BaseTransaction transaction)
		{
			if (!(kind is TreeKind) || kind.GetCoreKinds(transaction).Count > 0)
				return null;
			return ComKey.ToComKey(((TreeKind)kind).GetKey(transaction), transaction);
		}

		ComProperty[] getComProperties(Kind kind, BaseTransaction transaction)
		{
			List<ComProperty> comProperties = new List<ComProperty>();
			foreach (Property property in kind.GetProperties(transaction))
				if (property.Kind == kind)
					comProperties.Add(ComProperty.FromProperty(property, transaction));
			return comProperties.ToArray();
		}

		/// <summary>
		/// Gives null for non-link kinds. A link kind that is not base and has no core kinds gives
		/// an empty array. Only key kinds whose LinkKind is this kind are kept.
		/// </summary>
		ComKeyKind[] getComKeyKinds(Kind kind, BaseTransaction transaction)
		{
			if (!(kind is LinkKind))
				return null;

			List<ComKeyKind> comKeyKinds = new List<ComKeyKind>();
			if (kind.IsBaseKind || kind.GetCoreKinds(transaction).Count != 0)
			{
				foreach (KeyKind keyKind in ((LinkKind)kind).KeyKinds[transaction])
					if (keyKind.LinkKind == kind)
						comKeyKinds.Add(ComKeyKind.FromComKeyKind(keyKind, transaction));
			}
			return comKeyKinds.ToArray();
		}

		/// <summary>
		/// Gives null for non-heap kinds, otherwise one hop per contributor kind, in the order the
		/// transaction lists them.
		/// </summary>
		ComHop[] getHop(Kind kind, BaseTransaction transaction)
		{
			if (!(kind is HeapKind))
				return null;

			List<ComHop> comHops = new List<ComHop>();
			foreach (Kind obtainableComponentKind in ((HeapKind)kind).GetContributorKinds(transaction)[transaction])
				comHops.Add(ComHop.New(obtainableComponentKind, transaction));
			return comHops.ToArray();
		}

		/// <summary>
		/// First stage of the rebuild. It creates the kind and sets only its own scalar attributes.
		/// Links to other kinds are left to later stages so every kind referenced by code exists
		/// first. For Name "Root" the NodeSet's existing root kind gets these values.
		/// </summary>
		public void DeclareDataKind(NodeSet nodeSet, BaseTransaction transaction)
		{
			Kind kind = createKind(nodeSet, transaction);
			kind.SetPlural(Plural, transaction);
			kind.SetDescription(Description, transaction);
			kind.SetAreTypedConstantsGenerated(AreTypedConstantsGenerated, transaction);
			kind.SetLazyLoading(LazyLoading, transaction);
			kind.SetIsReferenceData(IsReferenceData, transaction);
			if (kind.IsBaseKind && kind is OnlyKind)
				((OnlyKind)kind).SetCanBeFrozen(BaseMonoParentKindCanBeFrozen, transaction);
			if (kind.IsBaseKind && kind is TreeKind)
				((TreeKind)kind).SetCanBeFrozen(BaseMonoParentKindCanBeFrozen, transaction);
		}

		/// <summary>
		/// Second stage. For base tree kinds, setParentRelations inserts the key before it sets the
		/// parent. Core kinds are then attached from their codes.
		/// </summary>
		public void SetDataParentKey(NodeSet nodeSet, BaseTransaction transaction)
		{
			Kind kind = nodeSet.FindKind(Name, transaction);
			setParentRelations(kind, transaction);
			addCoreKinds(kind, transaction);
		}

		/// <summary>
		/// Third stage. Heap contributors are applied before properties, then parent constraints if
		/// any were given.
		/// </summary>
		public void SetDataPropertiesAndContributors(NodeSet nodeSet, BaseTransaction transaction)
		{
			Kind kind = nodeSet.FindKind(Name, transaction);
			if (kind is HeapKind && Contributors != null)
				foreach (ComHop comHeapComponent in Contributors)
					comHeapComponent.ToHeapObtainableParent((HeapKind)kind, kind.NodeSet, transaction);
			addProperties(kind, transaction);
			if (ParentConstraints != null)
				ParentConstraints.SetKind(kind, transaction);
		}

		/// <summary>
		/// Fourth stage. Mandatory applies to every only kind. Modal applies only to base only
		/// kinds.
		/// </summary>
		public void SetMandatoryAndModalAttributes(NodeSet nodeSet, BaseTransaction transaction)
		{
			Kind kind = nodeSet.FindKind(Name, transaction);
			if (kind is OnlyKind)
			{
				((OnlyKind)kind).SetIsMandatory(OnlyIsMandatory, transaction);

				if (kind.IsBaseKind)
					((OnlyKind)kind).SetIsModal(BaseOnlyIsModal, transaction);
			}
		}

		/// <summary>
		/// Type picks the class and isBase picks Base or Mode. Example: Type Tree, Name "Order",
		/// empty CoreKinds gives a Base TreeKind, while CoreKinds ["X"] gives a Mode TreeKind. Name
		/// "Root" returns nodeSet.RootKind whatever CoreKinds holds.
		/// </summary>
		Kind createKind(NodeSet nodeSet, BaseTransaction transaction)
		{
			switch(Type)
			{
			case kindType.Tree:
				if (isRoot)
					return nodeSet.RootKind;
				else if (isBase)
					return new TreeKind(nodeSet, transaction, Name, KindType.Base);
				else
					return new TreeKind(nodeSet, transaction, Name, KindType.Mode);
			case kindType.Link:
				if (isBase)
					return new LinkKind(nodeSet, transaction, Name, KindType.Base);
				else
					return new LinkKind(nodeSet, transaction, Name, KindType.Mode);
			case kindType.Only:
				if (isBase)
					return new OnlyKind(nodeSet, transaction, Name, KindType.Base);
				else
					return new OnlyKind(nodeSet, transaction, Name, KindType.Mode);
			case kindType.Heap:
				if (isBase)
					return new HeapKind(nodeSet, transaction, Name, KindType.Base);
				else
					return new HeapKind(nodeSet, transaction, Name, KindType.Mode);
			}
			// Reached only when Type holds a value outside the four named members, for example an
			// integer cast into the enum.
			throw new NotImplementedException("Unknown type '" + Type + "'");
		}

		/// <summary>
		/// CoreKinds must not be null here. ReadXml always sets at least an empty array.
		/// </summary>
		void addCoreKinds(Kind kind, BaseTransaction transaction)
		{
			foreach (string coreKindCode in CoreKinds)
			{
				Kind coreKind = kind.NodeSet.FindKind(coreKindCode, transaction);
				kind.AddCoreKind(coreKind, transaction);
			}
		}

		/// <summary>
		/// Mode kinds are skipped entirely. For a tree kind an empty ParentKindCode counts as no
		/// parent. For an only kind only null does. Base link kinds need a non-null KeyKinds. Heap
		/// kinds get their contributors in the next stage instead.
		/// </summary>
		void setParentRelations(Kind kind, BaseTransaction transaction)
		{
			if (!kind.IsBaseKind)
				return;

			if (kind is TreeKind)
			{
				if (Key != null)
					Key.InsertKey((TreeKind)kind, transaction);
				if (!string.IsNullOrEmpty(ParentKindCode))
					((TreeKind)kind).SetParentKind(kind.NodeSet.FindKind(ParentKindCode, transaction), transaction);
			}
			else if (kind is OnlyKind)
			{
				if (ParentKindCode != null)
					((OnlyKind)kind).SetParentKind(kind.NodeSet.FindKind(ParentKindCode, transaction), transaction);
			}
			else if (kind is LinkKind)
			{
				foreach (ComKeyKind comKeyKind in KeyKinds)
					comKeyKind.ToKeyKind((LinkKind)kind, kind.NodeSet, transaction);
			}
			else if (kind is HeapKind)
			{
			}
			else
				throw new NotImplementedException("Unknow type '" + kind.GetType().Name + "'");
		}

		/// <summary>
		/// Properties must not be null. ReadXml always allocates it, possibly with length zero.
		/// </summary>
		void addProperties(Kind kind, BaseTransaction transaction)
		{
			foreach (ComProperty comProperty in Properties)
				comProperty.InsertProperty(kind, transaction);
		}

		/// <summary>
		/// Derived from this object's CoreKinds, not from Kind.IsBaseKind, so it works before any
		/// Kind exists. It needs CoreKinds to be non-null.
		/// </summary>
		bool isBase { get { return CoreKinds.Length == 0; } }
		bool isRoot { get { return Name == "Root"; } }

		/// <summary>
		/// Falls back to the type name when Name is null or empty.
		/// </summary>
		public override string ToString()
		{
			if (!string.IsNullOrEmpty(Name))
				return Name;
			return base.ToString();
		}

		#region XmlSerialization

		public System.Xml.Schema.XmlSchema GetSchema()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Does nothing unless the reader's content is a Kind element. All attributes are read
		/// first. Child elements are then read in the same order WriteXml writes them, and that
		/// order must stay matched.
		/// </summary>
		public void ReadXml(System.Xml.XmlReader reader)
		{
			if (reader.MoveToContent() == System.Xml.XmlNodeType.Element && reader.LocalName == "Kind")
			{
				Name = reader["Name"];
				// Enum.Parse throws if Type is missing or names no member, and the same holds for
				// LazyLoading below.
				Type = (kindType)Enum.Parse(typeof(kindType), reader["Type"]);
				Description = reader["Description"];
				// The "<null>" marker written at WriteXml lets a null Plural come back as null,
				// separate from an empty string.
				Plural = reader["Plural"] == "<null>" ? null : reader["Plural"];
				AreTypedConstantsGenerated = bool.Parse(reader["Constants"]);
				LazyLoading = (LazyLoadingStatus)Enum.Parse(typeof(LazyLoadingStatus), reader["LazyLoading"]);
				IsReferenceData = (reader["IsReferenceData"] != null) && bool.Parse(reader["IsReferenceData"]); // attribut qui peut ne pas exister => si on remplace Client, on a pas un attribut vide, mais pas d'attribut
				ParentKindCode = reader["Parent"];
				// Example: "A,B" gives ["A","B"]. A missing or empty attribute gives an empty
				// array, which makes the kind base for every later isBase test.
				CoreKinds = !String.IsNullOrEmpty(reader["CoreKinds"]) ? reader["CoreKinds"].Split(',') : new string[0];
				if (Type == kindType.Only)
				{
					string onlyIsMandatoryString = reader["OnlyIsMandatory"];
					// Left false when the attribute is absent.
					if (!String.IsNullOrEmpty(onlyIsMandatoryString))
						OnlyIsMandatory = bool.Parse(onlyIsMandatoryString);
					if (isBase)
					{
						BaseOnlyIsModal = bool.Parse(reader["BaseOnlyIsModal"]);
						// bool.Parse throws on a missing or malformed value, so the empty catch
						// leaves the flag false in that case. The tree branch below does the same.
						try
						{
							BaseMonoParentKindCanBeFrozen = bool.Parse(reader["BaseMonoParentKindCanBeFrozen"]);
						}
						catch {}
					}
				}
				if (isBase && Type == kindType.Tree)
				{
					try
					{
						BaseMonoParentKindCanBeFrozen = bool.Parse(reader["BaseMonoParentKindCanBeFrozen"]);
					}
					catch {}
				}
				// These counts say how many child elements of each sort follow, because the loops
				// below read exactly that many.
				int propertiesLength = int.Parse(reader["PropertiesLength"], CultureInfo.InvariantCulture);
				int keyKindsLength = 0;
				if (Type == kindType.Link &&isBase)
					keyKindsLength = int.Parse(reader["KeyKindsLength"], CultureInfo.InvariantCulture);
				int contributorsLength = 0;
				if (Type == kindType.Heap &&isBase)
                    contributorsLength = int.Parse(reader["ContributorsLength"],CultureInfo.InvariantCulture);
				// Moves from the start tag to the first child. Every nested constructor below
				// reads from this position and advances it.
				reader.Read();
				if (Type == kindType.Tree && isBase)
					Key = new ComKey(reader);
				if (Type == kindType.Link &&isBase)
				{
					KeyKinds = new ComKeyKind[keyKindsLength];
					for (int i = 0; i < keyKindsLength; i++)
						KeyKinds[i] = new ComKeyKind(reader);
				}
				if (Type == kindType.Heap &&isBase)
				{
					Contributors = new ComHop[contributorsLength];
					for (int i = 0; i < contributorsLength; i++)
						Contributors[i] = new ComHop(reader);
				}
				// Always read, whatever the type, and it comes before the properties.
				ParentConstraints = new ComParentConstraints(reader);
				Properties = new ComProperty[propertiesLength];
				for (int i = 0; i < propertiesLength; i++)
					Properties[i] = new ComProperty(reader);

				reader.MoveToContent(); // car le parser de .Net ignore les whiteSpace
				if (reader.NodeType == XmlNodeType.EndElement && reader.LocalName == "Kind")
					reader.Read();
			}
		}

		/// <summary>
		/// Writes counts as attributes ahead of the children so ReadXml can size its arrays. The
		/// type checks here mirror those in ReadXml.
		/// </summary>
		public void WriteXml(System.Xml.XmlWriter writer)
		{
			writer.WriteStartElement("Kind");
			writer.WriteAttributeString("Name", Name);
			writer.WriteAttributeString("Type", Type.ToString());
			writer.WriteAttributeString("Description", Description);
			writer.WriteAttributeString("Plural", Plural == null ? "<null>" : Plural);
			writer.WriteAttributeString("Constants", AreTypedConstantsGenerated.ToString(CultureInfo.InvariantCulture));
			writer.WriteAttributeString("LazyLoading", LazyLoading.ToString());
			writer.WriteAttributeString("IsReferenceData", IsReferenceData.ToString(CultureInfo.InvariantCulture));
			writer.WriteAttributeString("Parent", ParentKindCode);
			// Example: ["A","B"] becomes "A,B", and an empty array becomes "".
			string coreKindsString = "";
			foreach (string coreKind in CoreKinds)
			{
				if (!String.IsNullOrEmpty(coreKindsString))
					coreKindsString += ",";
				coreKindsString += coreKind;
			}
			writer.WriteAttributeString("CoreKinds", coreKindsString);
			if (Type == kindType.Only)
			{
				writer.WriteAttributeString("OnlyIsMandatory", OnlyIsMandatory.ToString(CultureInfo.InvariantCulture));
				if (isBase)
				{
					writer.WriteAttributeString("BaseOnlyIsModal", BaseOnlyIsModal.ToString(CultureInfo.InvariantCulture));
					writer.WriteAttributeString("BaseMonoParentKindCanBeFrozen", BaseMonoParentKindCanBeFrozen.ToString(CultureInfo.InvariantCulture));
				}
			}
			if (Type == kindType.Tree && isBase)
			{
					writer.WriteAttributeString("BaseMonoParentKindCanBeFrozen", BaseMonoParentKindCanBeFrozen.ToString(CultureInfo.InvariantCulture));
			}
			// Properties and ParentConstraints must not be null. Base link kinds need KeyKinds,
			// base heap kinds need Contributors, and base tree kinds need Key.
			writer.WriteAttributeString("PropertiesLength", Properties.Length.ToString(CultureInfo.InvariantCulture));
			if (Type == kindType.Link && isBase)
				writer.WriteAttributeString("KeyKindsLength", KeyKinds.Length.ToString(CultureInfo.InvariantCulture));
			if (Type == kindType.Heap && isBase)
                writer.WriteAttributeString("ContributorsLength", Contributors.Length.ToString(CultureInfo.InvariantCulture));
			// Child order is Key, key kinds, hops, ParentConstraints, then properties. Changing it
			// breaks ReadXml.
			if (Type == kindType.Tree && isBase)
				Key.WriteXml(writer);
			if (Type == kindType.Link && isBase)
				foreach (ComKeyKind keyKind in KeyKinds)
					keyKind.WriteXml(writer);
			if (Type == kindType.Heap && isBase)
				foreach (ComHop component in Contributors)
					component.WriteXml(writer);
			ParentConstraints.WriteXml(writer);
			foreach (ComProperty property in Properties)
				property.WriteXml(writer);
			writer.WriteEndElement();
		}

		#endregion
	}
}
