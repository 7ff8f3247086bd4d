/*
 * Builds the manager that pairs a column's data kind with a UI control, in two variants: one for
 * the property panel and one for the data grid. The two public CreateManager overloads dispatch on
 * the factory type to private builders, one set for ordinary columns and one for OnlyInsertor
 * entries. The column builders test the column's kind feature through a chain of type checks, so
 * the first matching test decides and the order matters for any kind that matches more than one.
 * Several branches also set the column's ReadOnlyOnInsert and ReadOnlyOnUpdate flags before
 * returning, so building a manager changes the column itself.
 */
using System;

using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.ClientControls.DataGrid.Controls;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Multithreading;
using State = Norrizo.Ralvivia.Data.State;
using KeyKind = Norrizo.Ralvivia.Data.KeyKind;
using NodeState = Norrizo.Ralvivia.WritableNodeSet.State;
using AutoIncrementKey = Norrizo.Ralvivia.Data.AutoIncrementKey;
using BoolField = Norrizo.Ralvivia.Data.BoolField;
using DateTimeField = Norrizo.Ralvivia.Data.DateTimeField;
using DateTimeKey = Norrizo.Ralvivia.Data.DateTimeKey;
using DecimalField = Norrizo.Ralvivia.Data.DecimalField;
using DecimalKey = Norrizo.Ralvivia.Data.DecimalKey;
using DoubleField = Norrizo.Ralvivia.Data.DoubleField;
using FileField = Norrizo.Ralvivia.Data.FileField;
using IntField = Norrizo.Ralvivia.Data.IntField;
using IntKey = Norrizo.Ralvivia.Data.IntKey;
using LinkNode = Norrizo.Ralvivia.WritableNodeSet.LinkNode;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using RankField = Norrizo.Ralvivia.Data.RankField;
using RankKey = Norrizo.Ralvivia.Data.RankKey;
using StringField = Norrizo.Ralvivia.Data.StringField;
using StringKey = Norrizo.Ralvivia.Data.StringKey;
using TreeNode = Norrizo.Ralvivia.WritableNodeSet.TreeNode;
using Trigger = Norrizo.Ralvivia.Data.Trigger;

namespace Norrizo.Ralvivia.ClientControls
{
	public class BasicColumnManagerBuilder : IColumnManagerBuilder, Norrizo.Ralvivia.RuleSetProcessor.IColumnManagerBuilder
	{
        #region IColumnManagerBuilder Members

        /// <summary>
        /// Returns null on every instance; this builder supplies no editor code.
        /// </summary>
        public string EditorCode { get { return null; } }

        /// <summary>
        /// Picks the panel or grid builder from the factory type. The grid branch casts the icon
        /// manager to the concrete ViewDisplayerIconManager, so the caller must pass that type (or
        /// null); any other implementation throws InvalidCastException before a manager is built.
        /// </summary>
        public ColumnManager CreateManager(
            Column column,
            ColumnFactory.FactoryType factoryType,
            MessageManager messageManager,
            IViewDisplayerIconManager viewDisplayerIconManager,
            BaseTransaction transaction)
        {
            switch (factoryType)
            {
                case ColumnFactory.FactoryType.PropertyGrid:
                    return this.createColumnManagerForPropertyGrid(column,
                        messageManager,
                        viewDisplayerIconManager,
                        transaction);
                case ColumnFactory.FactoryType.DataGrid:
                    return this.createColumnManagerForDataGrid(column,
                        messageManager,
                        (ViewDisplayerIconManager)viewDisplayerIconManager,
                        transaction);
                // Any factory type other than PropertyGrid or DataGrid fails here, with the value
                // named in the message.
                default:
                    throw new System.NotImplementedException("FactoryType '" + factoryType + "' is not implemented");
            }
        }

