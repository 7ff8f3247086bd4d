/*
 * Adapts a rule-set view into a GUI view, holding the view, its role, that role's configs in
 * priority order (or the rule set's root config when the role gives none) and an optional parsed
 * alternative node label. Columns are built lazily by initColumns: every rule-set column is first
 * wrapped in a Column keyed by its source, then ConfiguredColumns become ConfigColumns linked to
 * the columns they hide, modify or follow. ConfigColumns sorts those links once by config priority
 * and previous-column chains and caches the result. CheckInsertionColumns separately verifies that
 * the views sharing this view's way vertex expose the columns an insertion edge needs. Errors are
 * either logged or rethrown with a "WhileReading" prefix, depending on the explorer's
 * ErrorBehavior.
 */
using System;
using System.Collections.Generic;
using RS = Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Tools.Common;
using IT = Norrizo.Ralvivia.Internationalization.Properties.Resources;
using KeyKind = Norrizo.Ralvivia.TypedRuleSet.KeyKind;
using Kind = Norrizo.Ralvivia.TypedRuleSet.Kind;
using OnlyKind = Norrizo.Ralvivia.TypedRuleSet.OnlyKind;
using TreeKind = Norrizo.Ralvivia.TypedRuleSet.TreeKind;
namespace Norrizo.Ralvivia.RuleSetProcessor.GuiWay
{
	/// <summary>
	/// Column state is built at most once per instance; the second constructor parameter decides
	/// whether that happens eagerly or on the first ConfigColumns call.
	/// </summary>
	public class RuleSetGuiView : GuiView
	{
		private View rsView;
		private Role rsRole;
		private NodeSet nodeSet;
		/// <summary>
		/// Null until the first ConfigColumns call, then reused as is, so later changes to
		/// configColumnsMapping do not reach it.
		/// </summary>
		private List<ConfigColumn> sortedColumns = null;
		/// <summary>
		/// Stays null when the view has no alternative label or when parsing failed under
		/// JustPrint.
		/// </summary>
		private StringRoleSourceExpression alternativeNodeLabel = null;
		private Icon rsAlternativeNodeIcon = null;
		private bool collapsedByDefault;


		public override StringRoleSourceExpression AlternativeNodeLabel => alternativeNodeLabel;


		public override Icon RsAlternativeNodeIcon => rsAlternativeNodeIcon;


		public override bool CollapsedByDefault => collapsedByDefault;


		/// <summary>
		/// Empty until initColumns has run, either from the constructor with parseColumns set or
		/// from ConfigColumns.
		/// </summary>
		public override IEnumerable<Column> Columns => columnsMapping.Values;


		/// <summary>
		/// Builds columns if needed, then returns the cached ordered list; a view with no config in
		/// rsConfigsSorted is reported as a WayExplorerException naming the role.
		/// </summary>
		public override List<ConfigColumn> ConfigColumns(BaseTransaction transaction)
		{
			initColumns(transaction);
			if (rsConfigsSorted.Count == 0)
			{
				 throw new WayExplorerException("GuiWayExplorerNoConfigForRole", rsRole);
			}
			if (this.sortedColumns == null)
			{
				sortAllColumns();
			}
			return sortedColumns;
		}


		/// <summary>
		/// Config order used by insertConfigColumn; a ConfigColumn whose config is absent from this
		/// list is left out of every sorted result.
		/// </summary>
		private readonly List<Config> rsConfigsSorted = new List<Config>();
		/// <summary>
		/// Filled with Dictionary.Add, so a rule-set column reached twice throws ArgumentException;
		/// createColumns clears it first so a rebuild starts empty.
		/// </summary>
		private Dictionary<RS.Column, Column> columnsMapping = new Dictionary<RS.Column, Column>();
		/// <summary>
		/// Written through the indexer, so a repeated ConfiguredColumn replaces the earlier
		/// ConfigColumn instead of throwing.
		/// </summary>
		private Dictionary<ConfiguredColumn, ConfigColumn> configColumnsMapping = new Dictionary<ConfiguredColumn, ConfigColumn>();
		/// <summary>
		/// Set only after both build steps succeed, so a failed build is attempted again on the
		/// next call.
		/// </summary>
		private bool isInit = false;


