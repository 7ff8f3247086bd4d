/*
 * Caches node and kind icons decoded from cell values and falls back to embedded default, plural
 * and ellipsis icons at the current size. Each GetIcon, GetNodeIcon and GetPluralIcon overload
 * asks the IconProcessor for the cell holding the icon bytes. A null cell or null value yields the
 * shared default, while any other cell goes through storeAndGetIcon, which decodes it once and
 * stamps it with an insertion age. garbage trims the cache once it grows past the high threshold.
 * A node-change subscription evicts a cell when a file field is updated, and Init empties the
 * cache when the size changes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;

using Norrizo.Tools.Common;

using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Internationalization.Properties;

namespace Norrizo.Ralvivia.RuleSetProcessor {
    /// <summary>
    /// Gère les icônes des noeuds pour le processeur + des icônes divers à l'utilisation de tout le monde.
    /// </summary>
    public class GenericIconManager : IGenericIconManager, IDisposable {
        /// <summary>
        /// Cache bounds: with ages 1..201 stored, lastAge is 202 and minAge 102, so ages 1..101 are
        /// evicted and 100 icons remain.
        /// </summary>
        private const int lowThreshold = 100;
        private const int highThreshold = 200;

        private EventsManager eventsManager;
        /// <summary>
        /// Insertion stamp per cached cell, kept in step with the icons keys; lookups do not
        /// refresh it, so eviction follows insertion order rather than recent use.
        /// </summary>
        private Dictionary<Cell, int> ages;
        private Dictionary<Cell, Icon> icons;
        private IconProcessor iconProcessor;
        private Dictionary<GuiSize, Icon> ellipsisIcons;
        private Dictionary<GuiSize, Icon> defaultIcons;
        private Dictionary<GuiSize, Icon> defaultPluralIcons;
        /// <summary>
        /// Next age to hand out; Init clears ages but never resets this counter, so stamps keep
        /// rising across size changes.
        /// </summary>
        private int lastAge = 1;
        private GuiSize iconSize;

        public GuiSize IconSize {
            get { return iconSize; }
        }

        public byte[] DefaultIcon {
            get { return DrawingTools.IconToByteArray(defaultIcons[iconSize]); }
        }

        public byte[] DefaultPluralIcon {
            get { return DrawingTools.IconToByteArray(defaultPluralIcons[iconSize]); }
        }

        public GenericIconManager(IconProcessor iconProcessor)
            : this(iconProcessor, GuiSize.Medium) {
        }

        public GenericIconManager(IconProcessor iconProcessor, GuiSize guiSize) {
            eventsManager = new EventsManager();
            iconSize = guiSize;
            this.iconProcessor = iconProcessor;
            icons = new Dictionary<Cell, Icon>();
            ages = new Dictionary<Cell, int>();

            Assembly assembly = Assembly.GetExecutingAssembly();
            // Each embedded .ico is split into one icon per GuiSize; lookups later index these by
            // iconSize, and Dictionary throws KeyNotFoundException if that size is absent.
            ellipsisIcons = DrawingTools.StreamToIcons(assembly.GetManifestResourceStream("Norrizo.Ralvivia.RuleSetProcessor.Resources.ellipsis.ico"));
            defaultIcons = DrawingTools.StreamToIcons(assembly.GetManifestResourceStream("Norrizo.Ralvivia.RuleSetProcessor.Resources.default.ico"));
            defaultPluralIcons = DrawingTools.StreamToIcons(assembly.GetManifestResourceStream("Norrizo.Ralvivia.RuleSetProcessor.Resources.default_plural.ico"));

            // Subscribes to writer node changes so updates to file fields evict stale cached
            // icons; eventsManager is disposed in Dispose(bool).
            eventsManager.Register(this.iconProcessor.WritableNodeSet.Writer.NodeChangeEvents, "AfterNodeAction", new AfterNodeActionDelegate(NodeChangeEvents_AfterNodeAction));
        }

        /// <summary>
        /// Change la taille des icônes et vide le cache si elle diffère.
        /// </summary>
        public void Init(GuiSize iconSize) {
            // Cached icons were decoded at the old size, so they are disposed and both maps
            // emptied; an unchanged size keeps the cache.
            if (iconSize != this.iconSize) {
                this.iconSize = iconSize;
                foreach (Cell cell in icons.Keys) {
                    icons[cell].Dispose();
                }
                icons.Clear();
                ages.Clear();
            }
        }

        private void NodeChangeEvents_AfterNodeAction(Data.Node node, NodeSetEventArgs args) {
            // Only updates whose field value is a FileField evict anything, and eviction only
            // happens when this Cell compares equal to the cell IconProcessor returned for the
            // icon.
            if (args.Action is UpdateFieldNodeAction) {
                UpdateFieldNodeAction action = (UpdateFieldNodeAction)args.Action;
                if (action.FieldValue != null && action.FieldValue.Field is FileField) {
                    Cell cell = new Cell(((NodeAction)action).ImpactedNodeGuid, action.FieldValue.Field);
                    if (icons.Remove(cell)) {
                        ages.Remove(cell);
                    }
                }
            }
        }

        public Icon GetIcon(Data.Node sourceNode, BaseTransaction transaction) {
            Cell iconCell = iconProcessor.GetIcon(sourceNode, transaction);
            // Falls back when the processor finds no cell or the cell has no value; default icons
            // are shared instances and never enter the cache.
            if (iconCell == null || iconCell.GetValue(transaction) == null) {
                return defaultIcons[iconSize];
            }
            return storeAndGetIcon(iconCell, transaction);
        }

        public Icon GetIcon(WritableNodeSet.Node sourceNode, BaseTransaction transaction) {
            Cell iconCell = null;
            // The resolved cell is discarded; callers needing it use the out overload.
            return GetIcon(sourceNode, out iconCell, transaction);
        }

        public Icon GetIcon(WritableNodeSet.Node sourceNode, out Cell iconCell, BaseTransaction transaction) {
            // iconCell is assigned before the null check, so the caller receives it even when the
            // default icon is returned, possibly null or holding a null value.
            iconCell = iconProcessor.GetIcon(sourceNode, transaction);
            if (iconCell == null || iconCell.GetValue(transaction) == null) {
                return defaultIcons[iconSize];
            }
            return storeAndGetIcon(iconCell, transaction);
        }

        public Icon GetIcon(WritableNodeSet.Node sourceNode, IGuiVertex vertex, IKindRelation fromParent, BaseTransaction transaction) {
            Cell iconCell = iconProcessor.GetIcon(sourceNode, vertex, fromParent, transaction);
            if (iconCell == null || iconCell.GetValue(transaction) == null) {
                return defaultIcons[iconSize];
            }
            return storeAndGetIcon(iconCell, transaction);
        }

        public Icon GetNodeIcon(Data.Kind sourceKind, BaseTransaction transaction) {
            Cell iconCell = iconProcessor.GetNodeIcon(sourceKind, transaction);
            if (iconCell == null || iconCell.GetValue(transaction) == null) {
                return defaultIcons[iconSize];
            }
            return storeAndGetIcon(iconCell, transaction);
        }

        public Icon GetNodeIcon(WritableNodeSet.Kind sourceKind, BaseTransaction transaction) {
            Cell iconCell = iconProcessor.GetNodeIcon(sourceKind, transaction);
            if (iconCell == null || iconCell.GetValue(transaction) == null) {
                return defaultIcons[iconSize];
            }
            return storeAndGetIcon(iconCell, transaction);
        }

        public Icon GetPluralIcon(WritableNodeSet.Kind sourceKind, BaseTransaction transaction) {
            Cell iconCell = iconProcessor.GetPluralIcon(sourceKind, transaction);
            if (iconCell == null || iconCell.GetValue(transaction) == null) {
                // Plural lookups fall back to the plural default set rather than the singular one.
                return defaultPluralIcons[iconSize];
            }
            return storeAndGetIcon(iconCell, transaction);
        }

        public Icon GetPluralIcon(Data.Kind sourceKind, BaseTransaction transaction) {
            Cell iconCell = iconProcessor.GetPluralIcon(sourceKind, transaction);
            if (iconCell == null || iconCell.GetValue(transaction) == null) {
                return defaultPluralIcons[iconSize];
            }
            return storeAndGetIcon(iconCell, transaction);
        }

        public Icon GetPluralIcon(WritableNodeSet.Kind sourceKind, IGuiEdge edge, IKindRelation fromParent, BaseTransaction transaction) {
            Cell iconCell = iconProcessor.GetPluralIcon(sourceKind, edge, fromParent, transaction);
            if (iconCell == null || iconCell.GetValue(transaction) == null) {
                return defaultPluralIcons[iconSize];
            }
            return storeAndGetIcon(iconCell, transaction);
        }

        public Icon GetEllipsisIcon() {
            // Not cached per cell; always taken from the embedded set at the current size.
            return ellipsisIcons[iconSize];
        }

        private Icon storeAndGetIcon(Cell cell, BaseTransaction transaction) {
            if (!icons.ContainsKey(cell)) {
                // The cell value must be a byte[]; any other type throws InvalidCastException
                // before anything is stored.
                icons[cell] = DrawingTools.ByteArrayToIcon((byte[])cell.GetValue(transaction), iconSize);
                // The new entry gets age lastAge before the increment, which is at least lastAge
                // minus lowThreshold, so the garbage call right after never evicts it.
                ages[cell] = lastAge++;
                garbage();
            }
            return icons[cell];
        }

        public ImageList BuildPropertiesImageList(BaseTransaction transaction) {
            ImageList imageList = new ImageList();
            imageList.ColorDepth = ColorDepth.Depth32Bit;
            // Adds one image per mode kind of the Property kind, keyed by kind code; a kind whose
            // icon fails to load or convert is logged and skipped, so the list may be partial.
            foreach (WritableNodeSet.Kind kind in iconProcessor.WritableNodeSet.FindKind("Property").GetAllModeKinds()) {
                try {
                    Image image = GetNodeIcon(kind, transaction).ToBitmap();
                    imageList.Images.Add(kind.Code, image);
                } catch (Exception ex) {
                    Log.Warning(string.Format(Resources.CouldNotLoadIcon, kind.Code), ex);
                }
            }
            return imageList;
        }

        /// <summary>
        /// Retire du cache les icônes les plus anciennes lorsque le seuil haut est dépassé.
        /// </summary>
        private void garbage() {
            // Runs only after an insertion pushes the count above 200.
            if (icons.Count > highThreshold) {
                Log.CodeDebug("GenericIconManager.Garbage() before, count=" + icons.Count);
                int minAge = lastAge - lowThreshold;
                List<Cell> toRemove = new List<Cell>();
                // Keys are collected first and removed in a second loop because a Dictionary
                // cannot be modified while its keys are enumerated.
                foreach (Cell cell in icons.Keys) {
                    if (ages[cell] < minAge) {
                        toRemove.Add(cell);
                    }
                }
                foreach (Cell cell in toRemove) {
                    icons.Remove(cell);
                    ages.Remove(cell);
                }
                Log.CodeDebug("GenericIconManager.Garbage() after,  count=" + icons.Count);
            }
        }

        public void Dispose() {
            // Standard dispose pattern; the finalizer call is suppressed since there is no
            // finalizer work left.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                if (eventsManager != null) {
                    eventsManager.Dispose();
                    eventsManager = null;
                }
                // After this the default, plural and ellipsis maps are empty, so DefaultIcon,
                // DefaultPluralIcon, GetEllipsisIcon and the fallbacks throw KeyNotFoundException.
                ages.Clear();
                icons.Clear();
                iconProcessor = null;
                defaultIcons.Clear();
                defaultPluralIcons.Clear();
                ellipsisIcons.Clear();
            }
        }
    }
}
