/*
 * Builds typed collections from the nodes found directly under each root in this list of Root
 * wrappers. Each property walks the roots in list order and looks up children under a key taken
 * from typedRuleSet.Structure. It wraps every match with the element type's static New factory and
 * the shared typedRuleSet, then returns the wraps in a new collection bound to that same
 * typedRuleSet. Two lookup shapes occur: Child, which yields at most one node per root and is
 * checked for null, and Children, which yields every matching node. Nothing is cached, so each
 * read rebuilds its collection from the nodes as they stand at that moment.
 */
using System.Collections.Generic;
using WritableNodeSetSpace = Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// A collection of Root wrappers. The typedRuleSet field used throughout comes from the base
	/// class, which both constructors feed, so every collection built here carries the rule set of
	/// this list.
	/// </summary>
	public class Roots : __TypedRuleSetObjectList<Root>
	{
		/// <summary>
		/// Hands an existing UniqueLinkedList of roots to the base. Because it is internal, only
		/// code in this assembly can create a Roots.
		/// </summary>
		internal Roots(TypedRuleSet typedRuleSet, UniqueLinkedList<Root> enumerator) : base(typedRuleSet, enumerator)
		{
		}

		/// <summary>
		/// The same as the other constructor, but it takes a List, so roots already gathered into a
		/// List can be wrapped without converting them first.
		/// </summary>
		internal Roots(TypedRuleSet typedRuleSet, List<Root> enumerator) : base(typedRuleSet, enumerator)
		{
		}

		public Root Root
		{
			get
			{
				// Returns the rule set's own Root, not an item of this list, so the value is the
				// same whether the list is empty or holds several roots.
				return typedRuleSet.Root;
			}
		}

/// <summary>
/// Gathers the RootPrivate child of each root. A root adds at most one item, so two roots where
/// only one has that child give a one-item collection.
/// </summary>
public RootPrivates RootPrivates
{
	get
	{
		// A new list is made on every read, so the result reflects the nodes at the moment of the
		// call and two reads return distinct collection objects.
		UniqueLinkedList<RootPrivate> result = new UniqueLinkedList<RootPrivate>();
		foreach (Root m in this)
		{
			// Child looks up the single node stored under the RootPrivate key from the shared
			// Structure. The null check that follows treats an absent child as normal, not as an
			// error.
			WritableNodeSetSpace.Node node = m.Node.Child(typedRuleSet.Structure.RootPrivate);
			if (node!= null)
			{
				// The explicit cast to OnlyNode throws InvalidCastException if the node under this
				// key is of another kind. The key and the node kind must therefore stay in step
				// when the structure changes.
				result.Add(RootPrivate.New(typedRuleSet, (WritableNodeSetSpace.OnlyNode)node));
			}
		}
		// With an empty Roots list, or no root carrying the child, the loop adds nothing, and an
		// empty RootPrivates is returned rather than null.
		return new RootPrivates(typedRuleSet, result);
	}
}

/// <summary>
/// The same single-child lookup as RootPrivates, but under the RsaPublicKey key. At most one key
/// per root is wrapped, and the result follows root order.
/// </summary>
public RsaPublicKeys RsaPublicKeys
{
	get
	{
		UniqueLinkedList<RsaPublicKey> result = new UniqueLinkedList<RsaPublicKey>();
		foreach (Root m in this)
		{
			WritableNodeSetSpace.Node node = m.Node.Child(typedRuleSet.Structure.RsaPublicKey);
			if (node!= null)
			{
				result.Add(RsaPublicKey.New(typedRuleSet, (WritableNodeSetSpace.OnlyNode)node));
			}
		}
		return new RsaPublicKeys(typedRuleSet, result);
	}
}

/// <summary>
/// A single-child lookup for Config. It differs from the other single-child properties only in the
/// node kind it expects.
/// </summary>
public Configs Configs
{
	get
	{
		UniqueLinkedList<Config> result = new UniqueLinkedList<Config>();
		foreach (Root m in this)
		{
			WritableNodeSetSpace.Node node = m.Node.Child(typedRuleSet.Structure.Config);
			if (node!= null)
			{
				// The cast target here is HeapNode, not OnlyNode, so the Config key must refer to
				// nodes of that kind. Any other kind raises InvalidCastException on read.
				result.Add(Config.New(typedRuleSet, (WritableNodeSetSpace.HeapNode)node));
			}
		}
		return new Configs(typedRuleSet, result);
	}
}

/// <summary>
/// Collects every Editor child of every root, not just the first. Items appear in root order, and
/// within each root in the order Children returns them.
/// </summary>
public Editors Editors
{
	get
	{
		UniqueLinkedList<Editor> result = new UniqueLinkedList<Editor>();
		foreach(Root rootLoop in this)
		{
			// Children returns all nodes under the Editor key. For two roots holding three and
			// zero editors, the result has three items, all from the first root.
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.Editor))
			{
				// Each node is cast to TreeNode, the kind most multi-child properties here expect.
				// A node of another kind under this key throws and ends the whole read, so no
				// partial collection is returned.
				result.Add(Editor.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		// Wraps the list with the same typedRuleSet the items were created with, keeping the items
		// and their collection tied to one rule set.
		return new Editors(typedRuleSet, result);
	}
}

/// <summary>
/// Gathers every AttributeEditor child across all roots, with the same root-then-child order and
/// the same TreeNode cast as Editors.
/// </summary>
public AttributeEditors AttributeEditors
{
	get
	{
		UniqueLinkedList<AttributeEditor> result = new UniqueLinkedList<AttributeEditor>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.AttributeEditor))
			{
				result.Add(AttributeEditor.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new AttributeEditors(typedRuleSet, result);
	}
}

/// <summary>
/// Collects every StateEditor node under every root. A root with none adds nothing, and an empty
/// result is still a StateEditors object, not null.
/// </summary>
public StateEditors StateEditors
{
	get
	{
		UniqueLinkedList<StateEditor> result = new UniqueLinkedList<StateEditor>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.StateEditor))
			{
				result.Add(StateEditor.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new StateEditors(typedRuleSet, result);
	}
}

/// <summary>
/// Reads only the FieldEditor key. The string, bool, int, double, decimal, date-time, rank, icon
/// and image field editor properties below each read their own separate key, so their nodes are not
/// returned here.
/// </summary>
public FieldEditors FieldEditors
{
	get
	{
		UniqueLinkedList<FieldEditor> result = new UniqueLinkedList<FieldEditor>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.FieldEditor))
			{
				result.Add(FieldEditor.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new FieldEditors(typedRuleSet, result);
	}
}

/// <summary>
/// Reads the StringFieldEditor key across all roots. A root holding two such nodes adds both, next
/// to each other, before the next root's nodes.
/// </summary>
public StringFieldEditors StringFieldEditors
{
	get
	{
		UniqueLinkedList<StringFieldEditor> result = new UniqueLinkedList<StringFieldEditor>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.StringFieldEditor))
			{
				result.Add(StringFieldEditor.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new StringFieldEditors(typedRuleSet, result);
	}
}

public BoolFieldEditors BoolFieldEditors
{
	get
	{
		UniqueLinkedList<BoolFieldEditor> result = new UniqueLinkedList<BoolFieldEditor>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.BoolFieldEditor))
			{
				result.Add(BoolFieldEditor.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new BoolFieldEditors(typedRuleSet, result);
	}
}

/// <summary>
/// Collects IntFieldEditor nodes with the TreeNode cast. The work grows with the total number of
/// matching children and is repeated on every read.
/// </summary>
public IntFieldEditors IntFieldEditors
{
	get
	{
		UniqueLinkedList<IntFieldEditor> result = new UniqueLinkedList<IntFieldEditor>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.IntFieldEditor))
			{
				result.Add(IntFieldEditor.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new IntFieldEditors(typedRuleSet, result);
	}
}

public DoubleFieldEditors DoubleFieldEditors
{
	get
	{
		UniqueLinkedList<DoubleFieldEditor> result = new UniqueLinkedList<DoubleFieldEditor>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.DoubleFieldEditor))
			{
				result.Add(DoubleFieldEditor.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new DoubleFieldEditors(typedRuleSet, result);
	}
}

public DecimalFieldEditors DecimalFieldEditors
{
	get
	{
		UniqueLinkedList<DecimalFieldEditor> result = new UniqueLinkedList<DecimalFieldEditor>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.DecimalFieldEditor))
			{
				result.Add(DecimalFieldEditor.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new DecimalFieldEditors(typedRuleSet, result);
	}
}

/// <summary>
/// The same multi-child walk for the DateTimeFieldEditor key. Its output is separate from
/// DateTimeTreeKindAccuracies, which reads another key.
/// </summary>
public DateTimeFieldEditors DateTimeFieldEditors
{
	get
	{
		UniqueLinkedList<DateTimeFieldEditor> result = new UniqueLinkedList<DateTimeFieldEditor>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.DateTimeFieldEditor))
			{
				result.Add(DateTimeFieldEditor.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new DateTimeFieldEditors(typedRuleSet, result);
	}
}

public RankFieldEditors RankFieldEditors
{
	get
	{
		UniqueLinkedList<RankFieldEditor> result = new UniqueLinkedList<RankFieldEditor>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.RankFieldEditor))
			{
				result.Add(RankFieldEditor.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new RankFieldEditors(typedRuleSet, result);
	}
}

public IconFieldEditors IconFieldEditors
{
	get
	{
		UniqueLinkedList<IconFieldEditor> result = new UniqueLinkedList<IconFieldEditor>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.IconFieldEditor))
			{
				result.Add(IconFieldEditor.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new IconFieldEditors(typedRuleSet, result);
	}
}

public ImageFieldEditors ImageFieldEditors
{
	get
	{
		UniqueLinkedList<ImageFieldEditor> result = new UniqueLinkedList<ImageFieldEditor>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.ImageFieldEditor))
			{
				result.Add(ImageFieldEditor.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new ImageFieldEditors(typedRuleSet, result);
	}
}

/// <summary>
/// Gathers TriggerEditor nodes. Like every property here, it reads the roots currently in this
/// list, so a Roots holding a subset of roots gives a subset of editors.
/// </summary>
public TriggerEditors TriggerEditors
{
	get
	{
		UniqueLinkedList<TriggerEditor> result = new UniqueLinkedList<TriggerEditor>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.TriggerEditor))
			{
				result.Add(TriggerEditor.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new TriggerEditors(typedRuleSet, result);
	}
}

/// <summary>
/// Collects IpFiltering nodes under every root. With one root holding four, the result holds those
/// four in Children order.
/// </summary>
public IpFilterings IpFilterings
{
	get
	{
		UniqueLinkedList<IpFiltering> result = new UniqueLinkedList<IpFiltering>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.IpFiltering))
			{
				result.Add(IpFiltering.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new IpFilterings(typedRuleSet, result);
	}
}

/// <summary>
/// Reads the Access key with the TreeNode cast. An empty Roots list yields an empty Accesses
/// without touching the node set.
/// </summary>
public Accesses Accesses
{
	get
	{
		UniqueLinkedList<Access> result = new UniqueLinkedList<Access>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.Access))
			{
				result.Add(Access.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new Accesses(typedRuleSet, result);
	}
}

public TextAlignments TextAlignments
{
	get
	{
		UniqueLinkedList<TextAlignment> result = new UniqueLinkedList<TextAlignment>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.TextAlignment))
			{
				result.Add(TextAlignment.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new TextAlignments(typedRuleSet, result);
	}
}

public FontStyles FontStyles
{
	get
	{
		UniqueLinkedList<FontStyle> result = new UniqueLinkedList<FontStyle>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.FontStyle))
			{
				result.Add(FontStyle.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new FontStyles(typedRuleSet, result);
	}
}

public FontFamilies FontFamilies
{
	get
	{
		UniqueLinkedList<FontFamily> result = new UniqueLinkedList<FontFamily>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.FontFamily))
			{
				result.Add(FontFamily.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new FontFamilies(typedRuleSet, result);
	}
}

/// <summary>
/// Gathers Color nodes across roots. Keep it distinct from TextStyles and FontStyles, which read
/// their own keys.
/// </summary>
public Colors Colors
{
	get
	{
		UniqueLinkedList<Color> result = new UniqueLinkedList<Color>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.Color))
			{
				result.Add(Color.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new Colors(typedRuleSet, result);
	}
}

public ImageLayouts ImageLayouts
{
	get
	{
		UniqueLinkedList<ImageLayout> result = new UniqueLinkedList<ImageLayout>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.ImageLayout))
			{
				result.Add(ImageLayout.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new ImageLayouts(typedRuleSet, result);
	}
}

public IconSizes IconSizes
{
	get
	{
		UniqueLinkedList<IconSize> result = new UniqueLinkedList<IconSize>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.IconSize))
			{
				result.Add(IconSize.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new IconSizes(typedRuleSet, result);
	}
}

public Icons Icons
{
	get
	{
		UniqueLinkedList<Icon> result = new UniqueLinkedList<Icon>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.Icon))
			{
				result.Add(Icon.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new Icons(typedRuleSet, result);
	}
}

/// <summary>
/// Collects Administrator nodes from each root. AppliArchitects and DataSupervisors below read
/// separate keys, so each returns only its own kind.
/// </summary>
public Administrators Administrators
{
	get
	{
		UniqueLinkedList<Administrator> result = new UniqueLinkedList<Administrator>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.Administrator))
			{
				result.Add(Administrator.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new Administrators(typedRuleSet, result);
	}
}

public AppliArchitects AppliArchitects
{
	get
	{
		UniqueLinkedList<AppliArchitect> result = new UniqueLinkedList<AppliArchitect>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.AppliArchitect))
			{
				result.Add(AppliArchitect.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new AppliArchitects(typedRuleSet, result);
	}
}

public DataSupervisors DataSupervisors
{
	get
	{
		UniqueLinkedList<DataSupervisor> result = new UniqueLinkedList<DataSupervisor>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.DataSupervisor))
			{
				result.Add(DataSupervisor.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new DataSupervisors(typedRuleSet, result);
	}
}

public TextStyles TextStyles
{
	get
	{
		UniqueLinkedList<TextStyle> result = new UniqueLinkedList<TextStyle>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.TextStyle))
			{
				result.Add(TextStyle.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new TextStyles(typedRuleSet, result);
	}
}

public IconFilters IconFilters
{
	get
	{
		UniqueLinkedList<IconFilter> result = new UniqueLinkedList<IconFilter>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.IconFilter))
			{
				result.Add(IconFilter.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new IconFilters(typedRuleSet, result);
	}
}

public LazyLoadings LazyLoadings
{
	get
	{
		UniqueLinkedList<LazyLoading> result = new UniqueLinkedList<LazyLoading>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.LazyLoading))
			{
				result.Add(LazyLoading.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new LazyLoadings(typedRuleSet, result);
	}
}

/// <summary>
/// Reads the StorageMode key across all roots, in root order, then child order.
/// </summary>
public StorageModes StorageModes
{
	get
	{
		UniqueLinkedList<StorageMode> result = new UniqueLinkedList<StorageMode>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.StorageMode))
			{
				result.Add(StorageMode.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new StorageModes(typedRuleSet, result);
	}
}

public MigrationBehaviours MigrationBehaviours
{
	get
	{
		UniqueLinkedList<MigrationBehaviour> result = new UniqueLinkedList<MigrationBehaviour>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.MigrationBehaviour))
			{
				result.Add(MigrationBehaviour.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new MigrationBehaviours(typedRuleSet, result);
	}
}

/// <summary>
/// Gathers DateTimeTreeKindAccuracy nodes. The result type's plural ends in Accuracies, but the
/// walk is the same as for the other multi-child properties.
/// </summary>
public DateTimeTreeKindAccuracies DateTimeTreeKindAccuracies
{
	get
	{
		UniqueLinkedList<DateTimeTreeKindAccuracy> result = new UniqueLinkedList<DateTimeTreeKindAccuracy>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.DateTimeTreeKindAccuracy))
			{
				result.Add(DateTimeTreeKindAccuracy.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new DateTimeTreeKindAccuracies(typedRuleSet, result);
	}
}

public DataTypes DataTypes
{
	get
	{
		UniqueLinkedList<DataType> result = new UniqueLinkedList<DataType>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.DataType))
			{
				result.Add(DataType.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new DataTypes(typedRuleSet, result);
	}
}

		/// <summary>
		/// A single-child lookup like RootPrivates, returning at most one ServiceInformation per
		/// root. The this.typedRuleSet passed to New is the same field the other properties read.
		/// </summary>
		public ServiceInformation_List ServiceInformation_List
		{
			get
			{
				Norrizo.Tools.Common.UniqueLinkedList<ServiceInformation> result = new UniqueLinkedList<ServiceInformation>();
				foreach (Root m in this)
				{
					WritableNodeSetSpace.Node node = m.Node.Child(typedRuleSet.Structure.ServiceInformation);
					if (node!= null)
					{
						// Cast to OnlyNode, matching the other single-child properties apart from
						// Config.
						result.Add(ServiceInformation.New(this.typedRuleSet, (WritableNodeSetSpace.OnlyNode)node));
					}
				}
				return new ServiceInformation_List(typedRuleSet, result);
			}
		}

/// <summary>
/// Takes the one AddOnManager child of each root where present. Three roots with one each give
/// three items, and roots without it are skipped.
/// </summary>
public AddOnManagers AddOnManagers
{
	get
	{
		UniqueLinkedList<AddOnManager> result = new UniqueLinkedList<AddOnManager>();
		foreach (Root m in this)
		{
			WritableNodeSetSpace.Node node = m.Node.Child(typedRuleSet.Structure.AddOnManager);
			if (node!= null)
			{
				result.Add(AddOnManager.New(typedRuleSet, (WritableNodeSetSpace.OnlyNode)node));
			}
		}
		return new AddOnManagers(typedRuleSet, result);
	}
}

/// <summary>
/// Unlike AddOnManagers above, this reads every PlugIn child through Children, so one root can add
/// many plug-ins.
/// </summary>
public PlugIns PlugIns
{
	get
	{
		UniqueLinkedList<PlugIn> result = new UniqueLinkedList<PlugIn>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.PlugIn))
			{
				result.Add(PlugIn.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new PlugIns(typedRuleSet, result);
	}
}

/// <summary>
/// A single-child lookup for WebServer. Each root adds zero or one item, and the cast expects
/// OnlyNode.
/// </summary>
public WebServers WebServers
{
	get
	{
		UniqueLinkedList<WebServer> result = new UniqueLinkedList<WebServer>();
		foreach (Root m in this)
		{
			WritableNodeSetSpace.Node node = m.Node.Child(typedRuleSet.Structure.WebServer);
			if (node!= null)
			{
				result.Add(WebServer.New(typedRuleSet, (WritableNodeSetSpace.OnlyNode)node));
			}
		}
		return new WebServers(typedRuleSet, result);
	}
}

/// <summary>
/// Collects ComboBoxBehavior nodes from all roots with the TreeNode cast.
/// </summary>
public ComboBoxBehaviors ComboBoxBehaviors
{
	get
	{
		UniqueLinkedList<ComboBoxBehavior> result = new UniqueLinkedList<ComboBoxBehavior>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.ComboBoxBehavior))
			{
				result.Add(ComboBoxBehavior.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new ComboBoxBehaviors(typedRuleSet, result);
	}
}

/// <summary>
/// Reads the SystemIncomingEvent key. The time-based, calendar, cyclical, period-based and
/// week-based incoming event properties each read a different key, so none of them overlap in what
/// they look up.
/// </summary>
public SystemIncomingEvents SystemIncomingEvents
{
	get
	{
		UniqueLinkedList<SystemIncomingEvent> result = new UniqueLinkedList<SystemIncomingEvent>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.SystemIncomingEvent))
			{
				result.Add(SystemIncomingEvent.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new SystemIncomingEvents(typedRuleSet, result);
	}
}

public TimeBasedIncomingEvents TimeBasedIncomingEvents
{
	get
	{
		UniqueLinkedList<TimeBasedIncomingEvent> result = new UniqueLinkedList<TimeBasedIncomingEvent>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.TimeBasedIncomingEvent))
			{
				result.Add(TimeBasedIncomingEvent.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new TimeBasedIncomingEvents(typedRuleSet, result);
	}
}

public CalendarIncomingEvents CalendarIncomingEvents
{
	get
	{
		UniqueLinkedList<CalendarIncomingEvent> result = new UniqueLinkedList<CalendarIncomingEvent>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.CalendarIncomingEvent))
			{
				result.Add(CalendarIncomingEvent.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new CalendarIncomingEvents(typedRuleSet, result);
	}
}

public CyclicalIncomingEvents CyclicalIncomingEvents
{
	get
	{
		UniqueLinkedList<CyclicalIncomingEvent> result = new UniqueLinkedList<CyclicalIncomingEvent>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.CyclicalIncomingEvent))
			{
				result.Add(CyclicalIncomingEvent.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new CyclicalIncomingEvents(typedRuleSet, result);
	}
}

/// <summary>
/// Gathers PeriodBasedIncomingEvent nodes from every root, in root order, then child order.
/// </summary>
public PeriodBasedIncomingEvents PeriodBasedIncomingEvents
{
	get
	{
		UniqueLinkedList<PeriodBasedIncomingEvent> result = new UniqueLinkedList<PeriodBasedIncomingEvent>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.PeriodBasedIncomingEvent))
			{
				result.Add(PeriodBasedIncomingEvent.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new PeriodBasedIncomingEvents(typedRuleSet, result);
	}
}

public WeekBasedIncomingEvents WeekBasedIncomingEvents
{
	get
	{
		UniqueLinkedList<WeekBasedIncomingEvent> result = new UniqueLinkedList<WeekBasedIncomingEvent>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.WeekBasedIncomingEvent))
			{
				result.Add(WeekBasedIncomingEvent.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new WeekBasedIncomingEvents(typedRuleSet, result);
	}
}

/// <summary>
/// Collects DataProcessingLocation nodes across all roots. It returns an empty collection, not
/// null, when none exist.
/// </summary>
public DataProcessingLocations DataProcessingLocations
{
	get
	{
		UniqueLinkedList<DataProcessingLocation> result = new UniqueLinkedList<DataProcessingLocation>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.DataProcessingLocation))
			{
				result.Add(DataProcessingLocation.New(typedRuleSet, (WritableNodeSetSpace.TreeNode)node));
			}
		}
		return new DataProcessingLocations(typedRuleSet, result);
	}
}

/// <summary>
/// Reads the key PublicRoleKind__Root rather than one named after the element type. It is also the
/// only property here whose nodes are cast to LinkNode.
/// </summary>
public PublicRoleKinds PublicRoleKinds
{
	get
	{
		UniqueLinkedList<PublicRoleKind> result = new UniqueLinkedList<PublicRoleKind>();
		foreach(Root rootLoop in this)
		{
			foreach(WritableNodeSetSpace.Node node in rootLoop.Node.Children(typedRuleSet.Structure.PublicRoleKind__Root))
			{
				// The LinkNode cast throws InvalidCastException for any other node kind under this
				// key, ending the read.
				result.Add(PublicRoleKind.New(typedRuleSet, (WritableNodeSetSpace.LinkNode)node));
			}
		}
		// Built like the others: a fresh PublicRoleKinds over the gathered list, sharing this
		// list's typedRuleSet.
		return new PublicRoleKinds(typedRuleSet, result);
	}
}
	}
}