        /// <summary>
        /// Same dispatch as the column overload, but the icon manager is passed on without a cast.
        /// Neither OnlyInsertor builder reads it, so any implementation or null is accepted.
        /// </summary>
        public OnlyInsertorManager CreateManager(
            OnlyInsertor onlyInsertor,
            ColumnFactory.FactoryType factoryType,
            MessageManager messageManager,
            IViewDisplayerIconManager viewDisplayerIconManager,
            BaseTransaction transaction)
        {
            switch (factoryType)
            {
                case ColumnFactory.FactoryType.PropertyGrid:
                    return createColumnManagerForPropertyGrid(onlyInsertor,
                        messageManager,
                        viewDisplayerIconManager,
                        transaction);
                case ColumnFactory.FactoryType.DataGrid:
                    return createColumnManagerForDataGrid(onlyInsertor,
                        messageManager,
                        viewDisplayerIconManager,
                        transaction);
                default:
                    throw new System.NotImplementedException("FactoryType '" + factoryType + "' is not implemented");
            }
        }

        #endregion

        #region "Creation des composants de PropertyGrid"
        /// <summary>
        /// Builds the property-panel manager for one column. Text and number kinds get a
        /// TextBoxControl, booleans a BoolControl, dates a DateTimeControl, and relations, keys and
        /// contributors a SingleComboBoxControl. For state, parent and key kinds, whether the
        /// manager is editable depends on the column's property node.
        /// </summary>
        private ColumnManager createColumnManagerForPropertyGrid(Column column, MessageManager messageManager,
		    IViewDisplayerIconManager viewDisplayerIconManager, BaseTransaction transaction)
		{
		    // A column with no kind feature is shown through a getter-expression manager instead
		    // of a typed one.
		    if(column.KindFeature == null)
		    {
                return GetterExpressionColumnManager.NewForPropertyGrid(column, messageManager, transaction);
            }
            
			IKindFeature kf = column.KindFeature;

			if (kf == null)
				throw new System.ArgumentException("No Feature provided.");

			// Plain strings use a text box with no numeric type, so no numeric parsing applies.
			if(kf is StringField)
				return new StringFieldManager(column, (StringField)kf, new TextBoxControl(messageManager, ColumnNumericType.None, false), transaction);
			if(kf is BoolField)
				return new BoolFieldManager(column, (BoolField)kf, new BoolControl(), transaction);
			// Numeric kinds share one pattern: the box's numeric type matches the kind (Int,
			// Double or Decimal), and the column's Format is copied onto the control so shown
			// values follow the column's format.
			if(kf is IntField)
			{
				TextBoxControl tbc = new TextBoxControl(messageManager, ColumnNumericType.Int, false);
				tbc.Format = column.Format;
				return new IntFieldManager(column, (IntField)kf, tbc, transaction);
			}
            if (kf is RankField)
            {
                TextBoxControl tbc = new TextBoxControl(messageManager, ColumnNumericType.Int, false);
                tbc.Format = column.Format;
                return new RankFieldManager(column, (RankField)kf, tbc, transaction);
            }
            if (kf is DoubleField)
			{
				TextBoxControl tbc = new TextBoxControl(messageManager, ColumnNumericType.Double, false);
				tbc.Format = column.Format;
				return new DoubleFieldManager(column, (DoubleField)kf, tbc, transaction);
			}
			if(kf is DecimalField)
			{
				TextBoxControl tbc = new TextBoxControl(messageManager, ColumnNumericType.Decimal, false);
				tbc.Format = column.Format;
				return new DecimalFieldManager(column, (DecimalField)kf, tbc, transaction);
			}
			if(kf is DateTimeField)
			{
				// The date control takes the message manager's tooltip. Unlike the DateTimeKey
				// branch below, no accuracy is set on it.
				return new DateTimeFieldManager(column, (DateTimeField)kf, new DateTimeControl(messageManager.ToolTip), transaction);
			}
			if(kf is FileField)
			{
				FileField fileField = (FileField)kf;
				// The file format is read through the transaction. Only Icon and Image have a
				// control; any other format throws ArgumentException naming it.
				FileFormat format = fileField.GetFormat(transaction);
				switch(format)
				{
                    case FileFormat.Icon:
                        return new IconFieldManager(column, (FileField)kf, new IconControl(), transaction);
                    case FileFormat.Image:
					    return new ImageFieldManager(column, (FileField)kf, new ImageControl(), transaction);
					default:
						throw new System.ArgumentException("Unexpected FileField Format : " + format.ToString());
				}
			}
			// In the panel a trigger leaves the column's read-only flags untouched. The grid
			// builder marks it read-only on insert.
			if(kf is Trigger)
			{
				return new ButtonTriggerManager(column, (Trigger)kf, new ButtonTriggerControl(), transaction);
			}
			if(kf is StringKey)
			{
				return new StringKeyManager(column, (StringKey)kf, new TextBoxControl(messageManager, ColumnNumericType.None, false), transaction);
			}
			if(kf is IntKey)
			{
				TextBoxControl tbc = new TextBoxControl(messageManager, ColumnNumericType.Int, false);
				tbc.Format = column.Format;
				return new IntKeyManager(column, (IntKey)kf, tbc, transaction);
			}
            if (kf is RankKey)
            {
                TextBoxControl tbc = new TextBoxControl(messageManager, ColumnNumericType.Int, false);
                tbc.Format = column.Format;
                return new RankKeyManager(column, (RankKey)kf, tbc, transaction);
            }
            // The column is made read-only on both insert and update before its manager is built.
            // Because the flags are stored on the column, they stay set after this call returns.
            if (kf is AutoIncrementKey)
			{
				column.ReadOnlyOnInsert = true;
                column.ReadOnlyOnUpdate = true;
				TextBoxControl tbc = new TextBoxControl(messageManager, ColumnNumericType.Int, false);
				tbc.Format = column.Format;
				return new AutoIncrementKeyManager(column, (AutoIncrementKey)kf, tbc, transaction);
			}
			if(kf is DecimalKey)
			{
				TextBoxControl tbc = new TextBoxControl(messageManager, ColumnNumericType.Decimal, false);
				tbc.Format = column.Format;
				return new DecimalKeyManager(column, (DecimalKey)kf, tbc, transaction);
			}
			if(kf is DateTimeKey)
			{
				// The accuracy is read from the key through the transaction and applied to the
				// control. Only the panel does this; the grid's date key control gets no accuracy.
				DateTimeControl dtControl = new DateTimeControl(messageManager.ToolTip);
				dtControl.SetAccuracy(((DateTimeKey)kf).GetAccuracy(transaction));
				return new DateTimeKeyManager(column, (DateTimeKey)kf, dtControl, transaction);
			}
			// A state is locked only when the property node is detached and already holds a value
			// for this state. The state kind is mapped into the node set's own State type through
			// the column's WritableNodeSet before the lookup. Example: a detached node whose state
			// is already set gets a ReadOnlyStateManager and ReadOnlyOnInsert becomes true. An
			// attached node, or one with no value, gets an EditableStateManager and the flags are
			// left as they were.
			if(kf is State)
			{
                Node propNode = column.GetPropertyNode();

                if(propNode != null && propNode.IsDetached && propNode[(NodeState)column.WritableNodeSet.Convert((Norrizo.Ralvivia.Data.Property)(State)kf)] != null)
                {
                    column.ReadOnlyOnInsert = true;
                    return new ReadOnlyStateManager(column, (State)kf, new SingleComboBoxControl(), transaction);
                }

				return new EditableStateManager(column, (State)kf, new SingleComboBoxControl(), transaction);
			}
			// The parent can be chosen only for a detached tree node that has no parent yet;
			// ReadOnlyOnInsert is then cleared. In every other case, including a missing property
			// node, both flags are set and the relation is read-only. The cast assumes the
			// property node is a TreeNode.
			if(kf is TreeParentRelation)
			{
                Node propNode = column.GetPropertyNode();

                if(propNode != null && propNode.IsDetached && ((TreeNode)propNode).Parent == null)
                {
                    column.ReadOnlyOnInsert = false;
                    return new EditableParent1RelationManager(column, new SingleComboBoxControl(), transaction);
                }

                column.ReadOnlyOnInsert = true;
                column.ReadOnlyOnUpdate = true;
                return new ReadOnlyParent1RelationManager(column, new SingleComboBoxControl(), transaction);
			}
			// This relation is read-only on insert and update in every case, with no check of the
			// property node.
			if(kf is OnlyParentRelation)
			{
				column.ReadOnlyOnInsert = true;
				column.ReadOnlyOnUpdate = true;
				return new ReadOnlyParent1RelationManager(column, new SingleComboBoxControl(), transaction);
			}
			if(kf is KeyKind)
			{
				// When a second key kind is set, the column lists child link nodes instead of one
				// key. It stays writable on insert, and the control receives the column's
				// text-filtering setting.
				if(column.SecondKeyKind != null)
				{
					column.ReadOnlyOnInsert = false;
					return new ChildLinkNodesManager(column, new ChildLinkNodesControl(column.TextFilteringEnabled), transaction);
				}

				KeyKind key = (KeyKind)kf;
                Node propNode = column.GetPropertyNode();

                // A detached link node that has no key node for this kind yet lets the user pick
                // one. If the key is already set, or there is no property node, the field is
                // read-only on insert and on update. The cast assumes the property node is a LinkNode.
                if(propNode != null && propNode.IsDetached && ((LinkNode)propNode).KeyNode(key) == null)
                {
                    column.ReadOnlyOnInsert = false;
                    return new EditableKeyKindManager(column, key, new SingleComboBoxControl(), transaction);
                }

                column.ReadOnlyOnInsert = true;                
                column.ReadOnlyOnUpdate = true;
                return new ReadOnlyKeyKindManager(column, key, new SingleComboBoxControl(), transaction);
            }
			// Contributor and ContributorList produce the same manager type with the same kind of
			// control.
			if(kf is Contributor)
			{
				return new ContributorManager(column, new SingleComboBoxControl(), transaction);
			}			
			if(kf is ContributorList)
			{
				return new ContributorManager(column, new SingleComboBoxControl(), transaction);
			}

            // Guids use a plain text box with no numeric type, and no Format is applied.
            if( kf is GuidFeature)
            {
                TextBoxControl tbc = new TextBoxControl(messageManager, ColumnNumericType.None, false);
                return new GuidFeatureManager(column, (GuidFeature)kf, tbc, transaction);
            }

			// A kind feature that matches none of the checks above throws, with the feature's
			// ToString in the message.
			throw new System.ArgumentException("Unexpected property type: " + kf.ToString());
		}
		#endregion

