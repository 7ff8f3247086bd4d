/*
 * Wraps one rule-set column prototype for a data grid column group. The prototype is a Column, an
 * OnlyInsertor or a merged-view column. The constructor computes its key, data type, caption,
 * description, kind, displayability, style and header alignment once, inside a single read
 * transaction. A graphic grid column must then be attached through RegisterGraphicColumn; until
 * that happens, the show, hide and Visible members throw ApplicationErrorException. The
 * displayMode field records whether the column was shown or hidden only because an insert is in
 * progress, so the insert-mode methods can later return it to Normal. IsShown checks a
 * per-subvertex filter of chosen kinds to decide whether the column applies to the current
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Text;

using DevExpress.Utils;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

using Kind = Norrizo.Ralvivia.WritableNodeSet.Kind;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using Field = Norrizo.Ralvivia.Data.Field;
using HeapKind = Norrizo.Ralvivia.Data.HeapKind;
using Key = Norrizo.Ralvivia.Data.Key;
using OnlyKind = Norrizo.Ralvivia.Data.OnlyKind;
using State = Norrizo.Ralvivia.Data.State;
using Trigger = Norrizo.Ralvivia.Data.Trigger;



namespace Norrizo.Ralvivia.ClientControls
    {
    /// <summary>
    /// Manage the data columns of a DataGridColumnGroup
    /// </summary>
    public class DataGridColumn : IDisposable
        {
        /// <summary>
        /// Normal is the resting state. The two insert values record that the column was shown or
        /// hidden only for an insert, so that the matching insert-mode method can undo exactly that
        /// change.
        /// </summary>
        public enum DisplayingMode
            {
            Normal,
            VisibleDuringInsert,
            HiddenDuringInsert,
            }

        public static System.Drawing.Color InsertColor = System.Drawing.Color.LightGray;
        /// <summary>
        /// Set only in the constructor, and only when the prototype is a Column with
        /// MergeParentView. When subVertexToMerge is non-null, IsShown tests the filter entry of
        /// the merged subvertex instead of the group's own entry.
        /// </summary>
        private SubVertex subVertexToMerge = null;
        private Kind kindToMerge = null;
        public readonly DataGridColumnGroup DataGridColumnGroup;
        public readonly bool IsOnlyInsertorColumn;
        /// <summary>
        /// Null until RegisterGraphicColumn is called. Every show, hide and Visible path throws
        /// while it is null.
        /// </summary>
        IDataGridColumn graphicColumn;
        private DisplayingMode displayMode = DisplayingMode.Normal;
        string name;
        string caption;
        string description;
        /// <summary>
        /// False only for a Column whose IsDisplayed is false. IsShown rejects such columns before
        /// consulting the filter.
        /// </summary>
        public readonly bool CanBeDisplayed;
        Type dataType;
        public readonly IColumn ColumnPrototype;
        public readonly Kind FeatureKind;
        public readonly Style DefaultStyle;
        public readonly HorzAlignment HeaderAlignment;
        private bool isDisposed = false;
    
        /// <summary>
        /// The prototype's concrete type decides every derived value below. A prototype of an
        /// unhandled type makes initDataType throw NotImplementedException, so construction fails.
        /// </summary>
        public DataGridColumn(DataGridColumnGroup dataGridColumnGroup, IColumn columnPrototype)
            {
            this.DataGridColumnGroup = dataGridColumnGroup;
            this.ColumnPrototype = columnPrototype;

            // Every init call that needs a transaction shares this one read transaction on the
            // manager's node set. The transaction is disposed when the block ends, so none of
            // these values can be refreshed later without building a new instance.
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(
                dataGridColumnGroup.DataGridManager.WritableNodeSet.NodeSet))
                {
                this.name = columnPrototype.UniqueColumnKey;
                this.dataType = initDataType(columnPrototype, transaction);
                this.caption = initCaption(columnPrototype, transaction);
                this.description = initDescription(columnPrototype, transaction);
                this.FeatureKind = initFeatureKind(columnPrototype, dataGridColumnGroup.DataGridManager.WritableNodeSet);
                this.CanBeDisplayed = initCanBeDisplayed(columnPrototype);
                // Falls back to the manager's DefaultStyle when the prototype is not a Column, or
                // when its KindDependantStyle is null.
                this.DefaultStyle = initStyle(columnPrototype) ?? this.DataGridColumnGroup.DataGridManager.DefaultStyle;
                this.HeaderAlignment = initAlignment(columnPrototype);
                this.IsOnlyInsertorColumn = columnPrototype is OnlyInsertor;
                // For a merged parent view, the source unique child column supplies the vertex and
                // kind to merge. The vertex is cast to SubVertex, and the kind is converted into
                // the writable node set's Kind type so IsShown can compare it directly.
                if (columnPrototype is Column && ((Column)columnPrototype).MergeParentView)
                    {
                    UniqueChildMergedViewColumn uc = ((Column)columnPrototype).SourceMergedViewColumn.GetSourceUniqueChildMergeViewColumn();
                    this.subVertexToMerge = (SubVertex)uc.VertexToMerge;
                    this.kindToMerge = dataGridColumnGroup.DataGridManager.WritableNodeSet
                        .Convert(uc.KindToMerge);
                    }
                }
            }


        /// <summary>
        /// Maps the column's feature to a .NET type. For example, a Column with no KindFeature and
        /// category Decimal yields typeof(Decimal). A KeyKind feature yields
        /// IndexedCollection&lt;Node&gt; when SecondKeyKind is set, and a single Node otherwise. An
        /// unlisted feature or category throws NotImplementedException, as does any prototype that
        /// is neither Column nor OnlyInsertor.
        /// </summary>
        static Type initDataType(IColumn column, BaseTransaction transaction)
            {
            if (column is Column)
                {
                Column col = (Column)column;
                IKindFeature feature = col.KindFeature;
                if (feature is Field)
                    return ((Field)feature).GetDataType(transaction);
                if (feature is Trigger)
                    return typeof(object);
                if (feature is State)
                    return typeof(Node);
                if (feature is Key)
                    return ((Key)feature).GetDataType(transaction);
                if (feature is TreeParentRelation)
                    return typeof(Node);
                if (feature is OnlyParentRelation)
                    return typeof(Node);
                if (feature is Data.KeyKind)
                    {
                    if (col.SecondKeyKind != null)
                        return typeof(IndexedCollection<Node>);
                    else
                        return typeof(Node);
                    }
                if (feature is Contributor)
                    return typeof(Node);
                if (feature is ContributorList)
                    return typeof(object);
                // Without a kind feature, the column's value comes from a getter expression, so
                // its category decides the type.
                if (feature == null)
                    {
                    if (col.GetterExpressionCategory == GetterExpressionCategory.Bool)
                        return typeof(bool);
                    if (col.GetterExpressionCategory == GetterExpressionCategory.DateTime)
                        return typeof(DateTime);
                    if (col.GetterExpressionCategory == GetterExpressionCategory.Decimal)
                        return typeof(Decimal);
                    if (col.GetterExpressionCategory == GetterExpressionCategory.Double)
                        return typeof(Double);
                    if (col.GetterExpressionCategory == GetterExpressionCategory.Int)
                        return typeof(int);
                    if (col.GetterExpressionCategory == GetterExpressionCategory.String)
                        return typeof(string);
                    if (col.GetterExpressionCategory == GetterExpressionCategory.NodeList)
                        return typeof(object);
                    if (col.GetterExpressionCategory == GetterExpressionCategory.SingleNode)
                        return typeof(Node);
                    throw new System.NotImplementedException();
                    }
                if (feature is GuidFeature)
                    return typeof(Guid);
                throw new System.NotImplementedException("The feature type '" + feature.GetType().Name + "' is not implemented");
                }
            if (column is OnlyInsertor)
                return typeof(Kind);
            throw new System.NotImplementedException("this column type '" + column.GetType() + "' is not implemented.");
            }

        /// <summary>
        /// A Column shows its Header, or its Name when Header is null. Other prototypes ask a kind
        /// baptizer for the header, passing the container's vertex, which is null when there is no
        /// container. Anything that is not an OnlyInsertor is cast to UniqueChildMergedViewColumn,
        /// so any other type throws InvalidCastException.
        /// </summary>
        static string initCaption(IColumn column, BaseTransaction transaction)
            {
            if (column is Column)
                return ((Column)column).Header ?? ((Column)column).Name;
            IGuiVertex vertex = null;
            if (column.ColumnContainer != null)
                vertex = ((ColumnContainer)column.ColumnContainer).Vertex;
            if (column is OnlyInsertor)
                {
                OnlyInsertor onlyInsertorColumn = (OnlyInsertor)column;
                return onlyInsertorColumn.KindBaptizer.GetHeader(
                    onlyInsertorColumn.UsableKind, vertex, transaction);
                }
            else
                {
                UniqueChildMergedViewColumn u = (UniqueChildMergedViewColumn)column;
                return ((ColumnContainer)u.ColumnContainer).kindBaptizer.GetHeader(
                    u.UsableKind, vertex, transaction);
                }
            }

        /// <summary>
        /// Mirrors initCaption but asks the baptizer for the name. For a Column it returns Name, so
        /// a Column with a Header gets its Name as the tooltip.
        /// </summary>
        static string initDescription(IColumn column, BaseTransaction transaction)
            {
            if (column is Column)
                return ((Column)column).Name;
            IGuiVertex vertex = null;
            if (column.ColumnContainer != null)
                vertex = ((ColumnContainer)column.ColumnContainer).Vertex;
            if (column is OnlyInsertor)
                {
                OnlyInsertor onlyInsertorColumn = (OnlyInsertor)column;
                return onlyInsertorColumn.KindBaptizer.GetName(
                    onlyInsertorColumn.UsableKind, vertex, transaction);
                }
            else
                {
                UniqueChildMergedViewColumn u = (UniqueChildMergedViewColumn)column;
                return ((ColumnContainer)u.ColumnContainer).kindBaptizer.GetName(
                    u.UsableKind, vertex, transaction);
                }
            }

        static Style initStyle(IColumn column)
            {
            if (column is Column)
                return ((Column)column).KindDependantStyle;
            return null;
            }

        /// <summary>
        /// Maps the WinForms header alignment onto DevExpress terms: Left becomes Near, Center
        /// stays Center, Right becomes Far. A null value or any other value gives
        /// HorzAlignment.Default.
        /// </summary>
        static HorzAlignment initAlignment(IColumn column)
            {
            if (column is Column)
                {
                System.Windows.Forms.HorizontalAlignment? alignment = ((Column)column).HeaderTextAlignment;
                if (alignment.HasValue)
                    {
                    switch (alignment.Value)
                        {
                        case System.Windows.Forms.HorizontalAlignment.Left:
                            return HorzAlignment.Near;
                        case System.Windows.Forms.HorizontalAlignment.Center:
                            return HorzAlignment.Center;
                        case System.Windows.Forms.HorizontalAlignment.Right:
                            return HorzAlignment.Far;
                        }
                    }
                }
            return HorzAlignment.Default;
            }

        /// <summary>
        /// Évalue le Kind de la DataGridColumn
        /// </summary>
        /// <param name="iColumn">Le IColumn</param>
        private static Kind initFeatureKind(IColumn iColumn, WritableNodeSet.WritableNodeSet writableNodeSet)
            {
            // A Column without a KindFeature uses its own Kind unchanged. With a feature, the
            // feature's kind is converted into the writable node set's Kind. An OnlyInsertor
            // returns its OnlyKind unconverted, and a merged-view column converts its KindToMerge.
            // Any other type throws.
            if (iColumn is Column)
                {
                Column column = (Column)iColumn;
                if (column.KindFeature == null)
                    return column.Kind;
                return writableNodeSet.Convert(column.KindFeature.Kind);
                }
            if (iColumn is OnlyInsertor)
                {
                OnlyInsertor onlyInsertor = (OnlyInsertor)iColumn;
                return onlyInsertor.OnlyKind;
                }
            if (iColumn is UniqueChildMergedViewColumn)
                {
                UniqueChildMergedViewColumn uniqueChildMergedViewColumn = (UniqueChildMergedViewColumn)iColumn;
                return writableNodeSet.Convert(uniqueChildMergedViewColumn.KindToMerge);
                }
            throw new System.NotImplementedException("This RuleSetProcessor.IColumn type '" + iColumn.GetType() + "' is not implemented");
            }

        private static bool initCanBeDisplayed(IColumn column)
            {
            if (column is Column)
                return ((Column)column).IsDisplayed;
            else
                return true;
            }
        #region implementation of PropertyColumn


        /// <summary>
        /// The graphic column registered for this column
        /// </summary>
        public IDataGridColumn GraphicColumn
            {
            get
                {
                return this.graphicColumn;
                }
            }

        ///<summary>
        ///Name of the column
        ///</summary>
        public string Name
            {
            get
                {
                return this.name;
                }
            }


        /// <summary>
        ///Informations about this column. Should be set by the internal implementation of this column
        /// </summary>
        public string Caption
            {
            get
                {
                return this.caption;
                }
            }

        public string Description
            {
            get
                {
                return this.description;
                }
            }

        ///<summary>
        ///The DataType of the column. It is typed by a System.Type, and the Equals method can be used.
        /// </summary>
        public Type DataType
            {
            get
                {
                return this.dataType;
                }
            }

        /// <summary>
        /// The current displaying mode of the column
        /// </summary>
        public DisplayingMode DisplayMode
            {
            get
                {
                return this.displayMode;
                }
            }

        /// <summary>
        /// Copies the caption, sets the description as the tooltip, uses the unique key as both
        /// Name and FieldName, and marks the column visible. Calling it again replaces the
        /// reference; the previous graphic column is not disposed here.
        /// </summary>
        public void RegisterGraphicColumn(IDataGridColumn graphicColumn)
            {
            this.graphicColumn = graphicColumn;
            this.graphicColumn.Caption = this.caption;
            this.graphicColumn.SetToolTip(this.description);
            this.graphicColumn.Visible = true;
            this.graphicColumn.Name = name;
            this.graphicColumn.FieldName = this.Name;
            }
        /// <summary>
        /// Display the dataColumns
        /// </summary>
        /// <remarks>
        /// Normaly the DataColumn and the GraphicColumn should not be visible at this moment
        /// </remarks>
        public void Show()
            {
            // Showing through the public method ends any insert tracking. After this,
            // HideVisibleDuringInsertColumn and ShowHiddenDuringInsertColumn no longer act on the
            // column.
            if (this.displayMode != DisplayingMode.Normal)
                this.changeMode(DisplayingMode.Normal);

            show();
            }

        private void show()
            {
            // if the graphicColumn is not registered, this method can not be used.
            if (this.graphicColumn == null)
                throw new ApplicationErrorException(
                    "The dataColumn should be registered before using it");

            // Normaly the DataColumn and the GraphicColumn should not be visible at this moment
            this.graphicColumn.Show();
            }

        /// <summary>
        /// Hide the dataColumns
        /// </summary>
        /// <remarks>
        /// Normaly the DataColumn and the GraphicColumn should not be visible at this moment
        /// </remarks>
        public void Hide()
            {
            // the actual displayMode is set to Normal
            if (this.displayMode != DisplayingMode.Normal)
                this.changeMode(DisplayingMode.Normal);

            // hide the column
            this.hide();
            }

        private void hide()
            {
            if (this.graphicColumn == null)
                throw new ApplicationErrorException(
                    "The dataColumn should be registered before using it");

            this.graphicColumn.Hide();
            }

        /// <summary>
        /// Return true if the column is visible at this moment
        /// </summary>
        public bool Visible
            {
            get
                {
                // Reads the graphic column's own flag. It therefore reflects the last Show or Hide
                // call, or true right after registration.
                if (graphicColumn == null)
                    throw new ApplicationErrorException(
                        "The dataColumn should be registered before using it");

                return graphicColumn.Visible;
                }
            }
        #endregion

        #region Convenient "insert mode" methods
        /// <summary>
        /// Display the dataColumn in "visible during insert" mode
        /// </summary>
        internal void ShowAsVisibleDuringInsertColumn()
            {
            if (this.graphicColumn == null)
                throw new ApplicationErrorException(
                    "The dataColumn should be registered before using it");

            // The mode is stored before showing. If the column is already in VisibleDuringInsert,
            // it is simply shown again.
            if (this.displayMode != DisplayingMode.VisibleDuringInsert)
                changeMode(DisplayingMode.VisibleDuringInsert);

            show();
            }

        /// <summary>
        /// Hide the dataColumn if it is in "visible during insert" mode
        /// </summary>
        /// <remarks>
        /// Do nothing if the column is not set to this mode.
        /// </remarks>
        internal void HideVisibleDuringInsertColumn()
            {
            if (this.graphicColumn == null)
                throw new ApplicationErrorException(
                    "The dataColumn should be registered before using it");

            // Acts only on columns shown for the insert. A column that was already visible in
            // Normal mode before the insert stays shown.
            if (this.displayMode == DisplayingMode.VisibleDuringInsert)
                {
                changeMode(DisplayingMode.Normal);
                hide();
                }
            }

        /// <summary>
        /// Hide the dataColumn and set it to "hidden during insert" mode
        /// </summary>
        internal void HideHiddenDuringInsertColumn()
            {
            if (this.graphicColumn == null)
                throw new ApplicationErrorException(
                    "The dataColumn should be registered before using it");

            // The mode is set unconditionally. Calling this on a column in VisibleDuringInsert
            // switches it to HiddenDuringInsert, and ShowHiddenDuringInsertColumn will later show
            // it.
            changeMode(DisplayingMode.HiddenDuringInsert);
            hide();
            }
        /// <summary>
        /// on sort du "insert column mode" avec une colonne qui etait en "double insert column mode"
        /// </summary>
        internal void ShowHiddenDuringInsertColumn()
            {
            // There is no registration check here. If the mode matches and no graphic column is
            // registered, show() throws.
            if (this.displayMode == DisplayingMode.HiddenDuringInsert)
                {
                changeMode(DisplayingMode.Normal);
                show();
                }
            }
        /// <summary>
        /// Only the assignment has an effect; no branch does further work. Callers do the actual
        /// showing or hiding.
        /// </summary>
        private void changeMode(DisplayingMode insertMode)
            {
            this.displayMode = insertMode;

            if (insertMode == DisplayingMode.VisibleDuringInsert)
                {
                }
            else if (insertMode == DisplayingMode.Normal)
                {
                return;
                }
            else if (insertMode == DisplayingMode.HiddenDuringInsert)
                {
                }
            }
        #endregion Insert



        /// <summary>
        /// Returns true when the column applies to the filter's current choices. A subvertex absent
        /// from the filter means no restriction. A null choice, a chosen kind that is not the
        /// group's subvertex kind, or a NoValue choice all hide the column. The remaining check
        /// compares the chosen kind with FeatureKind.
        /// </summary>
        internal bool IsShown(Dictionary<SubVertex, ComboBoxChoice> filter,
            BaseTransaction transaction)
            {
            if (!CanBeDisplayed)
                return false;

            SubVertex subVertex = this.DataGridColumnGroup.SubVertex;
            if (!filter.ContainsKey(subVertex))
                return true;

            if (filter[subVertex] == null)
                return false;
            Kind kind = filter[subVertex].Value;
            if (!kind.Is(this.DataGridColumnGroup.SubVertex.Kind))
                return false;
            if (filter[subVertex].ChoiceType == ComboBoxChoice.ChoiceTypes.NoValue)
                return false;

            if (subVertexToMerge != null)
                {
                // When the merged subvertex has no filter entry, an override is searched level by
                // level. The search starts from FeatureKind's data kind and checks whether that
                // kind Is the kind of any filtered subvertex. The first match decides: the chosen
                // kind there must satisfy Is(kindKey), or the column is hidden. If no level
                // matches, the column is shown.
                if (!filter.ContainsKey(subVertexToMerge))
                    {
                        IndexedCollection<Data.Kind> kinds = new IndexedCollection<Data.Kind>();
                        kinds.Add(FeatureKind.Kind_);
                        bool overriden = false;

                        while (!overriden && kinds.Count > 0)
                            {
                            foreach (Data.Kind kindKey in kinds)
                                {
                                foreach (SubVertex subVertexOverride in filter.Keys)
                                    {
                                    // Example: FeatureKind X satisfies Is(P), where P is a
                                    // filtered subvertex's kind and Q is chosen there. The column
                                    // stays shown only if Q.Is(X) holds.
                                    if (kindKey.Is(subVertexOverride.Kind.Kind_, transaction))
                                        {
                                        overriden = true;
                                        Data.Kind compareKind = filter[subVertexOverride].Value.Kind_;
                                        if (!compareKind.Is(kindKey, transaction)) return false;
                                        break;
                                        }
                                    }
                                if (overriden) break;
                                }
                            if (overriden) break;

                            // Builds the next level from the current one. OnlyKind contributes its
                            // parent constraint kinds, and HeapKind contributes its contributor
                            // kinds. Any other kind contributes nothing, so the walk ends once
                            // only such kinds remain.
                            IndexedCollection<Data.Kind> newKinds = new IndexedCollection<Data.Kind>();
                            foreach (Data.Kind kindKey in kinds)
                                {
                                if (kindKey is OnlyKind)
                                    {
                                    OnlyKind onlyKind = (OnlyKind)kindKey;
                                    newKinds.AddRange(
                                        onlyKind.OnlyParentConstraints.GetParentKinds(transaction));
                                    }
                                else if (kindKey is HeapKind)
                                    {
                                    HeapKind heapKind = (HeapKind)kindKey;
                                    newKinds.AddRange(heapKind.GetContributorKinds(transaction)[transaction]);
                                    }
                                }

                            kinds = newKinds;
                            }
                    }
                else
                    {
                    // The merged subvertex is filtered, so its chosen kind alone must satisfy
                    // Is(FeatureKind).
                    if (!filter[subVertexToMerge].Value.Is(FeatureKind))
                        return false;
                    }
                }
            else
                {
                // Without a merge, the chosen kind of the group's own subvertex must satisfy
                // Is(FeatureKind). For example, choosing a kind unrelated to FeatureKind hides the
                // column.
                if (!filter[subVertex].Value.Is(FeatureKind))
                    return false;
                }

            return true;
            }

        /// <summary>
        /// Return the ConfigColumn of this colum, if not found, returns null
        /// </summary>
        public ConfigColumn GetConfigColumn(BaseTransaction transaction)
            {
            // Compares KindFeature by reference across every config column list of the group's
            // subvertex, and returns the first match. A non-Column prototype gives null. A Column
            // with a null KindFeature matches the first config column whose feature is also null.
            if (ColumnPrototype is Column)
                {
                IKindFeature feature = ((Column)ColumnPrototype).KindFeature;
                foreach (List<ConfigColumn> list
                    in DataGridColumnGroup.SubVertex.GetColumns(transaction).Values)
                    foreach (ConfigColumn cc in list)
                        if (cc.KindFeature == feature)
                            return cc;
                }

            return null;
            }




        #region IDisposable Membres

        public void Dispose()
            {
            Dispose(true);
            GC.SuppressFinalize(this);
            }

        /// <summary>
        /// Only an explicit Dispose releases the graphic column. The finalizer path, with disposing
        /// false, does nothing. Because isDisposed is checked first, repeated Dispose calls release
        /// it at most once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
            {
            if (disposing)
                {
                if (!isDisposed)
                    {
                    if (this.graphicColumn != null && this.graphicColumn is IDisposable)
                        ((IDisposable)graphicColumn).Dispose();
                    }
                isDisposed = true;
                } // if (disposing)
            } // protected virtual void Dispose(bool disposing)

        ~DataGridColumn()
            {
            Dispose(false);
            }

        #endregion

        public override string ToString()
            {
            return "DataGridColumn '" + this.caption + "' of Kind '" + this.FeatureKind + "'";
            }
        } // public class DataGridColumn : IDisposable
    }
