/*
 * Holds one band of a data grid: the DataGridColumn objects for a SubVertex, keyed by unique
 * column key, plus the DataGridRowColumnsGroup instances of every row that shares this band. The
 * constructor reads caption, description and icon through the manager's KindBaptizer and
 * IconManager, then picks a band style. RegisterGraphicBand later pushes these values onto the
 * visual band. Refresh re-reads them for a given kind and updates the band only once one is
 * registered. Dispose disposes each registered row group and each column.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.WritableNodeSet;


namespace Norrizo.Ralvivia.ClientControls
{
    public class DataGridColumnGroup: IDisposable
    {
        /// <summary>
        /// Null until RegisterGraphicBand is called; Refresh skips the band update while it is
        /// null, and HeaderFont and BackColor dereference it, so they need a registered band.
        /// </summary>
        private IDataGridBand graphicBand;
        
        // readonly fields

        public readonly DataGridManager DataGridManager;

        // other fields

        private System.Collections.Generic.List<DataGridRowColumnsGroup> dataGridRowColumnGroups
            = new System.Collections.Generic.List<DataGridRowColumnsGroup>();


        /// <summary>
        /// key: unique column key
        /// </summary>
        private System.Collections.Generic.Dictionary<string, DataGridColumn> dataGridColumns
            = new System.Collections.Generic.Dictionary<string, DataGridColumn>();

        internal IDataGridBand GraphicBand
        {
            get { return graphicBand; }
        }

        /// <summary>
        /// Set once in the constructor; its Kind is what every Refresh argument is checked against
        /// and what the default band style is looked up for.
        /// </summary>
        private SubVertex subVertex;

        private string name;

        private string caption;

        private string description;

        private Icon icon;

        private RuleSetProcessor.Style defaultBandStyle;
        
        // properties

        public IEnumerable<DataGridRowColumnsGroup> DataGridRowColumnGroups
        {
            get { return dataGridRowColumnGroups; }
        }

        public IEnumerable<DataGridColumn> DataGridColumns
        {
            get { return dataGridColumns.Values; }
        }

        public SubVertex SubVertex
        {
            get { return subVertex; }
        }

        public string Name
        {
            get { return name; }
        }

        public RuleSetProcessor.Style DefaultBandStyle
        {
            get { return defaultBandStyle; }
        }

        private bool isDisposed = false;

        // constructors

        public DataGridColumnGroup(DataGridManager dataGridManager, SubVertex subVertex, string name, BaseTransaction transaction)
        {
            this.DataGridManager = dataGridManager;
            
            this.subVertex = subVertex;
            this.name = name;

            // The constructor passes the subvertex's own kind; no band is registered yet, so this
            // only fills caption, description and icon.
            Refresh(this.subVertex.Kind, transaction);

            // Runs after Refresh; a null style from NodeLabelStyleManager falls back to the
            // manager's DefaultStyle, so defaultBandStyle is set from one of the two.
            setDefaultBandStyle(transaction);
        }

        private void setDefaultBandStyle(BaseTransaction transaction)
        {
            RuleSetProcessor.Style style = DataGridManager.NodeLabelStyleManager.GetStyle(subVertex.Kind, transaction);
            if (style != null)
            {
                defaultBandStyle = style;
            }
            else
            {
                defaultBandStyle = DataGridManager.DefaultStyle;
            }
        }

        /// <summary>
        /// Looks up by UniqueColumnKey, so two IColumn objects with the same key resolve to the
        /// same DataGridColumn; returns null rather than throwing when nothing was added under that
        /// key.
        /// </summary>
        public DataGridColumn GetDataGridColumn(IColumn column)
        {
            DataGridColumn dataGridColumn;
            if (dataGridColumns.TryGetValue(column.UniqueColumnKey, out dataGridColumn))
            {
                return dataGridColumn;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Contains scans the list, so registering the same instance twice still leaves a single
        /// entry.
        /// </summary>
        public void RegisterDataGridRowColumnGroup(DataGridRowColumnsGroup dataGridRowColumnGroup)
        {
            if (!dataGridRowColumnGroups.Contains(dataGridRowColumnGroup))
            {
                dataGridRowColumnGroups.Add(dataGridRowColumnGroup);
            }
        }

        public void UnRegisterDataGridRowColumnGroup(DataGridRowColumnsGroup dataGridRowColumnsGroup)
        {
            dataGridRowColumnGroups.Remove(dataGridRowColumnsGroup);
        }

        /// <summary>
        /// Copies the already computed caption, name, description and default style onto the band;
        /// the icon is not set here and reaches the band only through a later Refresh.
        /// </summary>
        public void RegisterGraphicBand(IDataGridBand graphicBand)
        {
            this.graphicBand = graphicBand;

            this.graphicBand.Header = caption;
            this.graphicBand.Name = Name;
            this.graphicBand.SetToolTip(description);
            this.graphicBand.Style = DefaultBandStyle;
        }

        /// <summary>
        /// Throws ApplicationErrorException carrying the display names of both kinds when
        /// kind.Is(subVertex.Kind) is false. Otherwise header and tooltip come from KindBaptizer,
        /// and the plural icon uses the manager's SuperEdge and its last filtered relation when a
        /// SuperEdge is set. A null icon leaves the band's current icon unchanged.
        /// </summary>
        public void Refresh(WritableNodeSet.Kind kind, BaseTransaction transaction)
        {
            try
            {
                if (!kind.Is(subVertex.Kind))
                {
                    String errorCode = "KindMustBeAModeOfDataGridsBandKind";
                    Object[] parameters = new Object[2];
                    parameters[0] = DataGridManager.KindBaptizer.GetName(kind, subVertex, transaction);
                    parameters[1] = DataGridManager.KindBaptizer.GetName(subVertex.Kind, subVertex, transaction);

                    throw new ApplicationErrorException(errorCode, parameters); 
                }
                caption = DataGridManager.KindBaptizer.GetHeader(kind, subVertex, transaction);
                description = DataGridManager.KindBaptizer.GetName(kind, subVertex, transaction);
                if (DataGridManager.SuperEdge == null)
                {
                    icon = DataGridManager.IconManager.GetPluralIcon(kind, transaction);
                }
                else
                {
                    icon = DataGridManager.IconManager.GetPluralIcon(kind, DataGridManager.SuperEdge, DataGridManager.SuperEdge.LastFilteredRelation.Relation, transaction);
                }

                if (graphicBand != null)
                {
                    graphicBand.Header = caption;
                    graphicBand.SetToolTip(description);

                    if (icon != null)
                    {
                        graphicBand.Icon = icon;
                    }
                }
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Returns null when a column with the same UniqueColumnKey is already stored; the existing
        /// entry is kept and the DataGridColumn built just before is not stored, so callers must
        /// read null as already added.
        /// </summary>
        internal DataGridColumn addDataGridColumn(IColumn column, BaseTransaction transaction)
        {
            ConfigColumn configColumn = null;
            if (column is Column)
            {
                IKindFeature kindFeature = ((Column)column).KindFeature;
                foreach (List<ConfigColumn> configColumns in subVertex.GetColumns(transaction).Values)
                {
                    foreach (ConfigColumn kindConfigColumn in configColumns)
                    {
                        if (kindConfigColumn.KindFeature == kindFeature)
                        {
                            configColumn = kindConfigColumn;
                            break;
                        }
                    }
                    if (configColumn != null)
                    {
                        break;
                    }
                }
            }
            DataGridColumn dataGridColumn = new DataGridColumn(this, column);
            if (dataGridColumns.ContainsKey(column.UniqueColumnKey))
            {
                return null;
            }
            dataGridColumns.Add(column.UniqueColumnKey, dataGridColumn);

            return dataGridColumn;
        }
        
        public override string ToString()
        {
            return "DataGridColumnGroup[" + caption + "]";
        }

        /// <summary>
        /// Read straight from the registered band, so this needs RegisterGraphicBand to have run.
        /// </summary>
        public Font HeaderFont
        {
            get
            {
                return graphicBand.HeaderFont;
            }
        }

        public Color BackColor
        {
            get
            {
                return graphicBand.BackColor;
            }
        }

        /// <summary>
        /// Only forgets the registered row groups; unlike Dispose it neither disposes them nor
        /// touches the columns.
        /// </summary>
        internal void ReInit()
        {
            dataGridRowColumnGroups.Clear();
        }


        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Row groups are disposed before columns and both collections are cleared, so a repeated
        /// call finds nothing left. On the finalizer path (disposing false) nothing is released.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!isDisposed)
                {
                    // nettoyer les datagridrows
                    foreach (DataGridRowColumnsGroup dataGridRowColumnsGroup in dataGridRowColumnGroups)
                    {
                        dataGridRowColumnsGroup.Dispose();
                    }
                    dataGridRowColumnGroups.Clear();
                    
                    // nettoyer les colonnes
                    foreach (DataGridColumn dataGridColumn in dataGridColumns.Values)
                    {
                        dataGridColumn.Dispose();
                    }
                    dataGridColumns.Clear();
                }
                isDisposed = true;

            }
        }

        ~DataGridColumnGroup()
        {
            Dispose(false);           
        }

        #endregion
    }
}