		#region "Creation des composants de Datagrid"
		/// <summary>
		/// Grid counterpart of the panel builder. It uses DataGrid controls, most of which take the
		/// message manager, and node selectors that take the icon manager for relations, keys,
		/// states and contributors. Its rules differ in a few places: states are always editable,
		/// triggers are read-only on insert, and date keys get no accuracy.
		/// </summary>
		private ColumnManager createColumnManagerForDataGrid(Column column, MessageManager messageManager,
		    ViewDisplayerIconManager viewDisplayerIconManager, BaseTransaction transaction)
		{
		    if(column.KindFeature == null)
		    {
                // Unlike the panel variant, the getter-expression manager here also receives the
                // icon manager.
                return GetterExpressionColumnManager.NewForDataGrid(column, messageManager, viewDisplayerIconManager, transaction);
            }
            
			IKindFeature kf = column.KindFeature;

			if (kf == null)
				throw new System.ArgumentException("No Feature provided.");

			if(kf is StringField)
				return new StringFieldManager(column, (StringField)kf, new DataGridTextBoxControl(messageManager, ColumnNumericType.None, false), transaction);
			if(kf is BoolField)
				return new BoolFieldManager(column, (BoolField)kf, new DataGridBoolControl(messageManager), transaction);
			if(kf is IntField)
			{
				DataGridTextBoxControl tbc = new DataGridTextBoxControl(messageManager, ColumnNumericType.Int, false);
				tbc.Format = column.Format;
				return new IntFieldManager(column, (IntField) kf, tbc, transaction);
			}
            if (kf is RankField)
            {
                DataGridTextBoxControl tbc = new DataGridTextBoxControl(messageManager, ColumnNumericType.Int, false);
                tbc.Format = column.Format;
                return new RankFieldManager(column, (RankField)kf, tbc, transaction);
            }
            if (kf is DoubleField)
			{
				DataGridTextBoxControl tbc = new DataGridTextBoxControl(messageManager, ColumnNumericType.Double, false);
				tbc.Format = column.Format;
				return new DoubleFieldManager(column, (DoubleField) kf, tbc, transaction);
			}
			if(kf is DecimalField)
			{
				DataGridTextBoxControl tbc = new DataGridTextBoxControl(messageManager, ColumnNumericType.Decimal, false);
				tbc.Format = column.Format;
				return new DecimalFieldManager(column, (DecimalField) kf, tbc, transaction);
			}
			if(kf is DateTimeField)
			{
				return new DateTimeFieldManager(column, (DateTimeField) kf, new DataGridDateTimeControl(), transaction);
			}
			if(kf is FileField)
			{
				FileField fileField = (FileField) kf;
				FileFormat format = fileField.GetFormat(transaction);
				// As in the panel, only Icon and Image formats are handled. Here the controls are
				// grid controls that take the message manager.
				switch(format)
				{
                    case FileFormat.Icon:
						return new IconFieldManager(column, (FileField) kf, new DataGridIconControl(messageManager), transaction);
					case FileFormat.Image:
						return new ImageFieldManager(column, (FileField) kf, new DataGridImageControl(messageManager), transaction);
					default:
						throw new System.ArgumentException("Unexpected FileField Format : " + format.ToString());
				}
			}
			if(kf is Trigger)
			{
                // Only the grid marks trigger columns read-only on insert; the update flag is left
                // as it was.
                column.ReadOnlyOnInsert = true;
				return new ButtonTriggerManager(column, (Trigger) kf, new DataGridButtonTriggerControl(messageManager), transaction);
			}
			if(kf is StringKey)
				return new StringKeyManager(column, (StringKey) kf, new DataGridTextBoxControl(messageManager, ColumnNumericType.None, false), transaction);
			if(kf is IntKey)
			{
				DataGridTextBoxControl tbc = new DataGridTextBoxControl(messageManager, ColumnNumericType.Int, false);
				tbc.Format = column.Format;
				return new IntKeyManager(column, (IntKey) kf, tbc, transaction);
			}
            if (kf is RankKey)
            {
                DataGridTextBoxControl tbc = new DataGridTextBoxControl(messageManager, ColumnNumericType.Int, false);
                tbc.Format = column.Format;
                return new RankKeyManager(column, (RankKey)kf, tbc, transaction);
            }
            // Same outcome as in the panel: the column ends up read-only on insert and update. The
            // Format is set on the control first, but the order of these steps does not change the
            // result.
            if (kf is AutoIncrementKey)
			{
				DataGridTextBoxControl tbc = new DataGridTextBoxControl(messageManager, ColumnNumericType.Int, false);
				tbc.Format = column.Format;
				column.ReadOnlyOnInsert = true;
                column.ReadOnlyOnUpdate = true;
				return new AutoIncrementKeyManager(column, (AutoIncrementKey) kf, tbc, transaction);
			}
			if(kf is DecimalKey)
			{
				DataGridTextBoxControl tbc = new DataGridTextBoxControl(messageManager, ColumnNumericType.Decimal, false);
				tbc.Format = column.Format;
				return new DecimalKeyManager(column, (DecimalKey) kf, tbc, transaction);
			}
			// No accuracy is read or applied here, unlike the panel's date key branch.
			if(kf is DateTimeKey)
			{
				DataGridDateTimeControl dtControl = new DataGridDateTimeControl();
				return new DateTimeKeyManager(column, (DateTimeKey) kf, dtControl, transaction);
			}
			// In the grid a state is always editable. There is no property-node check and the
			// column's flags are not touched.
			if(kf is State)
			{
				return new EditableStateManager(column, (State) kf, new DataGridNodeSelectorControl(messageManager, viewDisplayerIconManager), transaction);
			}
			if(kf is TreeParentRelation)
			{
                Node propNode = column.GetPropertyNode();

                // Same rule as in the property panel.
                if(propNode != null && propNode.IsDetached && ((TreeNode)propNode).Parent == null)
                {
                    column.ReadOnlyOnInsert = false;
				    return new EditableParent1RelationManager(column, new DataGridNodeSelectorControl(messageManager, viewDisplayerIconManager), transaction);				
                }

                column.ReadOnlyOnInsert = true;
                column.ReadOnlyOnUpdate = true;
                return new ReadOnlyParent1RelationManager(column, new DataGridNodeSelectorControl(messageManager, viewDisplayerIconManager), transaction);				
            }
			if(kf is OnlyParentRelation)
			{
				column.ReadOnlyOnInsert = true;
                column.ReadOnlyOnUpdate = true;
				return new ReadOnlyParent1RelationManager(column, new DataGridNodeSelectorControl(messageManager, viewDisplayerIconManager), transaction);				
			}
			if(kf is KeyKind)
			{
				// A second key kind switches to the child link node control, writable on insert,
				// as in the panel. Here the control takes the message manager rather than the
				// text-filtering setting.
				if(column.SecondKeyKind != null)
				{
					column.ReadOnlyOnInsert = false;
					return new ChildLinkNodesManager(column, new DataGridChildLinkNodeControl(messageManager), transaction);
				}

				KeyKind key = (KeyKind) kf;
				Node propNode = column.GetPropertyNode();

				// Same rule as in the property panel.
				if(propNode != null && propNode.IsDetached && ((LinkNode)propNode).KeyNode(key) == null)
				{
    				column.ReadOnlyOnInsert = false;
					return new EditableKeyKindManager(column, key, new DataGridNodeSelectorControl(messageManager, viewDisplayerIconManager), transaction);
				}

                column.ReadOnlyOnInsert = true;
                column.ReadOnlyOnUpdate = true;
                return new ReadOnlyKeyKindManager(column, key, new DataGridNodeSelectorControl(messageManager, viewDisplayerIconManager), transaction);
            }
			// Both contributor kinds again map to the same manager type, here with a node selector
			// control.
			if(kf is Contributor)
			{
				return new ContributorManager(column, new DataGridNodeSelectorControl(messageManager, viewDisplayerIconManager), transaction);
			}			
			if(kf is ContributorList)
			{
				return new ContributorManager(column, new DataGridNodeSelectorControl(messageManager, viewDisplayerIconManager), transaction);
			}
            // Same as the panel's guid branch, but with a grid text box held through the
            // ITextBoxControl interface.
            if(kf is GuidFeature)
            {
		        ITextBoxControl guidControl = new DataGridTextBoxControl(messageManager, ColumnNumericType.None, false);
                return new GuidFeatureManager(column, (GuidFeature)kf, guidControl, transaction);
            }

			throw new System.ArgumentException("Unexpected property type: " + kf.ToString());
		}
		#endregion

		#region "Creation des composants pour OnlyInsertor"
		/// <summary>
		/// The panel variant uses only the insertor and the transaction. The message manager and
		/// icon manager are accepted but not read.
		/// </summary>
		private OnlyInsertorManager createColumnManagerForPropertyGrid(OnlyInsertor onlyInsertor, MessageManager messageManager,
		    IViewDisplayerIconManager viewDisplayerIconManager, BaseTransaction transaction)
		{
			return new OnlyInsertorManager(onlyInsertor, new OnlyInsertorGraphic(), transaction);
		}

		/// <summary>
		/// The grid variant passes the message manager to its control but still ignores the icon
		/// manager.
		/// </summary>
		private OnlyInsertorManager createColumnManagerForDataGrid(OnlyInsertor onlyInsertor, MessageManager messageManager,
		    IViewDisplayerIconManager viewDisplayerIconManager, BaseTransaction transaction)
		{
			return new OnlyInsertorManager(onlyInsertor, new DataGridOnlyInsertorControl(messageManager), transaction);
		}
		#endregion
	}
}
