using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Describes a Config.
	/// </summary>
    public  class Config : __TypedRuleSetObject
    {
		/// <summary>
		/// Returns the HeapNode that references the Nodes typed by this Config.
		/// </summary>
		public HeapNode HeapNode { get { return (HeapNode)Node; } }

		/// <summary>
		/// Default constructor.
		/// </summary>
        protected Config(TypedRuleSet typedRuleSet, HeapNode configHeapNode)
            : base(typedRuleSet,configHeapNode)
        {
        }

		/// <summary>
		/// Deletes the HeapNode. An exception is thrown,because you should use his contributor instead.
		/// </summary>
		public void Delete()
		{
			// Always throws; a Config's lifetime is bound to its contributor, so removal must go
			// through that object.
			throw new Exception("A HeapNode cannot be directly deleted. You should delete its contributor instead.");
		}
		
        /// <summary>
        /// Factory used in place of the protected constructor so that a node of the wrong structure
        /// type is rejected.
        /// </summary>
        internal static Config New(TypedRuleSet typedRuleSet, HeapNode configHeapNode)
        {
            // A missing node maps to null rather than an exception, so lookups can pass a possibly
            // null child straight through.
            if (configHeapNode == null)
				return null;
            if (configHeapNode.Is(typedRuleSet.Structure.Config))
                return new Config(typedRuleSet,configHeapNode);
		// A non-null node that is not a Config is treated as a caller error, never silently
		// wrapped.
		throw new ArgumentException("Unexpected type of HeapNode."); 
        }

		/// <summary>
		/// Give access the tree root.
		/// </summary>
		public Root Root { get { return typedRuleSet.Root; } }

		/// <summary>
		/// Returns the Config's contributor.
		/// </summary>
		public __TypedRuleSetObject Contributor
		{
			get 
			{ 
				// The contributor node is tested against Administrator first and DataSupervisor
				// second; a node matching neither is still returned, wrapped as a plain
				// __TypedRuleSetObject, so this property never returns null for a non-null
				// contributor.
				Node node=this.HeapNode.Contributor;
				// Administrator and DataSupervisor nodes are cast to TreeNode, so the casts rely
				// on those structure types always being tree nodes.
				if(node.Is(typedRuleSet.Structure.Administrator))
					return Administrator.New(typedRuleSet,(TreeNode)node);
				if(node.Is(typedRuleSet.Structure.DataSupervisor))
					return DataSupervisor.New(typedRuleSet,(TreeNode)node);
				return new __TypedRuleSetObject(typedRuleSet,node);
			}
		}

		/// <summary>
		/// Returns the Config's Administrator or null.
		/// </summary>
		public Administrator AdministratorContributor
		{
			get 
			{
				Node node=this.HeapNode.Contributor;
				// Unlike Contributor, any contributor that is not an Administrator yields null
				// here.
				if(node.Is(typedRuleSet.Structure.Administrator))
					return Administrator.New(typedRuleSet,(TreeNode)node);
				return null;
			}
		}

		/// <summary>
		/// Returns the Config's DataSupervisor or null.
		/// </summary>
		public DataSupervisor DataSupervisorContributor
		{
			get 
			{
				Node node=this.HeapNode.Contributor;
				// Any contributor that is not a DataSupervisor yields null here.
				if(node.Is(typedRuleSet.Structure.DataSupervisor))
					return DataSupervisor.New(typedRuleSet,(TreeNode)node);
				return null;
			}
		}

		/// <summary>
		/// Gets or sets the value of the internal field "Name" of the Config.
		/// </summary>
		public string Name
		{
			get { return this.HeapNode[typedRuleSet.Structure.Config__Name];}
			// Writes are attributed to the rule set's RoleNode; reads need no role.
			set { this.HeapNode[typedRuleSet.Structure.Config__Name,typedRuleSet.RoleNode]= value;}
		}
		/// <summary>
		/// Returns the Theme with the specified name.
		/// </summary>
		public Theme Theme(string name)
		{
			// Theme, kind, layer, filter and service lookups return null when no child with that
			// name or code exists, via the New factories.
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Theme,name);
			return Norrizo.Ralvivia.TypedRuleSet.Theme.New(typedRuleSet,node);
		}
		
		/// <summary>
		/// Returns the Theme with the specific rank.
		/// </summary>
		public Theme FindThemeByRank(int rank)
		{
			// Matches the first Theme child whose Theme__Rank field equals rank; null when none
			// matches.
			TreeNode node=this.Node.FindChild(typedRuleSet.Structure.Theme,typedRuleSet.Structure.Theme__Rank,rank);
			return Norrizo.Ralvivia.TypedRuleSet.Theme.New(typedRuleSet,node);
		}
		/// <summary>
		/// Gets the Themes instance based on the current Config.
		/// </summary>
		public Themes Themes
		{
			get 
			{
				List<Theme> resultList=new List<Theme>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Theme))
					resultList.Add(Norrizo.Ralvivia.TypedRuleSet.Theme.New(typedRuleSet,node));
				return new Themes(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Inserts a new Theme in the current Config.
		/// </summary>
		public Theme InsertTheme(string name)
		{
			TreeNode node=this.Node.InsertChild(typedRuleSet.Structure.Theme,name);
			return Norrizo.Ralvivia.TypedRuleSet.Theme.New(typedRuleSet,node);
		}
		/// <summary>
		/// Returns the Kind with the specified code.
		/// </summary>
		public Kind Kind(string code)
		{
			// Kind returns whatever concrete kind _InterfaceManager builds for the node, so
			// callers may need to cast.
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			return _InterfaceManager.KindNew(typedRuleSet,node);
		}
		
		/// <summary>
		/// Returns the Kind with the specific groupingNodeCode.
		/// </summary>
		public Kind FindKindByGroupingNodeCode(string groupingNodeCode)
		{
			TreeNode node=this.Node.FindChild(typedRuleSet.Structure.Kind,typedRuleSet.Structure.Kind__GroupingNodeCode,groupingNodeCode);
			return _InterfaceManager.KindNew(typedRuleSet,node);
		}
		/// <summary>
		/// Gets the Kinds instance based on the current Config.
		/// </summary>
		public Kinds Kinds
		{
			get 
			{
				List<Kind> resultList=new List<Kind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					resultList.Add(_InterfaceManager.KindNew(typedRuleSet,node));
				return new Kinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Returns the MonoParentKind with the specified code.
		/// </summary>
		public MonoParentKind MonoParentKind(string code)
		{
			// Each typed kind lookup searches all Kind children by code and returns null both when
			// the code is missing and when the found kind is of another type, so a null result
			// does not prove the code is free.
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.MonoParentKind)))
				return (MonoParentKind)_InterfaceManager.KindNew(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the MonoParentKinds instance based on the current Config.
		/// </summary>
		public MonoParentKinds MonoParentKinds
		{
			get 
			{
				List<MonoParentKind> resultList=new List<MonoParentKind>();
				// Each typed list filters the same Kind children by structure type; a kind that
				// matches several types, such as a base type and a derived one, appears in each
				// matching list.
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.MonoParentKind))	
						resultList.Add((MonoParentKind)_InterfaceManager.KindNew(typedRuleSet,node));
				return new MonoParentKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Returns the TreeKind with the specified code.
		/// </summary>
		public TreeKind TreeKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.TreeKind)))
				return (TreeKind)_InterfaceManager.KindNew(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the TreeKinds instance based on the current Config.
		/// </summary>
		public TreeKinds TreeKinds
		{
			get 
			{
				List<TreeKind> resultList=new List<TreeKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.TreeKind))	
						resultList.Add((TreeKind)_InterfaceManager.KindNew(typedRuleSet,node));
				return new TreeKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Returns the StringTreeKind with the specified code.
		/// </summary>
		public StringTreeKind StringTreeKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.StringTreeKind)))
				return (StringTreeKind)_InterfaceManager.KindNew(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the StringTreeKinds instance based on the current Config.
		/// </summary>
		public StringTreeKinds StringTreeKinds
		{
			get 
			{
				List<StringTreeKind> resultList=new List<StringTreeKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.StringTreeKind))	
						resultList.Add((StringTreeKind)_InterfaceManager.KindNew(typedRuleSet,node));
				return new StringTreeKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Returns the BaseStringTreeKind with the specified code.
		/// </summary>
		public BaseStringTreeKind BaseStringTreeKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.BaseStringTreeKind)))
				return Norrizo.Ralvivia.TypedRuleSet.BaseStringTreeKind.New(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the BaseStringTreeKinds instance based on the current Config.
		/// </summary>
		public BaseStringTreeKinds BaseStringTreeKinds
		{
			get 
			{
				List<BaseStringTreeKind> resultList=new List<BaseStringTreeKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.BaseStringTreeKind))	
						resultList.Add(Norrizo.Ralvivia.TypedRuleSet.BaseStringTreeKind.New(typedRuleSet,node));
				return new BaseStringTreeKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Inserts a new BaseStringTreeKind in the current Config.
		/// </summary>
		public BaseStringTreeKind InsertBaseStringTreeKind(string code,Kind parentKind )
		{
			// Insert methods pass a null parent when parentKind is null, storing an empty
			// MonoParentKind__ParentKind link instead of throwing.
			TreeNode node=this.Node.InsertChild(typedRuleSet.Structure.BaseStringTreeKind,code,
			new StateNode(this.TypedRuleSet.Structure.MonoParentKind__ParentKind,parentKind==null ? null : parentKind.Node));
			return Norrizo.Ralvivia.TypedRuleSet.BaseStringTreeKind.New(typedRuleSet,node);
		}
		/// <summary>
		/// Returns the IntTreeKind with the specified code.
		/// </summary>
		public IntTreeKind IntTreeKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.IntTreeKind)))
				return (IntTreeKind)_InterfaceManager.KindNew(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the IntTreeKinds instance based on the current Config.
		/// </summary>
		public IntTreeKinds IntTreeKinds
		{
			get 
			{
				List<IntTreeKind> resultList=new List<IntTreeKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.IntTreeKind))	
						resultList.Add((IntTreeKind)_InterfaceManager.KindNew(typedRuleSet,node));
				return new IntTreeKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Returns the BaseIntTreeKind with the specified code.
		/// </summary>
		public BaseIntTreeKind BaseIntTreeKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.BaseIntTreeKind)))
				return Norrizo.Ralvivia.TypedRuleSet.BaseIntTreeKind.New(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the BaseIntTreeKinds instance based on the current Config.
		/// </summary>
		public BaseIntTreeKinds BaseIntTreeKinds
		{
			get 
			{
				List<BaseIntTreeKind> resultList=new List<BaseIntTreeKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.BaseIntTreeKind))	
						resultList.Add(Norrizo.Ralvivia.TypedRuleSet.BaseIntTreeKind.New(typedRuleSet,node));
				return new BaseIntTreeKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Inserts a new BaseIntTreeKind in the current Config.
		/// </summary>
		public BaseIntTreeKind InsertBaseIntTreeKind(string code,Kind parentKind )
		{
			TreeNode node=this.Node.InsertChild(typedRuleSet.Structure.BaseIntTreeKind,code,
			new StateNode(this.TypedRuleSet.Structure.MonoParentKind__ParentKind,parentKind==null ? null : parentKind.Node));
			return Norrizo.Ralvivia.TypedRuleSet.BaseIntTreeKind.New(typedRuleSet,node);
		}
		/// <summary>
		/// Returns the RankTreeKind with the specified code.
		/// </summary>
		public RankTreeKind RankTreeKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.RankTreeKind)))
				return (RankTreeKind)_InterfaceManager.KindNew(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the RankTreeKinds instance based on the current Config.
		/// </summary>
		public RankTreeKinds RankTreeKinds
		{
			get 
			{
				List<RankTreeKind> resultList=new List<RankTreeKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.RankTreeKind))	
						resultList.Add((RankTreeKind)_InterfaceManager.KindNew(typedRuleSet,node));
				return new RankTreeKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Returns the BaseRankTreeKind with the specified code.
		/// </summary>
		public BaseRankTreeKind BaseRankTreeKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.BaseRankTreeKind)))
				return Norrizo.Ralvivia.TypedRuleSet.BaseRankTreeKind.New(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the BaseRankTreeKinds instance based on the current Config.
		/// </summary>
		public BaseRankTreeKinds BaseRankTreeKinds
		{
			get 
			{
				List<BaseRankTreeKind> resultList=new List<BaseRankTreeKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.BaseRankTreeKind))	
						resultList.Add(Norrizo.Ralvivia.TypedRuleSet.BaseRankTreeKind.New(typedRuleSet,node));
				return new BaseRankTreeKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Inserts a new BaseRankTreeKind in the current Config.
		/// </summary>
		public BaseRankTreeKind InsertBaseRankTreeKind(string code,Kind parentKind )
		{
			TreeNode node=this.Node.InsertChild(typedRuleSet.Structure.BaseRankTreeKind,code,
			new StateNode(this.TypedRuleSet.Structure.MonoParentKind__ParentKind,parentKind==null ? null : parentKind.Node));
			return Norrizo.Ralvivia.TypedRuleSet.BaseRankTreeKind.New(typedRuleSet,node);
		}
		/// <summary>
		/// Returns the AutoIncrementTreeKind with the specified code.
		/// </summary>
		public AutoIncrementTreeKind AutoIncrementTreeKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.AutoIncrementTreeKind)))
				return (AutoIncrementTreeKind)_InterfaceManager.KindNew(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the AutoIncrementTreeKinds instance based on the current Config.
		/// </summary>
		public AutoIncrementTreeKinds AutoIncrementTreeKinds
		{
			get 
			{
				List<AutoIncrementTreeKind> resultList=new List<AutoIncrementTreeKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.AutoIncrementTreeKind))	
						resultList.Add((AutoIncrementTreeKind)_InterfaceManager.KindNew(typedRuleSet,node));
				return new AutoIncrementTreeKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Returns the BaseAutoIncrementTreeKind with the specified code.
		/// </summary>
		public BaseAutoIncrementTreeKind BaseAutoIncrementTreeKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.BaseAutoIncrementTreeKind)))
				return Norrizo.Ralvivia.TypedRuleSet.BaseAutoIncrementTreeKind.New(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the BaseAutoIncrementTreeKinds instance based on the current Config.
		/// </summary>
		public BaseAutoIncrementTreeKinds BaseAutoIncrementTreeKinds
		{
			get 
			{
				List<BaseAutoIncrementTreeKind> resultList=new List<BaseAutoIncrementTreeKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.BaseAutoIncrementTreeKind))	
						resultList.Add(Norrizo.Ralvivia.TypedRuleSet.BaseAutoIncrementTreeKind.New(typedRuleSet,node));
				return new BaseAutoIncrementTreeKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Inserts a new BaseAutoIncrementTreeKind in the current Config.
		/// </summary>
		public BaseAutoIncrementTreeKind InsertBaseAutoIncrementTreeKind(string code,Kind parentKind )
		{
			// The new kind is inserted through a buffered node rather than directly under this
			// Config, unlike the other Insert methods.
			Node buff=GetBufferedNode();
			TreeNode node=buff.InsertChild(typedRuleSet.Structure.BaseAutoIncrementTreeKind,code,
			new StateNode(this.TypedRuleSet.Structure.MonoParentKind__ParentKind,parentKind==null ? null : parentKind.Node));
			// When the rule set has no InputBuffer of its own, the buffered insert is sent at once
			// under the current role node; otherwise it stays in the outer buffer until that
			// buffer is sent.
			if(typedRuleSet.InputBuffer==null)
			{
				try
				{
					buff.InputBuffer.Send(typedRuleSet.RoleNode);
				}
				finally 
				{
					// The buffer is removed from the new node in a finally block, so even when
					// Send throws the node does not keep pointing at a half-used buffer.
					node.RemoveBuffer();
				}
			}
			// The wrapper is built on the node whether or not the buffer was sent here; in the
			// buffered case the node may not yet be committed.
			return Norrizo.Ralvivia.TypedRuleSet.BaseAutoIncrementTreeKind.New(typedRuleSet,node);
		}
		/// <summary>
		/// Returns the DecimalTreeKind with the specified code.
		/// </summary>
		public DecimalTreeKind DecimalTreeKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.DecimalTreeKind)))
				return (DecimalTreeKind)_InterfaceManager.KindNew(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the DecimalTreeKinds instance based on the current Config.
		/// </summary>
		public DecimalTreeKinds DecimalTreeKinds
		{
			get 
			{
				List<DecimalTreeKind> resultList=new List<DecimalTreeKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.DecimalTreeKind))	
						resultList.Add((DecimalTreeKind)_InterfaceManager.KindNew(typedRuleSet,node));
				return new DecimalTreeKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Returns the BaseDecimalTreeKind with the specified code.
		/// </summary>
		public BaseDecimalTreeKind BaseDecimalTreeKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.BaseDecimalTreeKind)))
				return Norrizo.Ralvivia.TypedRuleSet.BaseDecimalTreeKind.New(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the BaseDecimalTreeKinds instance based on the current Config.
		/// </summary>
		public BaseDecimalTreeKinds BaseDecimalTreeKinds
		{
			get 
			{
				List<BaseDecimalTreeKind> resultList=new List<BaseDecimalTreeKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.BaseDecimalTreeKind))	
						resultList.Add(Norrizo.Ralvivia.TypedRuleSet.BaseDecimalTreeKind.New(typedRuleSet,node));
				return new BaseDecimalTreeKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Inserts a new BaseDecimalTreeKind in the current Config.
		/// </summary>
		public BaseDecimalTreeKind InsertBaseDecimalTreeKind(string code,Kind parentKind )
		{
			TreeNode node=this.Node.InsertChild(typedRuleSet.Structure.BaseDecimalTreeKind,code,
			new StateNode(this.TypedRuleSet.Structure.MonoParentKind__ParentKind,parentKind==null ? null : parentKind.Node));
			return Norrizo.Ralvivia.TypedRuleSet.BaseDecimalTreeKind.New(typedRuleSet,node);
		}
		/// <summary>
		/// Returns the DateTimeTreeKind with the specified code.
		/// </summary>
		public DateTimeTreeKind DateTimeTreeKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.DateTimeTreeKind)))
				return (DateTimeTreeKind)_InterfaceManager.KindNew(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the DateTimeTreeKinds instance based on the current Config.
		/// </summary>
		public DateTimeTreeKinds DateTimeTreeKinds
		{
			get 
			{
				List<DateTimeTreeKind> resultList=new List<DateTimeTreeKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.DateTimeTreeKind))	
						resultList.Add((DateTimeTreeKind)_InterfaceManager.KindNew(typedRuleSet,node));
				return new DateTimeTreeKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Returns the BaseDateTimeTreeKind with the specified code.
		/// </summary>
		public BaseDateTimeTreeKind BaseDateTimeTreeKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.BaseDateTimeTreeKind)))
				return Norrizo.Ralvivia.TypedRuleSet.BaseDateTimeTreeKind.New(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the BaseDateTimeTreeKinds instance based on the current Config.
		/// </summary>
		public BaseDateTimeTreeKinds BaseDateTimeTreeKinds
		{
			get 
			{
				List<BaseDateTimeTreeKind> resultList=new List<BaseDateTimeTreeKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.BaseDateTimeTreeKind))	
						resultList.Add(Norrizo.Ralvivia.TypedRuleSet.BaseDateTimeTreeKind.New(typedRuleSet,node));
				return new BaseDateTimeTreeKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Inserts a new BaseDateTimeTreeKind in the current Config.
		/// </summary>
		public BaseDateTimeTreeKind InsertBaseDateTimeTreeKind(string code,Kind parentKind )
		{
			TreeNode node=this.Node.InsertChild(typedRuleSet.Structure.BaseDateTimeTreeKind,code,
			new StateNode(this.TypedRuleSet.Structure.MonoParentKind__ParentKind,parentKind==null ? null : parentKind.Node));
			return Norrizo.Ralvivia.TypedRuleSet.BaseDateTimeTreeKind.New(typedRuleSet,node);
		}
		/// <summary>
		/// Returns the BaseTreeKind with the specified code.
		/// </summary>
		public BaseTreeKind BaseTreeKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.BaseTreeKind)))
				return (BaseTreeKind)_InterfaceManager.KindNew(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the BaseTreeKinds instance based on the current Config.
		/// </summary>
		public BaseTreeKinds BaseTreeKinds
		{
			get 
			{
				List<BaseTreeKind> resultList=new List<BaseTreeKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.BaseTreeKind))	
						resultList.Add((BaseTreeKind)_InterfaceManager.KindNew(typedRuleSet,node));
				return new BaseTreeKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Returns the ModeTreeKind with the specified code.
		/// </summary>
		public ModeTreeKind ModeTreeKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.ModeTreeKind)))
				return Norrizo.Ralvivia.TypedRuleSet.ModeTreeKind.New(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the ModeTreeKinds instance based on the current Config.
		/// </summary>
		public ModeTreeKinds ModeTreeKinds
		{
			get 
			{
				List<ModeTreeKind> resultList=new List<ModeTreeKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.ModeTreeKind))	
						resultList.Add(Norrizo.Ralvivia.TypedRuleSet.ModeTreeKind.New(typedRuleSet,node));
				return new ModeTreeKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Inserts a new ModeTreeKind in the current Config.
		/// </summary>
		public ModeTreeKind InsertModeTreeKind(string code,Kind parentKind, BaseMonoParentKind baseMonoParentKind )
		{
			// Mode kinds take both a parent kind and a base mono-parent kind; either may be null
			// and is then stored as an empty link.
			TreeNode node=this.Node.InsertChild(typedRuleSet.Structure.ModeTreeKind,code,
			new StateNode(this.TypedRuleSet.Structure.MonoParentKind__ParentKind,parentKind==null ? null : parentKind.Node),
			new StateNode(this.TypedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind,baseMonoParentKind==null ? null : baseMonoParentKind.Node));
			return Norrizo.Ralvivia.TypedRuleSet.ModeTreeKind.New(typedRuleSet,node);
		}
		/// <summary>
		/// Returns the OnlyKind with the specified code.
		/// </summary>
		public OnlyKind OnlyKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.OnlyKind)))
				return (OnlyKind)_InterfaceManager.KindNew(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the OnlyKinds instance based on the current Config.
		/// </summary>
		public OnlyKinds OnlyKinds
		{
			get 
			{
				List<OnlyKind> resultList=new List<OnlyKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.OnlyKind))	
						resultList.Add((OnlyKind)_InterfaceManager.KindNew(typedRuleSet,node));
				return new OnlyKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Returns the MandatoryOnlyKind with the specified code.
		/// </summary>
		public MandatoryOnlyKind MandatoryOnlyKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.MandatoryOnlyKind)))
				return (MandatoryOnlyKind)_InterfaceManager.KindNew(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the MandatoryOnlyKinds instance based on the current Config.
		/// </summary>
		public MandatoryOnlyKinds MandatoryOnlyKinds
		{
			get 
			{
				List<MandatoryOnlyKind> resultList=new List<MandatoryOnlyKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.MandatoryOnlyKind))	
						resultList.Add((MandatoryOnlyKind)_InterfaceManager.KindNew(typedRuleSet,node));
				return new MandatoryOnlyKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Returns the BaseMandatoryOnlyKind with the specified code.
		/// </summary>
		public BaseMandatoryOnlyKind BaseMandatoryOnlyKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.BaseMandatoryOnlyKind)))
				return Norrizo.Ralvivia.TypedRuleSet.BaseMandatoryOnlyKind.New(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the BaseMandatoryOnlyKinds instance based on the current Config.
		/// </summary>
		public BaseMandatoryOnlyKinds BaseMandatoryOnlyKinds
		{
			get 
			{
				List<BaseMandatoryOnlyKind> resultList=new List<BaseMandatoryOnlyKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.BaseMandatoryOnlyKind))	
						resultList.Add(Norrizo.Ralvivia.TypedRuleSet.BaseMandatoryOnlyKind.New(typedRuleSet,node));
				return new BaseMandatoryOnlyKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Inserts a new BaseMandatoryOnlyKind in the current Config.
		/// </summary>
		public BaseMandatoryOnlyKind InsertBaseMandatoryOnlyKind(string code,Kind parentKind )
		{
			TreeNode node=this.Node.InsertChild(typedRuleSet.Structure.BaseMandatoryOnlyKind,code,
			new StateNode(this.TypedRuleSet.Structure.MonoParentKind__ParentKind,parentKind==null ? null : parentKind.Node));
			return Norrizo.Ralvivia.TypedRuleSet.BaseMandatoryOnlyKind.New(typedRuleSet,node);
		}
		/// <summary>
		/// Returns the ModeMandatoryOnlyKind with the specified code.
		/// </summary>
		public ModeMandatoryOnlyKind ModeMandatoryOnlyKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.ModeMandatoryOnlyKind)))
				return Norrizo.Ralvivia.TypedRuleSet.ModeMandatoryOnlyKind.New(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the ModeMandatoryOnlyKinds instance based on the current Config.
		/// </summary>
		public ModeMandatoryOnlyKinds ModeMandatoryOnlyKinds
		{
			get 
			{
				List<ModeMandatoryOnlyKind> resultList=new List<ModeMandatoryOnlyKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.ModeMandatoryOnlyKind))	
						resultList.Add(Norrizo.Ralvivia.TypedRuleSet.ModeMandatoryOnlyKind.New(typedRuleSet,node));
				return new ModeMandatoryOnlyKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Inserts a new ModeMandatoryOnlyKind in the current Config.
		/// </summary>
		public ModeMandatoryOnlyKind InsertModeMandatoryOnlyKind(string code,Kind parentKind, BaseMonoParentKind baseMonoParentKind )
		{
			TreeNode node=this.Node.InsertChild(typedRuleSet.Structure.ModeMandatoryOnlyKind,code,
			new StateNode(this.TypedRuleSet.Structure.MonoParentKind__ParentKind,parentKind==null ? null : parentKind.Node),
			new StateNode(this.TypedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind,baseMonoParentKind==null ? null : baseMonoParentKind.Node));
			return Norrizo.Ralvivia.TypedRuleSet.ModeMandatoryOnlyKind.New(typedRuleSet,node);
		}
		/// <summary>
		/// Returns the OptionalOnlyKind with the specified code.
		/// </summary>
		public OptionalOnlyKind OptionalOnlyKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.OptionalOnlyKind)))
				return (OptionalOnlyKind)_InterfaceManager.KindNew(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the OptionalOnlyKinds instance based on the current Config.
		/// </summary>
		public OptionalOnlyKinds OptionalOnlyKinds
		{
			get 
			{
				List<OptionalOnlyKind> resultList=new List<OptionalOnlyKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.OptionalOnlyKind))	
						resultList.Add((OptionalOnlyKind)_InterfaceManager.KindNew(typedRuleSet,node));
				return new OptionalOnlyKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Returns the BaseOptionalOnlyKind with the specified code.
		/// </summary>
		public BaseOptionalOnlyKind BaseOptionalOnlyKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.BaseOptionalOnlyKind)))
				return Norrizo.Ralvivia.TypedRuleSet.BaseOptionalOnlyKind.New(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the BaseOptionalOnlyKinds instance based on the current Config.
		/// </summary>
		public BaseOptionalOnlyKinds BaseOptionalOnlyKinds
		{
			get 
			{
				List<BaseOptionalOnlyKind> resultList=new List<BaseOptionalOnlyKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.BaseOptionalOnlyKind))	
						resultList.Add(Norrizo.Ralvivia.TypedRuleSet.BaseOptionalOnlyKind.New(typedRuleSet,node));
				return new BaseOptionalOnlyKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Inserts a new BaseOptionalOnlyKind in the current Config.
		/// </summary>
		public BaseOptionalOnlyKind InsertBaseOptionalOnlyKind(string code,Kind parentKind )
		{
			TreeNode node=this.Node.InsertChild(typedRuleSet.Structure.BaseOptionalOnlyKind,code,
			new StateNode(this.TypedRuleSet.Structure.MonoParentKind__ParentKind,parentKind==null ? null : parentKind.Node));
			return Norrizo.Ralvivia.TypedRuleSet.BaseOptionalOnlyKind.New(typedRuleSet,node);
		}
		/// <summary>
		/// Returns the ModeOptionalOnlyKind with the specified code.
		/// </summary>
		public ModeOptionalOnlyKind ModeOptionalOnlyKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.ModeOptionalOnlyKind)))
				return Norrizo.Ralvivia.TypedRuleSet.ModeOptionalOnlyKind.New(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the ModeOptionalOnlyKinds instance based on the current Config.
		/// </summary>
		public ModeOptionalOnlyKinds ModeOptionalOnlyKinds
		{
			get 
			{
				List<ModeOptionalOnlyKind> resultList=new List<ModeOptionalOnlyKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.ModeOptionalOnlyKind))	
						resultList.Add(Norrizo.Ralvivia.TypedRuleSet.ModeOptionalOnlyKind.New(typedRuleSet,node));
				return new ModeOptionalOnlyKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Inserts a new ModeOptionalOnlyKind in the current Config.
		/// </summary>
		public ModeOptionalOnlyKind InsertModeOptionalOnlyKind(string code,Kind parentKind, BaseMonoParentKind baseMonoParentKind )
		{
			TreeNode node=this.Node.InsertChild(typedRuleSet.Structure.ModeOptionalOnlyKind,code,
			new StateNode(this.TypedRuleSet.Structure.MonoParentKind__ParentKind,parentKind==null ? null : parentKind.Node),
			new StateNode(this.TypedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind,baseMonoParentKind==null ? null : baseMonoParentKind.Node));
			return Norrizo.Ralvivia.TypedRuleSet.ModeOptionalOnlyKind.New(typedRuleSet,node);
		}
		/// <summary>
		/// Returns the BaseOnlyKind with the specified code.
		/// </summary>
		public BaseOnlyKind BaseOnlyKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.BaseOnlyKind)))
				return (BaseOnlyKind)_InterfaceManager.KindNew(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the BaseOnlyKinds instance based on the current Config.
		/// </summary>
		public BaseOnlyKinds BaseOnlyKinds
		{
			get 
			{
				List<BaseOnlyKind> resultList=new List<BaseOnlyKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.BaseOnlyKind))	
						resultList.Add((BaseOnlyKind)_InterfaceManager.KindNew(typedRuleSet,node));
				return new BaseOnlyKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Returns the ModeOnlyKind with the specified code.
		/// </summary>
		public ModeOnlyKind ModeOnlyKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.ModeOnlyKind)))
				return (ModeOnlyKind)_InterfaceManager.KindNew(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the ModeOnlyKinds instance based on the current Config.
		/// </summary>
		public ModeOnlyKinds ModeOnlyKinds
		{
			get 
			{
				List<ModeOnlyKind> resultList=new List<ModeOnlyKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.ModeOnlyKind))	
						resultList.Add((ModeOnlyKind)_InterfaceManager.KindNew(typedRuleSet,node));
				return new ModeOnlyKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Returns the BaseMonoParentKind with the specified code.
		/// </summary>
		public BaseMonoParentKind BaseMonoParentKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.BaseMonoParentKind)))
				return (BaseMonoParentKind)_InterfaceManager.KindNew(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the BaseMonoParentKinds instance based on the current Config.
		/// </summary>
		public BaseMonoParentKinds BaseMonoParentKinds
		{
			get 
			{
				List<BaseMonoParentKind> resultList=new List<BaseMonoParentKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.BaseMonoParentKind))	
						resultList.Add((BaseMonoParentKind)_InterfaceManager.KindNew(typedRuleSet,node));
				return new BaseMonoParentKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Returns the ModeMonoParentKind with the specified code.
		/// </summary>
		public ModeMonoParentKind ModeMonoParentKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.ModeMonoParentKind)))
				return (ModeMonoParentKind)_InterfaceManager.KindNew(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the ModeMonoParentKinds instance based on the current Config.
		/// </summary>
		public ModeMonoParentKinds ModeMonoParentKinds
		{
			get 
			{
				List<ModeMonoParentKind> resultList=new List<ModeMonoParentKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.ModeMonoParentKind))	
						resultList.Add((ModeMonoParentKind)_InterfaceManager.KindNew(typedRuleSet,node));
				return new ModeMonoParentKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Returns the LinkKind with the specified code.
		/// </summary>
		public LinkKind LinkKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.LinkKind)))
				return (LinkKind)_InterfaceManager.KindNew(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the LinkKinds instance based on the current Config.
		/// </summary>
		public LinkKinds LinkKinds
		{
			get 
			{
				List<LinkKind> resultList=new List<LinkKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.LinkKind))	
						resultList.Add((LinkKind)_InterfaceManager.KindNew(typedRuleSet,node));
				return new LinkKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Returns the BaseLinkKind with the specified code.
		/// </summary>
		public BaseLinkKind BaseLinkKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.BaseLinkKind)))
				return Norrizo.Ralvivia.TypedRuleSet.BaseLinkKind.New(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the BaseLinkKinds instance based on the current Config.
		/// </summary>
		public BaseLinkKinds BaseLinkKinds
		{
			get 
			{
				List<BaseLinkKind> resultList=new List<BaseLinkKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.BaseLinkKind))	
						resultList.Add(Norrizo.Ralvivia.TypedRuleSet.BaseLinkKind.New(typedRuleSet,node));
				return new BaseLinkKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Inserts a new BaseLinkKind in the current Config.
		/// </summary>
		public BaseLinkKind InsertBaseLinkKind(string code )
		{
			TreeNode node=this.Node.InsertChild(typedRuleSet.Structure.BaseLinkKind,code);
			return Norrizo.Ralvivia.TypedRuleSet.BaseLinkKind.New(typedRuleSet,node);
		}
		/// <summary>
		/// Returns the ModeLinkKind with the specified code.
		/// </summary>
		public ModeLinkKind ModeLinkKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.ModeLinkKind)))
				return Norrizo.Ralvivia.TypedRuleSet.ModeLinkKind.New(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the ModeLinkKinds instance based on the current Config.
		/// </summary>
		public ModeLinkKinds ModeLinkKinds
		{
			get 
			{
				List<ModeLinkKind> resultList=new List<ModeLinkKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.ModeLinkKind))	
						resultList.Add(Norrizo.Ralvivia.TypedRuleSet.ModeLinkKind.New(typedRuleSet,node));
				return new ModeLinkKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Inserts a new ModeLinkKind in the current Config.
		/// </summary>
		public ModeLinkKind InsertModeLinkKind(string code, BaseLinkKind baseLinkKind )
		{
			// A null baseLinkKind leaves ModeLinkKind__BaseLinkKind empty.
			TreeNode node=this.Node.InsertChild(typedRuleSet.Structure.ModeLinkKind,code,
			new StateNode(this.TypedRuleSet.Structure.ModeLinkKind__BaseLinkKind,baseLinkKind==null ? null : baseLinkKind.Node));
			return Norrizo.Ralvivia.TypedRuleSet.ModeLinkKind.New(typedRuleSet,node);
		}
		/// <summary>
		/// Returns the HeapKind with the specified code.
		/// </summary>
		public HeapKind HeapKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.HeapKind)))
				return (HeapKind)_InterfaceManager.KindNew(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the HeapKinds instance based on the current Config.
		/// </summary>
		public HeapKinds HeapKinds
		{
			get 
			{
				List<HeapKind> resultList=new List<HeapKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.HeapKind))	
						resultList.Add((HeapKind)_InterfaceManager.KindNew(typedRuleSet,node));
				return new HeapKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Returns the BaseHeapKind with the specified code.
		/// </summary>
		public BaseHeapKind BaseHeapKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.BaseHeapKind)))
				return Norrizo.Ralvivia.TypedRuleSet.BaseHeapKind.New(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the BaseHeapKinds instance based on the current Config.
		/// </summary>
		public BaseHeapKinds BaseHeapKinds
		{
			get 
			{
				List<BaseHeapKind> resultList=new List<BaseHeapKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.BaseHeapKind))	
						resultList.Add(Norrizo.Ralvivia.TypedRuleSet.BaseHeapKind.New(typedRuleSet,node));
				return new BaseHeapKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Inserts a new BaseHeapKind in the current Config.
		/// </summary>
		public BaseHeapKind InsertBaseHeapKind(string code )
		{
			TreeNode node=this.Node.InsertChild(typedRuleSet.Structure.BaseHeapKind,code);
			return Norrizo.Ralvivia.TypedRuleSet.BaseHeapKind.New(typedRuleSet,node);
		}
		/// <summary>
		/// Returns the BaseKind with the specified code.
		/// </summary>
		public BaseKind BaseKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.BaseKind)))
				return (BaseKind)_InterfaceManager.KindNew(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the BaseKinds instance based on the current Config.
		/// </summary>
		public BaseKinds BaseKinds
		{
			get 
			{
				List<BaseKind> resultList=new List<BaseKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.BaseKind))	
						resultList.Add((BaseKind)_InterfaceManager.KindNew(typedRuleSet,node));
				return new BaseKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Returns the ModeKind with the specified code.
		/// </summary>
		public ModeKind ModeKind(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.Kind,code);
			if(node!=null && (node.Is(typedRuleSet.Structure.ModeKind)))
				return (ModeKind)_InterfaceManager.KindNew(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the ModeKinds instance based on the current Config.
		/// </summary>
		public ModeKinds ModeKinds
		{
			get 
			{
				List<ModeKind> resultList=new List<ModeKind>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.Kind))
					if(node.Is(typedRuleSet.Structure.ModeKind))	
						resultList.Add((ModeKind)_InterfaceManager.KindNew(typedRuleSet,node));
				return new ModeKinds(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Returns the InheritanceLayer with the specified code.
		/// </summary>
		public InheritanceLayer InheritanceLayer(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.InheritanceLayer,code);
			return Norrizo.Ralvivia.TypedRuleSet.InheritanceLayer.New(typedRuleSet,node);
		}
		/// <summary>
		/// Gets the InheritanceLayers instance based on the current Config.
		/// </summary>
		public InheritanceLayers InheritanceLayers
		{
			get 
			{
				List<InheritanceLayer> resultList=new List<InheritanceLayer>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.InheritanceLayer))
					resultList.Add(Norrizo.Ralvivia.TypedRuleSet.InheritanceLayer.New(typedRuleSet,node));
				return new InheritanceLayers(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Inserts a new InheritanceLayer in the current Config.
		/// </summary>
		public InheritanceLayer InsertInheritanceLayer(string code, InheritanceLayer parentInheritanceLayer)
		{
			// A null parentInheritanceLayer makes the new layer a root of the inheritance chain.
			TreeNode node=this.Node.InsertChild(typedRuleSet.Structure.InheritanceLayer,code,
			new StateNode(this.TypedRuleSet.Structure.InheritanceLayer__ParentInheritanceLayer,parentInheritanceLayer==null ? null : parentInheritanceLayer.Node));
			return Norrizo.Ralvivia.TypedRuleSet.InheritanceLayer.New(typedRuleSet,node);
		}
		/// <summary>
		/// Returns the DsetaClassFilter with the specified code.
		/// </summary>
		public DsetaClassFilter DsetaClassFilter(string code)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.DsetaClassFilter,code);
			return Norrizo.Ralvivia.TypedRuleSet.DsetaClassFilter.New(typedRuleSet,node);
		}
		/// <summary>
		/// Gets the DsetaClassFilters instance based on the current Config.
		/// </summary>
		public DsetaClassFilters DsetaClassFilters
		{
			get 
			{
				List<DsetaClassFilter> resultList=new List<DsetaClassFilter>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.DsetaClassFilter))
					resultList.Add(Norrizo.Ralvivia.TypedRuleSet.DsetaClassFilter.New(typedRuleSet,node));
				return new DsetaClassFilters(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Inserts a new DsetaClassFilter in the current Config.
		/// </summary>
		public DsetaClassFilter InsertDsetaClassFilter(string code)
		{
			TreeNode node=this.Node.InsertChild(typedRuleSet.Structure.DsetaClassFilter,code);
			return Norrizo.Ralvivia.TypedRuleSet.DsetaClassFilter.New(typedRuleSet,node);
		}
		/// <summary>
		/// Returns the PropertyGroup with the specified kind.
		/// </summary>
		public PropertyGroup PropertyGroup(Kind kind)
		{
			// The lookup key is the kind's node, reached through the PropertyGroup__Config link,
			// not a code or name; a null kind throws a NullReferenceException before the store is
			// queried.
			LinkNode node = this.Node.Child(typedRuleSet.Structure.PropertyGroup__Config,kind.Node);
			PropertyGroup temp=Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet,node);
			return temp;
		}
		
		/// <summary>
		/// Gets the PropertyGroups instance based on the current Config.
		/// </summary>
		public PropertyGroups PropertyGroups
		{
			get 
			{
				List<PropertyGroup> resultList=new List<PropertyGroup>();
				foreach(LinkNode node in this.Node.Children(typedRuleSet.Structure.PropertyGroup__Config))
					resultList.Add(Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet,node));
				return new PropertyGroups(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Inserts a new PropertyGroup in the current Config.
		/// </summary>
		public PropertyGroup InsertPropertyGroup(Kind kind)
		{
			// The group is inserted as a link node whose only linked node is the kind, so a lookup
			// by PropertyGroup(kind) finds it by that same node.
			LinkNode node=this.Node.InsertChild(typedRuleSet.Structure.PropertyGroup,typedRuleSet.Structure.PropertyGroup__Config,new Node[]{kind.Node});
			return Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet,node);
		}
		/// <summary>
		/// Returns the ConfiguredView with the specified view.
		/// </summary>
		public ConfiguredView ConfiguredView(View view)
		{
			// The lookup key is the view's node through the ConfiguredView__Config link; a null
			// view throws a NullReferenceException before any lookup.
			LinkNode node = this.Node.Child(typedRuleSet.Structure.ConfiguredView__Config,view.Node);
			ConfiguredView temp=Norrizo.Ralvivia.TypedRuleSet.ConfiguredView.New(typedRuleSet,node);
			return temp;
		}
		
		/// <summary>
		/// Gets the ConfiguredViews instance based on the current Config.
		/// </summary>
		public ConfiguredViews ConfiguredViews
		{
			get 
			{
				List<ConfiguredView> resultList=new List<ConfiguredView>();
				foreach(LinkNode node in this.Node.Children(typedRuleSet.Structure.ConfiguredView__Config))
					resultList.Add(Norrizo.Ralvivia.TypedRuleSet.ConfiguredView.New(typedRuleSet,node));
				return new ConfiguredViews(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Inserts a new ConfiguredView in the current Config.
		/// </summary>
		public ConfiguredView InsertConfiguredView(View view)
		{
			// The configured view is inserted as a link node holding the view's node, matching the
			// key that ConfiguredView(view) looks up.
			LinkNode node=this.Node.InsertChild(typedRuleSet.Structure.ConfiguredView,typedRuleSet.Structure.ConfiguredView__Config,new Node[]{view.Node});
			return Norrizo.Ralvivia.TypedRuleSet.ConfiguredView.New(typedRuleSet,node);
		}
		/// <summary>
		/// Returns the ExternalServiceBase with the specified name.
		/// </summary>
		public ExternalServiceBase ExternalServiceBase(string name)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.ExternalServiceBase,name);
			return Norrizo.Ralvivia.TypedRuleSet.ExternalServiceBase.New(typedRuleSet,node);
		}
		/// <summary>
		/// Gets the ExternalServiceBases instance based on the current Config.
		/// </summary>
		public ExternalServiceBases ExternalServiceBases
		{
			get 
			{
				List<ExternalServiceBase> resultList=new List<ExternalServiceBase>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.ExternalServiceBase))
					resultList.Add(Norrizo.Ralvivia.TypedRuleSet.ExternalServiceBase.New(typedRuleSet,node));
				return new ExternalServiceBases(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Returns the ExternalService with the specified name.
		/// </summary>
		public ExternalService ExternalService(string name)
		{
			// ExternalService and SqlService share the ExternalServiceBase child set, so names are
			// looked up in one space and the type test decides which wrapper, if any, is returned.
			TreeNode node=this.Node.Child(typedRuleSet.Structure.ExternalServiceBase,name);
			if(node!=null && (node.Is(typedRuleSet.Structure.ExternalService)))
				return Norrizo.Ralvivia.TypedRuleSet.ExternalService.New(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the ExternalServices instance based on the current Config.
		/// </summary>
		public ExternalServices ExternalServices
		{
			get 
			{
				List<ExternalService> resultList=new List<ExternalService>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.ExternalServiceBase))
					if(node.Is(typedRuleSet.Structure.ExternalService))	
						resultList.Add(Norrizo.Ralvivia.TypedRuleSet.ExternalService.New(typedRuleSet,node));
				return new ExternalServices(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Returns the SqlService with the specified name.
		/// </summary>
		public SqlService SqlService(string name)
		{
			TreeNode node=this.Node.Child(typedRuleSet.Structure.ExternalServiceBase,name);
			if(node!=null && (node.Is(typedRuleSet.Structure.SqlService)))
				return Norrizo.Ralvivia.TypedRuleSet.SqlService.New(typedRuleSet,node);
			return null;
		}
		/// <summary>
		/// Gets the SqlServices instance based on the current Config.
		/// </summary>
		public SqlServices SqlServices
		{
			get 
			{
				List<SqlService> resultList=new List<SqlService>();
				foreach(TreeNode node in this.Node.Children(typedRuleSet.Structure.ExternalServiceBase))
					if(node.Is(typedRuleSet.Structure.SqlService))	
						resultList.Add(Norrizo.Ralvivia.TypedRuleSet.SqlService.New(typedRuleSet,node));
				return new SqlServices(typedRuleSet,resultList);
			}
		}
		/// <summary>
		/// Inserts a new SqlService in the current Config.
		/// </summary>
		public SqlService InsertSqlService(string name,string server,string database,string login,string password  )
		{
			// The server, database, login and password values are stored as plain field values on
			// the new service node.
			TreeNode node=this.Node.InsertChild(typedRuleSet.Structure.SqlService,name,
			new FieldValue(this.TypedRuleSet.Structure.SqlService__Server,server),
			new FieldValue(this.TypedRuleSet.Structure.SqlService__Database,database),
			new FieldValue(this.TypedRuleSet.Structure.SqlService__Login,login),
			new FieldValue(this.TypedRuleSet.Structure.SqlService__Password,password));
			return Norrizo.Ralvivia.TypedRuleSet.SqlService.New(typedRuleSet,node);
		}
		/// <summary>
		/// Gets the AppliArchitects instance based on the current Config.
		/// </summary>
		public AppliArchitects AppliArchitects
		{
			get 
			{
				// Architects are found through the AppliArchitect__Config link, not as direct
				// children.
				return new AppliArchitects(typedRuleSet,AppliArchitects_Convert(Node.Children(typedRuleSet.Structure.AppliArchitect__Config)));
			}
		}
		private List<AppliArchitect> AppliArchitects_Convert(IEnumerable<Node> kindNodes)
		{
			List<AppliArchitect> resultList=new List<AppliArchitect>();
			foreach(Node node in kindNodes)
			resultList.Add(AppliArchitect.New(typedRuleSet,(TreeNode)node));
			return resultList;
		}
		/// <summary>
		/// Gets the ConfigPriorities instance based on the current Config.
		/// </summary>
		public ConfigPriorities ConfigPriorities
		{
			get 
			{
				// Priorities are found through the ConfigPriority__Config link and cast the same
				// way as architects.
				return new ConfigPriorities(typedRuleSet,ConfigPriorities_Convert(Node.Children(typedRuleSet.Structure.ConfigPriority__Config)));
			}
		}
		private List<ConfigPriority> ConfigPriorities_Convert(IEnumerable<Node> kindNodes)
		{
			List<ConfigPriority> resultList=new List<ConfigPriority>();
			foreach(Node node in kindNodes)
			resultList.Add(ConfigPriority.New(typedRuleSet,(TreeNode)node));
			return resultList;
		}
	}
}
