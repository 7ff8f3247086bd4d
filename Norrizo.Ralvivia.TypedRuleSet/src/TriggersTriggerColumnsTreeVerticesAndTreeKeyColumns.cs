/*
 * Wraps groups of rule-set objects (triggers, trigger columns, tree vertices and tree key columns)
 * as typed lists built on a shared base list, each bound to one TypedRuleSet. Each list offers
 * three kinds of member. Getters copy one scalar property from every element into a new List, in
 * enumeration order. Set...AcrossList methods assign one value to every element inside a
 * TypedRuleSetBuffer and then call Send. Other getters map each element to a related object and
 * wrap the results in another typed list bound to the same rule set. SortBy methods hand a
 * String.Compare delegate to the base Sort.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
		/// <summary>
		/// Typed list of Trigger objects; the typedRuleSet passed to the constructor is reused by
		/// every derived list and buffer created here.
		/// </summary>
		public class Triggers : __TypedRuleSetObjectList<Trigger>
		{
			/// <summary>
			/// Both constructors are internal, so only code in this assembly can build the list;
			/// one takes a UniqueLinkedList and the other a plain List, and both forward unchanged
			/// to the base.
			/// </summary>
			internal Triggers(TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<Trigger> enumerator) : base(typedRuleSet, enumerator) {}
			internal Triggers(TypedRuleSet typedRuleSet, List<Trigger> enumerator) : base(typedRuleSet, enumerator) {}


            /// <summary>
            /// Gathers the PropertyGroup of each trigger into a UniqueLinkedList and wraps it in a
            /// PropertyGroups list sharing this rule set; the value from each trigger goes to Add
            /// with no null check.
            /// </summary>
            public PropertyGroups PropertyGroups
            {
                get
                {
                    Norrizo.Tools.Common.UniqueLinkedList<PropertyGroup> notUniqueNodes=new Norrizo.Tools.Common.UniqueLinkedList<PropertyGroup>();
                    foreach(Trigger __os in this)
                    {
                        notUniqueNodes.Add(__os.PropertyGroup);
                    }
                    return new PropertyGroups(typedRuleSet,notUniqueNodes);
                }
            }

			/// <summary>
			/// Builds a new List on each call, one Code per trigger in enumeration order, so index
			/// i of the result matches the i-th trigger; editing the returned list does not change
			/// any trigger.
			/// </summary>
			public List<string> Codes
			{
				get
				{
					List<string> __as=new List<string>();
					foreach(Trigger __os in this)
					{
						__as.Add(__os.Code);
					}
					return __as;
				}
			}
			/// <summary>
			/// Sorts by Code with the culture-sensitive String.Compare. For example, "apple" sorts
			/// before "Banana" even though an ordinal compare would put the uppercase "B" first; a
			/// null Code sorts before any non-null one.
			/// </summary>
			public Triggers SortByCode()
			{
				// The result of the base Sort is cast back to Triggers so callers can keep using
				// the trigger-specific members.
				return (Triggers)this.Sort(delegate(Trigger trigger1,Trigger trigger2)
				{
					return String.Compare(trigger1.Code,trigger2.Code);
				});
			}
			public List<string> Confirmations
			{
				get
				{
					List<string> __as=new List<string>();
					foreach(Trigger __os in this)
					{
						__as.Add(__os.Confirmation);
					}
					return __as;
				}
			}
			/// <summary>
			/// Assigns the same Confirmation to every trigger. Each assignment happens after the
			/// buffer is created and before Send; on an empty list, Send still runs with nothing
			/// assigned.
			/// </summary>
			public void SetConfirmationAcrossList(String value)
			{
				// The using block disposes the buffer even if a setter throws partway through the
				// loop, but in that case Send is skipped because the exception leaves the block
				// first.
				using ( TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet) )
				{
					foreach(Trigger __os in this)
					{
						__os.Confirmation=value;
					}
					// Send must stay after the loop so that it follows every assignment.
					typedRuleSetBuffer.Send();
				}
			}
			public Triggers SortByConfirmation()
			{
				return (Triggers)this.Sort(delegate(Trigger trigger1,Trigger trigger2)
				{
					return String.Compare(trigger1.Confirmation,trigger2.Confirmation);
				});
			}
			/// <summary>
			/// One ShowInViews flag per trigger, in the same order as enumeration.
			/// </summary>
			public List<bool> ShowInViewses
			{
				get
				{
					List<bool> __as=new List<bool>();
					foreach(Trigger __os in this)
					{
						__as.Add(__os.ShowInViews);
					}
					return __as;
				}
			}
			/// <summary>
			/// Same buffer, loop and Send pattern as SetConfirmationAcrossList, applied to the
			/// ShowInViews flag.
			/// </summary>
			public void SetShowInViewsAcrossList(bool value)
			{
				using ( TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet) )
				{
					foreach(Trigger __os in this)
					{
						__os.ShowInViews=value;
					}
					typedRuleSetBuffer.Send();
				}
			}
			public List<string> Names
			{
				get
				{
					List<string> __as=new List<string>();
					foreach(Trigger __os in this)
					{
						__as.Add(__os.Name);
					}
					return __as;
				}
			}
			/// <summary>
			/// Gives every trigger the identical Name value; nothing here checks whether names then
			/// collide.
			/// </summary>
			public void SetNameAcrossList(String value)
			{
				using ( TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet) )
				{
					foreach(Trigger __os in this)
					{
						__os.Name=value;
					}
					typedRuleSetBuffer.Send();
				}
			}
			/// <summary>
			/// Orders by Name using the same culture-sensitive, null-first comparison as
			/// SortByCode.
			/// </summary>
			public Triggers SortByName()
			{
				return (Triggers)this.Sort(delegate(Trigger trigger1,Trigger trigger2)
				{
					return String.Compare(trigger1.Name,trigger2.Name);
				});
			}
			public List<string> Headers
			{
				get
				{
					List<string> __as=new List<string>();
					foreach(Trigger __os in this)
					{
						__as.Add(__os.Header);
					}
					return __as;
				}
			}
			/// <summary>
			/// Sets one Header on every trigger inside a single buffer, then calls Send.
			/// </summary>
			public void SetHeaderAcrossList(String value)
			{
				using ( TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet) )
				{
					foreach(Trigger __os in this)
					{
						__os.Header=value;
					}
					typedRuleSetBuffer.Send();
				}
			}
			/// <summary>
			/// Culture-sensitive ordering by Header; triggers with equal Header values compare as
			/// 0.
			/// </summary>
			public Triggers SortByHeader()
			{
				return (Triggers)this.Sort(delegate(Trigger trigger1,Trigger trigger2)
				{
					return String.Compare(trigger1.Header,trigger2.Header);
				});
			}
			public List<string> Descriptions
			{
				get
				{
					List<string> __as=new List<string>();
					foreach(Trigger __os in this)
					{
						__as.Add(__os.Description);
					}
					return __as;
				}
			}
			/// <summary>
			/// Writes one Description to every trigger before the buffer's Send call.
			/// </summary>
			public void SetDescriptionAcrossList(String value)
			{
				using ( TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet) )
				{
					foreach(Trigger __os in this)
					{
						__os.Description=value;
					}
					typedRuleSetBuffer.Send();
				}
			}
			/// <summary>
			/// Compares Description strings with String.Compare, so two null descriptions compare
			/// equal.
			/// </summary>
			public Triggers SortByDescription()
			{
				return (Triggers)this.Sort(delegate(Trigger trigger1,Trigger trigger2)
				{
					return String.Compare(trigger1.Description,trigger2.Description);
				});
			}
			/// <summary>
			/// Collects each trigger's int Rank in enumeration order.
			/// </summary>
			public List<int> Ranks
			{
				get
				{
					List<int> __as=new List<int>();
					foreach(Trigger __os in this)
					{
						__as.Add(__os.Rank);
					}
					return __as;
				}
			}
			/// <summary>
			/// Every trigger gets the same Rank, so afterwards rank no longer tells the triggers
			/// apart.
			/// </summary>
			public void SetRankAcrossList(int value)
			{
				using ( TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet) )
				{
					foreach(Trigger __os in this)
					{
						__os.Rank=value;
					}
					typedRuleSetBuffer.Send();
				}
			}
			/// <summary>
			/// Reads UseTextStyleForNameAndHeader from each trigger; the property name here adds an
			/// "s" to the element's member name.
			/// </summary>
			public List<bool> UseTextStyleForNameAndHeaders
			{
				get
				{
					List<bool> __as=new List<bool>();
					foreach(Trigger __os in this)
					{
						__as.Add(__os.UseTextStyleForNameAndHeader);
					}
					return __as;
				}
			}
			/// <summary>
			/// Sets UseTextStyleForNameAndHeader on all triggers in one buffered pass.
			/// </summary>
			public void SetUseTextStyleForNameAndHeaderAcrossList(bool value)
			{
				using ( TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet) )
				{
					foreach(Trigger __os in this)
					{
						__os.UseTextStyleForNameAndHeader=value;
					}
					typedRuleSetBuffer.Send();
				}
			}
			/// <summary>
			/// One TriggeredOnInsert flag per trigger, in list order.
			/// </summary>
			public List<bool> TriggeredOnInserts
			{
				get
				{
					List<bool> __as=new List<bool>();
					foreach(Trigger __os in this)
					{
						__as.Add(__os.TriggeredOnInsert);
					}
					return __as;
				}
			}
			/// <summary>
			/// Applies TriggeredOnInsert to every trigger, then calls Send once after the loop.
			/// </summary>
			public void SetTriggeredOnInsertAcrossList(bool value)
			{
				using ( TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet) )
				{
					foreach(Trigger __os in this)
					{
						__os.TriggeredOnInsert=value;
					}
					typedRuleSetBuffer.Send();
				}
			}

            /// <summary>
            /// Reads each trigger's Icon into a local, then adds it to the UniqueLinkedList, which
            /// is wrapped as Icons for this rule set.
            /// </summary>
            public Icons Icons
            {
                get
                {
                    Norrizo.Tools.Common.UniqueLinkedList<Icon> notUniqueNodes=new Norrizo.Tools.Common.UniqueLinkedList<Icon>();
                    Icon node;
                    foreach(Trigger __os in this)
                    {
                        node=__os.Icon;
                        notUniqueNodes.Add(node);
                    }
                    return new Icons(typedRuleSet,notUniqueNodes);
                }
            }

            /// <summary>
            /// Collects each trigger's NodeEditor and returns them as an Editors list; the Editors
            /// property name on the element is NodeEditor, not Editor.
            /// </summary>
            public Editors NodeEditors
            {
                get
                {
                    Norrizo.Tools.Common.UniqueLinkedList<Editor> notUniqueNodes=new Norrizo.Tools.Common.UniqueLinkedList<Editor>();
                    Editor node;
                    foreach(Trigger __os in this)
                    {
                        node=__os.NodeEditor;
                        notUniqueNodes.Add(node);
                    }
                    return new Editors(typedRuleSet,notUniqueNodes);
                }
            }

            /// <summary>
            /// Gathers NodeTextStyle from every trigger into a TextStyles list that shares this
            /// rule set.
            /// </summary>
            public TextStyles NodeTextStyles
            {
                get
                {
                    Norrizo.Tools.Common.UniqueLinkedList<TextStyle> notUniqueNodes=new Norrizo.Tools.Common.UniqueLinkedList<TextStyle>();
                    TextStyle node;
                    foreach(Trigger __os in this)
                    {
                        node=__os.NodeTextStyle;
                        notUniqueNodes.Add(node);
                    }
                    return new TextStyles(typedRuleSet,notUniqueNodes);
                }
            }

            /// <summary>
            /// Gathers NodeTextAlignment from every trigger into a TextAlignments list.
            /// </summary>
            public TextAlignments NodeTextAlignments
            {
                get
                {
                    Norrizo.Tools.Common.UniqueLinkedList<TextAlignment> notUniqueNodes=new Norrizo.Tools.Common.UniqueLinkedList<TextAlignment>();
                    TextAlignment node;
                    foreach(Trigger __os in this)
                    {
                        node=__os.NodeTextAlignment;
                        notUniqueNodes.Add(node);
                    }
                    return new TextAlignments(typedRuleSet,notUniqueNodes);
                }
            }

            /// <summary>
            /// Unlike the getters above, this one does not read a typed property. It looks up the
            /// IncomingEvent child of each trigger's underlying node and creates a typed wrapper
            /// with IncomingEvent.New.
            /// </summary>
            public IncomingEvents IncomingEvents
            {
                get
                {
                    Norrizo.Tools.Common.UniqueLinkedList<IncomingEvent> notUniqueNodes=new Norrizo.Tools.Common.UniqueLinkedList<IncomingEvent>();
                    HeapNode heapNode;
                    foreach(Trigger __os in this)
                    {
                        // The child is located through the rule set's Structure descriptor, so the
                        // lookup depends on typedRuleSet being the one the trigger's node belongs
                        // to.
                        heapNode=__os.Node.Child(typedRuleSet.Structure.IncomingEvent);
                        // Triggers without an IncomingEvent child are skipped. With three triggers
                        // of which one has the child, the result holds one entry.
                        if ( heapNode!=null )
                            notUniqueNodes.Add(IncomingEvent.New(typedRuleSet,heapNode));
                    }
                return new IncomingEvents(typedRuleSet,notUniqueNodes);
            }
            }

        }
        /// <summary>
        /// Typed list of TriggerColumn objects, with the same constructor pair and property
        /// patterns as Triggers.
        /// </summary>
        public class TriggerColumns : __TypedRuleSetObjectList<TriggerColumn>
		{
			internal TriggerColumns(TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<TriggerColumn> enumerator) : base(typedRuleSet, enumerator) {}
			internal TriggerColumns(TypedRuleSet typedRuleSet, List<TriggerColumn> enumerator) : base(typedRuleSet, enumerator) {}


            /// <summary>
            /// Maps each trigger column to its View and wraps the collected values in a Views list.
            /// </summary>
            public Views Views
            {
                get
                {
                    Norrizo.Tools.Common.UniqueLinkedList<View> notUniqueNodes=new Norrizo.Tools.Common.UniqueLinkedList<View>();
                    foreach(TriggerColumn __os in this)
                    {
                        notUniqueNodes.Add(__os.View);
                    }
                    return new Views(typedRuleSet,notUniqueNodes);
                }
            }

            /// <summary>
            /// Maps each trigger column to its Property and wraps the collected values in a
            /// Properties list.
            /// </summary>
            public Properties Properties
            {
                get
                {
                    Norrizo.Tools.Common.UniqueLinkedList<Property> notUniqueNodes=new Norrizo.Tools.Common.UniqueLinkedList<Property>();
                    foreach(TriggerColumn __os in this)
                    {
                        notUniqueNodes.Add(__os.Property);
                    }
                    return new Properties(typedRuleSet,notUniqueNodes);
                }
            }
			/// <summary>
			/// One AllowUpdate flag per trigger column, in enumeration order.
			/// </summary>
			public List<bool> AllowUpdates
			{
				get
				{
					List<bool> __as=new List<bool>();
					foreach(TriggerColumn __os in this)
					{
						__as.Add(__os.AllowUpdate);
					}
					return __as;
				}
			}
			/// <summary>
			/// Sets AllowUpdate on every trigger column between the buffer's creation and its Send
			/// call.
			/// </summary>
			public void SetAllowUpdateAcrossList(bool value)
			{
				using ( TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet) )
				{
					foreach(TriggerColumn __os in this)
					{
						__os.AllowUpdate=value;
					}
					typedRuleSetBuffer.Send();
				}
			}
			/// <summary>
			/// Collects each column's Formula string, including null values as they are.
			/// </summary>
			public List<string> Formulas
			{
				get
				{
					List<string> __as=new List<string>();
					foreach(TriggerColumn __os in this)
					{
						__as.Add(__os.Formula);
					}
					return __as;
				}
			}
			/// <summary>
			/// Writes the same Formula text to every trigger column in one buffered pass.
			/// </summary>
			public void SetFormulaAcrossList(String value)
			{
				using ( TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet) )
				{
					foreach(TriggerColumn __os in this)
					{
						__os.Formula=value;
					}
					typedRuleSetBuffer.Send();
				}
			}
			/// <summary>
			/// Orders trigger columns by Formula with a culture-sensitive comparison, where null
			/// sorts first, and casts the result back to TriggerColumns.
			/// </summary>
			public TriggerColumns SortByFormula()
			{
				return (TriggerColumns)this.Sort(delegate(TriggerColumn triggerColumn1,TriggerColumn triggerColumn2)
				{
					return String.Compare(triggerColumn1.Formula,triggerColumn2.Formula);
				});
			}

            /// <summary>
            /// Follows each trigger column's node to its Column child and wraps every child found
            /// with Column.New; columns without that child add nothing.
            /// </summary>
            public Columns Columns
            {
                get
                {
                    Norrizo.Tools.Common.UniqueLinkedList<Column> notUniqueNodes=new Norrizo.Tools.Common.UniqueLinkedList<Column>();
                    HeapNode heapNode;
                    foreach(TriggerColumn __os in this)
                    {
                        heapNode=__os.Node.Child(typedRuleSet.Structure.Column);
                        if ( heapNode!=null )
                            notUniqueNodes.Add(Column.New(typedRuleSet,heapNode));
                    }
                return new Columns(typedRuleSet,notUniqueNodes);
            }
            }

        }
        /// <summary>
        /// Typed list of TreeVertex objects.
        /// </summary>
        public class TreeVertices : __TypedRuleSetObjectList<TreeVertex>
		{
			internal TreeVertices(TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<TreeVertex> enumerator) : base(typedRuleSet, enumerator) {}
			internal TreeVertices(TypedRuleSet typedRuleSet, List<TreeVertex> enumerator) : base(typedRuleSet, enumerator) {}


            /// <summary>
            /// Collects the Kind of each vertex into a Kinds list bound to the same rule set.
            /// </summary>
            public Kinds Kinds
            {
                get
                {
                    Norrizo.Tools.Common.UniqueLinkedList<Kind> notUniqueNodes=new Norrizo.Tools.Common.UniqueLinkedList<Kind>();
                    foreach(TreeVertex __os in this)
                    {
                        notUniqueNodes.Add(__os.Kind);
                    }
                    return new Kinds(typedRuleSet,notUniqueNodes);
                }
            }
			/// <summary>
			/// Returns each vertex's Path string in enumeration order.
			/// </summary>
			public List<string> Paths
			{
				get
				{
					List<string> __as=new List<string>();
					foreach(TreeVertex __os in this)
					{
						__as.Add(__os.Path);
					}
					return __as;
				}
			}
			/// <summary>
			/// Sorts vertices by Path with String.Compare. Culture rules apply, so "a/b" and "A/b"
			/// are compared by the current culture rather than by character code.
			/// </summary>
			public TreeVertices SortByPath()
			{
				return (TreeVertices)this.Sort(delegate(TreeVertex treeVertex1,TreeVertex treeVertex2)
				{
					return String.Compare(treeVertex1.Path,treeVertex2.Path);
				});
			}
			/// <summary>
			/// VertexIsReadonly is a bool?, so the result can hold null beside true and false, one
			/// entry per vertex.
			/// </summary>
			public List<bool?> VertexIsReadonlies
			{
				get
				{
					List<bool?> __as=new List<bool?>();
					foreach(TreeVertex __os in this)
					{
						__as.Add(__os.VertexIsReadonly);
					}
					return __as;
				}
			}
			/// <summary>
			/// Because the parameter is nullable, passing null stores null on every vertex instead
			/// of true or false.
			/// </summary>
			public void SetVertexIsReadonlyAcrossList(bool? value)
			{
				using ( TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet) )
				{
					foreach(TreeVertex __os in this)
					{
						__os.VertexIsReadonly=value;
					}
					typedRuleSetBuffer.Send();
				}
			}
			/// <summary>
			/// One UseLabelInTreeView flag per vertex.
			/// </summary>
			public List<bool> UseLabelInTreeViews
			{
				get
				{
					List<bool> __as=new List<bool>();
					foreach(TreeVertex __os in this)
					{
						__as.Add(__os.UseLabelInTreeView);
					}
					return __as;
				}
			}
			/// <summary>
			/// Sets UseLabelInTreeView on all vertices, then calls Send once after the loop.
			/// </summary>
			public void SetUseLabelInTreeViewAcrossList(bool value)
			{
				using ( TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet) )
				{
					foreach(TreeVertex __os in this)
					{
						__os.UseLabelInTreeView=value;
					}
					typedRuleSetBuffer.Send();
				}
			}
			/// <summary>
			/// One UseIconInTreeView flag per vertex.
			/// </summary>
			public List<bool> UseIconInTreeViews
			{
				get
				{
					List<bool> __as=new List<bool>();
					foreach(TreeVertex __os in this)
					{
						__as.Add(__os.UseIconInTreeView);
					}
					return __as;
				}
			}
			/// <summary>
			/// Sets UseIconInTreeView on all vertices inside one buffer.
			/// </summary>
			public void SetUseIconInTreeViewAcrossList(bool value)
			{
				using ( TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet) )
				{
					foreach(TreeVertex __os in this)
					{
						__os.UseIconInTreeView=value;
					}
					typedRuleSetBuffer.Send();
				}
			}

            /// <summary>
            /// Looks up the GuiWayBuilder child of each vertex's node and wraps each one found with
            /// GuiWayBuilder.New; vertices without that child are skipped.
            /// </summary>
            public GuiWayBuilders GuiWayBuilders
            {
                get
                {
                    Norrizo.Tools.Common.UniqueLinkedList<GuiWayBuilder> notUniqueNodes=new Norrizo.Tools.Common.UniqueLinkedList<GuiWayBuilder>();
                    // Here the child lookup result is held as an OnlyNode, where the Column and
                    // IncomingEvent lookups use HeapNode.
                    OnlyNode onlyNode;
                    foreach(TreeVertex __os in this)
                    {
                        onlyNode=__os.Node.Child(typedRuleSet.Structure.GuiWayBuilder);
                        if ( onlyNode!=null )
                            notUniqueNodes.Add(GuiWayBuilder.New(typedRuleSet,onlyNode));
                    }
                return new GuiWayBuilders(typedRuleSet,notUniqueNodes);
            }
            }

        }
        /// <summary>
        /// Typed list of TreeKeyColumn objects; its members mirror those of TriggerColumns except
        /// that it maps to TreeViews instead of Views and Properties.
        /// </summary>
        public class TreeKeyColumns : __TypedRuleSetObjectList<TreeKeyColumn>
		{
			internal TreeKeyColumns(TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<TreeKeyColumn> enumerator) : base(typedRuleSet, enumerator) {}
			internal TreeKeyColumns(TypedRuleSet typedRuleSet, List<TreeKeyColumn> enumerator) : base(typedRuleSet, enumerator) {}


            /// <summary>
            /// Collects each key column's TreeView and wraps them in a TreeViews list.
            /// </summary>
            public TreeViews TreeViews
            {
                get
                {
                    Norrizo.Tools.Common.UniqueLinkedList<TreeView> notUniqueNodes=new Norrizo.Tools.Common.UniqueLinkedList<TreeView>();
                    foreach(TreeKeyColumn __os in this)
                    {
                        notUniqueNodes.Add(__os.TreeView);
                    }
                    return new TreeViews(typedRuleSet,notUniqueNodes);
                }
            }
			/// <summary>
			/// One AllowUpdate flag per tree key column.
			/// </summary>
			public List<bool> AllowUpdates
			{
				get
				{
					List<bool> __as=new List<bool>();
					foreach(TreeKeyColumn __os in this)
					{
						__as.Add(__os.AllowUpdate);
					}
					return __as;
				}
			}
			/// <summary>
			/// Buffered assignment of AllowUpdate to every tree key column.
			/// </summary>
			public void SetAllowUpdateAcrossList(bool value)
			{
				using ( TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet) )
				{
					foreach(TreeKeyColumn __os in this)
					{
						__os.AllowUpdate=value;
					}
					typedRuleSetBuffer.Send();
				}
			}
			/// <summary>
			/// Returns each key column's Formula in enumeration order.
			/// </summary>
			public List<string> Formulas
			{
				get
				{
					List<string> __as=new List<string>();
					foreach(TreeKeyColumn __os in this)
					{
						__as.Add(__os.Formula);
					}
					return __as;
				}
			}
			/// <summary>
			/// Writes the same Formula to every tree key column, then calls Send.
			/// </summary>
			public void SetFormulaAcrossList(String value)
			{
				using ( TypedRuleSetBuffer typedRuleSetBuffer=new TypedRuleSetBuffer(typedRuleSet) )
				{
					foreach(TreeKeyColumn __os in this)
					{
						__os.Formula=value;
					}
					typedRuleSetBuffer.Send();
				}
			}
			/// <summary>
			/// Culture-sensitive, null-first ordering by Formula, cast back to TreeKeyColumns.
			/// </summary>
			public TreeKeyColumns SortByFormula()
			{
				return (TreeKeyColumns)this.Sort(delegate(TreeKeyColumn treeKeyColumn1,TreeKeyColumn treeKeyColumn2)
				{
					return String.Compare(treeKeyColumn1.Formula,treeKeyColumn2.Formula);
				});
			}

            /// <summary>
            /// Same child-node walk as TriggerColumns.Columns: each key column's Column child, if
            /// present, is wrapped with Column.New, and the others are skipped.
            /// </summary>
            public Columns Columns
            {
                get
                {
                    Norrizo.Tools.Common.UniqueLinkedList<Column> notUniqueNodes=new Norrizo.Tools.Common.UniqueLinkedList<Column>();
                    HeapNode heapNode;
                    foreach(TreeKeyColumn __os in this)
                    {
                        heapNode=__os.Node.Child(typedRuleSet.Structure.Column);
                        if ( heapNode!=null )
                            notUniqueNodes.Add(Column.New(typedRuleSet,heapNode));
                    }
                return new Columns(typedRuleSet,notUniqueNodes);
            }
            }

        }
}