		/// <summary>
		/// Takes the role from the explorer and delegates to the full constructor.
		/// </summary>
		public RuleSetGuiView(GuiWayExplorer explorer, View rsView, bool parseColumns, BaseTransaction transaction) : this(explorer.RsRole, explorer, rsView, parseColumns, transaction)
		{
			}


		internal View View { get { return rsView; } }


		public RuleSetGuiView(Role rsRole, GuiWayExplorer explorer, View rsView, bool parseColumns, BaseTransaction transaction) : base(explorer)
		{
			this.rsView = rsView;
			this.rsRole = rsRole;
			collapsedByDefault = rsView.CollapsedByDefault;
			if (this.rsRole != null)
			{
				// Copied in the role's priority order; the first entry has the highest priority
				// for column sorting.
				rsConfigsSorted.AddRange(this.rsRole.ConfigPriorities.Configs);
			}
			if (rsConfigsSorted.Count == 0)
			{
				// Guarantees at least one config, so a view without a role or without role configs
				// still sorts columns under the root config.
				rsConfigsSorted.Add(this.explorer.RuleSet.Root.Config);
			}
			nodeSet = rsView.Node.WritableNodeSet.NodeSet;
			if (rsView.AlternativeNodeIcon != null)
			{
				rsAlternativeNodeIcon = rsView.AlternativeNodeIcon;
			}
			if (rsView.AlternativeNodeLabel != null)
			{
				try
				{
					// The label expression is parsed with the "Role" kind as its role source and
					// the view's own kind, looked up in this node set, as its subject.
					alternativeNodeLabel = new StringRoleSourceExpression(explorer.Parser, rsView.AlternativeNodeLabel, explorer.WritableNodeSet.FindKind("Role"), explorer.WritableNodeSet.Convert(nodeSet.FindKind(rsView.Kind.Code, transaction)));
				} // try
				catch (ParsingException e)
				{
					// Under JustPrint the failure is only logged and the label stays null;
					// otherwise the exception is prefixed and rethrown with `throw;`, which keeps
					// its stack.
					if (this.explorer.ErrorBehavior == ErrorBehavior.JustPrint)
					{
						Log.DsetaError(string.Format(IT.NodeExpressionParsingFailedMessage, rsView.Node.Node_.LogLink, "AlternativeNodeLabel"), e.Message);
					}
					else
					{
						e.Prefix("NodeExpressionParsingFailedMessage", rsView.Node.Node_, "AlternativeNodeLabel");
						throw;
					} // if
				} // catch
			} // if
			if (parseColumns)
			{
				initColumns(transaction);
			} // if
		}
		/// <summary>
		/// Idempotent guard around the two build steps; calling it repeatedly costs only the flag
		/// check after the first success.
		/// </summary>
		private void initColumns(BaseTransaction transaction)
		{
			if (isInit)
			{
				return;
			}
			// Must run before createConfigColumns, because each ConfigColumn is resolved against
			// columnsMapping.
			createColumns(transaction);
			createConfigColumns(transaction);
			isInit = true;
		}
		/// <summary>
		/// Wraps property, merged-child and child-link columns with per-column error handling, so
		/// under JustPrint a column that fails is logged and skipped while the rest are still
		/// added.
		/// </summary>
		private void createColumns(BaseTransaction transaction)
		{
			columnsMapping.Clear();
			foreach (RS.Column rsColumn in rsView.PropertyColumns.Columns)
			{
				try
				{
					columnsMapping.Add(rsColumn, new Column(rsColumn, explorer.ErrorBehavior, transaction));
				} // try
				catch (ApplicationErrorException e)
				{
					if (explorer.ErrorBehavior == ErrorBehavior.JustPrint)
					{
						Log.DsetaError(string.Format(IT.WhileReading, rsColumn.Node.Node_.LogLink), e.Message);
					}
					else
					{
						 e.Prefix("WhileReading", rsColumn.Node.Node_);

						throw;
					} // if
				} // catch
			} // foreach

			foreach (RS.Column rsColumn in rsView.BeingParentUniqueChildMergedViewColumns.Columns)
			{
				try
				{
					columnsMapping.Add(rsColumn, new Column(rsColumn, explorer.ErrorBehavior, transaction));
				} // try
				catch (ApplicationErrorException e)
				{
					if (explorer.ErrorBehavior == ErrorBehavior.JustPrint)
					{
						Log.DsetaError(string.Format(IT.WhileReading, rsColumn.Node.Node_.LogLink), e.Message);
					}
					else
					{
						 e.Prefix("WhileReading", rsColumn.Node.Node_);

						throw;
					} // if
				} // catch
			} // foreach

			foreach (RS.Column rsColumn in rsView.ChildLinkNodesColumns.Columns)
			{
				try
				{
					columnsMapping.Add(rsColumn, new Column(rsColumn, explorer.ErrorBehavior, transaction));
				} // try
				catch (ApplicationErrorException e)
				{
					if (explorer.ErrorBehavior == ErrorBehavior.JustPrint)
					{
						Log.DsetaError(string.Format(IT.WhileReading, rsColumn.Node.Node_.LogLink), e.Message);
					}
					else
					{
								e.Prefix("WhileReading", rsColumn.Node.Node_);

						throw;
					} // if
				} // catch
			} // foreach

			// The columns specific to the view kind are added with no catch, so their failures
			// propagate whatever the ErrorBehavior is.
			if (rsView is TreeView)
			{
				TreeView treeView = (TreeView)rsView;
				if (treeView.TreeKeyColumn != null)
				{
					columnsMapping.Add(treeView.TreeKeyColumn.Column, new Column(treeView.TreeKeyColumn.Column, explorer.ErrorBehavior, transaction));
				}
				if (treeView.TreeParentNodeColumn != null)
				{
					columnsMapping.Add(treeView.TreeParentNodeColumn.Column, new Column(treeView.TreeParentNodeColumn.Column, explorer.ErrorBehavior, transaction));
				}
			}
			else if (rsView is OnlyView)
			{
				OnlyView onlyView = (OnlyView)rsView;
				if (onlyView.OnlyParentNodeColumn != null)
					columnsMapping.Add(onlyView.OnlyParentNodeColumn.Column, new Column(onlyView.OnlyParentNodeColumn.Column, explorer.ErrorBehavior, transaction));
			}
			else if (rsView is LinkView)
			{
				LinkView linkView = (LinkView)rsView;
				foreach (RS.Column rsColumn in linkView.KeyParentNodeColumns.Columns)
				{
					columnsMapping.Add(rsColumn, new Column(rsColumn, explorer.ErrorBehavior, transaction));
				} // foreach
			} // if
			else if (rsView is HeapView)
			{
				HeapView heapView = (HeapView)rsView;

				if (heapView.ContributorNodeColumn != null)
					columnsMapping.Add(heapView.ContributorNodeColumn.Column, new Column(heapView.ContributorNodeColumn.Column, explorer.ErrorBehavior, transaction));
			}
		}
		private bool insertionColumnsChecked = false;

		/// <summary>
		/// Checks, for one insertion edge, that some view on the same way vertex offers every
		/// column the insertion needs; the flag is set only at the end, so a throw or the early
		/// return below leaves the check to be repeated.
		/// </summary>
		public void CheckInsertionColumns(BaseTransaction transaction, Edge insertionEdge)
		{
			if (insertionColumnsChecked)
			{
				return;
			}
			if (rsView is TreeView)		{
				TreeKind treeKind = ((TreeView)rsView).TreeKind;
			// Rank and auto-increment tree kinds are exempt from needing a key column.
			bool checkKey = !(treeKind is RankTreeKind) && !(treeKind is AutoIncrementTreeKind);
			// A parent column is required only when the edge carries a backward or state edge.
			bool checkParent = insertionEdge.BackwardEdge != null || insertionEdge.StateEdge != null;
			if (treeKind.IsRoot || isInRootOnliesPotato(treeKind.ParentKind))
			{
				// If there are no "real entry", then node can not "have parent".
				checkParent = false;
			}
				// Any sibling view can satisfy a check: a key column only has to exist, while the
				// parent column must also be displayed; the loop stops once both checks are
				// satisfied.
				foreach (TreeView treeView in rsView.WayVertex.Views)
				{
					if (checkKey && treeView.TreeKeyColumn != null)
					{
						checkKey = false;
					}
					if (checkParent && treeView.TreeParentNodeColumn != null && treeView.TreeParentNodeColumn.Column.Displayed)
					{
						checkParent = false;
					}
					if (!checkKey && !checkParent) break;
				}
				// Under JustPrint the key and parent failures are logged independently, so one
				// call can log both.
				if (checkKey)
				{
					if (explorer.ErrorBehavior == ErrorBehavior.JustPrint)
					{
						Log.DsetaError(string.Format(IT.WhileReading, rsView.Node.Node_.LogLink), string.Format(IT.GuiWayExplorerMissingMandatoryTreeKeyColumnForInsertion, insertionEdge.Node.Node_.LogLink));
					}
					else
					{
							ApplicationErrorException subException = new ApplicationErrorException("GuiWayExplorerMissingMandatoryTreeKeyColumnForInsertion", insertionEdge.Node.Node_);
							subException.Prefix("WhileReading", rsView.Node.Node_);
							throw subException;
					}
				}
			if (checkParent)
			{
				if (explorer.ErrorBehavior == ErrorBehavior.JustPrint)
				{
					Log.DsetaError(string.Format(IT.WhileReading, rsView.Node.Node_.LogLink), string.Format(IT.GuiWayExplorerMissingMandatoryTreeParentColumnForInsertion, insertionEdge.Node.Node_.LogLink));
				}
				else
				{
					ApplicationErrorException subException = new ApplicationErrorException("GuiWayExplorerMissingMandatoryTreeParentColumnForInsertion", insertionEdge.Node.Node_);
						subException.Prefix("WhileReading", rsView.Node.Node_);	
					throw subException;
				}
				}
			} else if (rsView is LinkView)
			{
				KeyKind candidateKeyKind = null;

				// Only a forward link edge supplies its own key kind; for any other edge
				// candidateKeyKind stays null and every key kind of the base link kind is checked.
				if (insertionEdge.TypedEdge is ForwardLinkEdge)
				{
					candidateKeyKind = ((ForwardLinkEdge)insertionEdge.TypedEdge).KeyKind;
				}


				foreach (KeyKind keyKind in ((BaseLinkKind)((LinkView)rsView).LinkKind.GetBaseKind).KeyKinds)
				{
					if (keyKind != candidateKeyKind)
					{
						bool keyParentColumnDisplayed = false;
						foreach (LinkView linkView in rsView.WayVertex.Views)
						{
							// A key parent column counts when it is displayed or carries a
							// non-empty default value that can fill the key.
							if (linkView.KeyParentNodeColumn(keyKind) != null && (linkView.KeyParentNodeColumn(keyKind).Column.Displayed || !String.IsNullOrEmpty(linkView.KeyParentNodeColumn(keyKind).DefaultValue)))
							{
								keyParentColumnDisplayed = true;
								break;
							}
						}
						if (!keyParentColumnDisplayed)
						{
							if (explorer.ErrorBehavior == ErrorBehavior.JustPrint)
							{
								Log.DsetaError(string.Format(IT.WhileReading, rsView.Node.Node_.LogLink), string.Format(IT.GuiWayExplorerMissingMandatoryKeyKindColumnForInsertion, keyKind.Node.Node_.LogLink, insertionEdge.Node.Node_.LogLink));
							}
							else
							{
								ApplicationErrorException subException = new ApplicationErrorException("GuiWayExplorerMissingMandatoryKeyKindColumnForInsertion", keyKind.Node.Node_, insertionEdge.Node.Node_);
								subException.Prefix("WhileReading", rsView.Node.Node_);	
								throw subException;
							}
						}
					}
				}
			} else if (rsView is OnlyView) {
				// Only-views reject state insertions unless their kind is a mandatory only kind;
				// this is thrown regardless of ErrorBehavior.
				if (insertionEdge.TypedEdge is StateEdge)
				{
					if (!(rsView.Kind is MandatoryOnlyKind))
					{
						 ApplicationErrorException subException = new ApplicationErrorException("GuiWayExplorerWrongOnlyTypeForInsertion", insertionEdge.Node.Node_);
						 subException.Prefix("WhileReading", rsView.Node.Node_);
						 throw subException;
					}

					bool parentOnlyTreeColumnDisplayed = false;
					// Searches the edges leaving the insertion target for one that reaches the
					// base parent kind, then validates the parent's GUI view recursively with that
					// edge.
					Kind parentKindBase = ((OnlyKind)rsView.Kind).ParentKind.GetBaseKind;
					foreach (Edge edge in RuleSetGuiVertex.GetEffectiveNextEdges(insertionEdge.NextVertex))
					{
						if (object.Equals(edge.NextVertex.Kind.GetBaseKind, parentKindBase))
						{
							WayVertex parentWayVertex = null;
							if (edge.NextVertex is WayVertex)
							{
								parentWayVertex = (WayVertex)edge.NextVertex;
							}
							else if (edge.NextVertex is RS.GuiVertex)
							{
								// A GUI vertex is resolved to the way vertex it references so both
								// vertex types give a path for the explorer lookup.
								parentWayVertex = ((RS.GuiVertex)edge.NextVertex).ReferencedWayVertex;
							}
							else
							{
								throw new NotImplementedException("Unhandled type of Vertex");
							}

							try
							{
								GuiVertex v = explorer.GetVertex(parentWayVertex.Path);
								RuleSetGuiView parentGuiView = v.GetGuiView(nodeSet.FindKind(parentKindBase.Code, transaction), transaction) as RuleSetGuiView;
								if (parentGuiView != null)
								{
									parentGuiView.CheckInsertionColumns(transaction, edge);
									// The first parent view found and validated ends the search;
									// the recursive check throws if that view lacks its own
									// columns.
									parentOnlyTreeColumnDisplayed = true;
									break;
								}
							} // try
							catch (System.Collections.Generic.KeyNotFoundException)
							{
								return;
							}
						}
					}
				
					if (!parentOnlyTreeColumnDisplayed)
					{
						ApplicationErrorException subException = new ApplicationErrorException("GuiWayExplorerMissingParentKindInsertionEdge", insertionEdge.Node.Node_, parentKindBase.Node.Node_);
						subException.Prefix("WhileReading", rsView.Node.Node_);	
						throw subException;
					}
				}
			} else if (rsView is HeapView) {
				// Heap views reject state-edge insertions outright, regardless of ErrorBehavior.
				if (insertionEdge.TypedEdge is StateEdge)
				{
					ApplicationErrorException subException = new ApplicationErrorException("GuiWayExplorerNoHeapForStateInsertion", insertionEdge.Node.Node_);
						subException.Prefix("WhileReading", rsView.Node.Node_);	
					throw subException;
				}
			} // if
			insertionColumnsChecked = true;
		}
		/// <summary>
		/// Follows ParentKind through consecutive OnlyKinds until a root or a non-only kind.
		/// Example: only A under only B under the root gives true; only A under an ordinary kind
		/// gives false.
		/// </summary>
		private static bool isInRootOnliesPotato(Kind rsKind)
		{
			if (rsKind.IsRoot)
			{
				return true;
			} // if
			else if (rsKind is OnlyKind)
			{
				return isInRootOnliesPotato(((OnlyKind)rsKind).ParentKind);
			} // if
			return false;
		}
		/// <summary>
		/// Two passes: every ConfigColumn is created first so the second pass can resolve hidden,
		/// modified and previous references regardless of enumeration order.
		/// </summary>
		private void createConfigColumns(BaseTransaction transaction)
        {
            foreach (ConfiguredColumn rsConfCol in rsView.ConfiguredViews.ConfiguredColumns)
			{
				 ConfigColumn configCol = new ConfigColumn(explorer, rsConfCol, columnsMapping, transaction);
				 configColumnsMapping[rsConfCol] = configCol;
			} // foreach

			foreach (ConfiguredColumn rsConfCol in configColumnsMapping.Keys)
			{
				 ConfiguredColumn confCol = rsConfCol;
				 ConfigColumn configCol = configColumnsMapping[confCol];

				if (confCol is HidingColumn)
				{
					 HidingColumn hidingCol = (HidingColumn)confCol;
					 if (!configColumnsMapping.ContainsKey(hidingCol.HiddenDisplayedColumn))
					 {
						if (explorer.ErrorBehavior == ErrorBehavior.JustPrint)
						{
							Log.DsetaError(string.Format(IT.WhileReading, confCol.Node.Node_.LogLink), string.Format(IT.GuiWayExplorerColumnNotCorrectlyRead, "HiddenDisplayedColumn", hidingCol.HiddenDisplayedColumn.Node.Node_.LogLink));
						}
						else
						{
							ApplicationErrorException subException = new ApplicationErrorException("GuiWayExplorerColumnNotCorrectlyRead", "HiddenDisplayedColumn", hidingCol.HiddenDisplayedColumn.Node.Node_);
							subException.Prefix("WhileReading", confCol.Node.Node_);
							throw subException;
						}
					 }
					 else
					 {
						// A hiding column takes its attributes from the column it hides.
						configCol.SetAttributesFromHiddenColumn(configColumnsMapping[hidingCol.HiddenDisplayedColumn], transaction);
					 }
				}
				else if (confCol is ModifyingColumn)
				{
					 ModifyingColumn modCol = (ModifyingColumn)confCol;
					 if (!configColumnsMapping.ContainsKey(modCol.ModifiedConfiguredColumn))
					 {
						if (explorer.ErrorBehavior == ErrorBehavior.JustPrint)
						{
							Log.DsetaError(string.Format(IT.WhileReading, confCol.Node.Node_.LogLink), string.Format(IT.GuiWayExplorerColumnNotCorrectlyRead, "ModifiedConfiguredColumn", modCol.ModifiedConfiguredColumn.Node.Node_.LogLink));
						}
						else
						{
							ApplicationErrorException subException = new ApplicationErrorException("GuiWayExplorerColumnNotCorrectlyRead", "ModifiedConfiguredColumn", modCol.ModifiedConfiguredColumn.Node.Node_);
							subException.Prefix("WhileReading", confCol.Node.Node_);
							throw subException;
						}
					 }
					 else
					 {
						// The modified column is recorded directly; sortAllColumns later removes
						// it from the sorted list so the modifying column replaces it.
						configCol.hiddenOrModifiedColumn = configColumnsMapping[modCol.ModifiedConfiguredColumn];
					 }
				}

				// A column that is not a DisplayedColumn is expected to be a HidingColumn, and it
				// takes its position from the column it hides.
				DisplayedColumn displayedCol;
				if (confCol is DisplayedColumn)
				{
					 displayedCol = ((DisplayedColumn)confCol).PreviousDisplayedColumn;
				}
				else
				{
					 displayedCol = ((HidingColumn)confCol).HiddenDisplayedColumn.PreviousDisplayedColumn;
				}
				if (displayedCol != null)
				{
					 if (!configColumnsMapping.ContainsKey(displayedCol))
					 {
						if (explorer.ErrorBehavior == ErrorBehavior.JustPrint)
						{
							Log.DsetaError(string.Format(IT.WhileReading, confCol.Node.Node_.LogLink), string.Format(IT.GuiWayExplorerColumnNotCorrectlyRead, "PreviousDisplayedColumn", displayedCol.Node.Node_.LogLink));
						}
						else
						{
							ApplicationErrorException subException = new ApplicationErrorException("GuiWayExplorerColumnNotCorrectlyRead", "PreviousDisplayedColumn", displayedCol.Node.Node_);
							subException.Prefix("WhileReading", confCol.Node.Node_);
							throw subException;
						}
					 }
					 else
					 {
							// The link is stored in both directions; sortAllColumns walks
							// NextColumns from each root.
							configCol.previousColumn = configColumnsMapping[displayedCol];
							configCol.PreviousColumn.NextColumns.Add(configCol);
					 }
				}
			} // foreach
		}
		/// <summary>
		/// Orders columns as a breadth-first walk of previous-column chains. Example: if A and B
		/// have no previous column and C follows A, the roots are sorted to [A, B] by config
		/// priority and C is then appended, giving [A, B, C].
		/// </summary>
		private void sortAllColumns()
		{
			List<ConfigColumn> insertableColumns = new List<ConfigColumn>();
			List<ConfigColumn> unsortedColumns = new List<ConfigColumn>();

			sortedColumns = new List<ConfigColumn>();
			foreach (ConfigColumn configColumn in configColumnsMapping.Values)
			{
				if (configColumn.HiddenOrModifiedColumn != null)
				{
					insertableColumns.Add(configColumn);
				}

				// Columns with no previous column are the roots; the others wait until a
				// predecessor's NextColumns reaches them.
				if (configColumn.PreviousColumn == null)
				{
					sortedColumns.Add(configColumn);
				}
				else
				{
					unsortedColumns.Add(configColumn);
				}
			} // foreach
			sortedColumns = sortColumnsByConfig(sortedColumns);

			// Count is read again on each pass, so columns appended here are visited later and
			// their own successors get appended too.
			for (int i = 0; i < sortedColumns.Count; i++)
			{
				foreach (ConfigColumn configColumn in sortColumnsByConfig(sortedColumns[i].NextColumns))
				{
					sortedColumns.Add(configColumn);

					if (unsortedColumns.Contains(configColumn))
					{
						unsortedColumns.Remove(configColumn);
					} // if
				} // foreach
			} // for

			// Columns never reached from a root are only logged and stay out of the result.
			if (unsortedColumns.Count != 0)
			{
				foreach (ConfigColumn configColumn in unsortedColumns)
				{
					Log.DsetaError("The previous Column of " + configColumn.Name + " does not exist.");
				} // foreach
			} // if

			// Hidden or modified originals are removed, so only the column that replaces them
			// remains at its own position.
			foreach (ConfigColumn configColumn in insertableColumns)
			{
				sortedColumns.Remove(configColumn.HiddenOrModifiedColumn);
			} // foreach
		}
		private List<ConfigColumn> sortColumnsByConfig(IEnumerable<ConfigColumn> configColumns)
		{
			List<ConfigColumn> sortedConfigColumns = new List<ConfigColumn>();
			foreach (ConfigColumn configColumn in configColumns)
			{
				insertConfigColumn(sortedConfigColumns, configColumn);
			} // foreach
			return sortedConfigColumns;
		}
		/// <summary>
		/// Inserts before the first column with a strictly higher rank, so equal ranks keep arrival
		/// order. Example: existing ranks [1, 3], inserting rank 2 gives [1, 2, 3]; inserting rank
		/// 3 goes after the existing 3. Without a role, columns are appended in arrival order.
		/// </summary>
		private void insertConfigColumn(List<ConfigColumn> sortedConfigColumns, ConfigColumn insertedConfigColumn)
		{
			if (rsConfigsSorted.Contains(insertedConfigColumn.RsConfig))
			{
				if (rsRole != null)
				{
					int insertedConfigConfigPriorityRank = RuleSetTools.GetConfigConfigPriorityRank(insertedConfigColumn.RsConfig, rsRole);

					for (int insertionIndex = 0; insertionIndex < sortedConfigColumns.Count; insertionIndex++)
					{
						ConfigColumn currentConfigColumn = sortedConfigColumns[insertionIndex];

						int currentConfigConfigPriorityRank = RuleSetTools.GetConfigConfigPriorityRank(currentConfigColumn.RsConfig, rsRole);
						if (insertedConfigConfigPriorityRank < currentConfigConfigPriorityRank)
						{
							sortedConfigColumns.Insert(insertionIndex, insertedConfigColumn);
							return;
						} // if
					} // for
				} // if
				sortedConfigColumns.Add(insertedConfigColumn);
			} // if
		}
	}
}
