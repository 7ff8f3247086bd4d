using System.Collections.Generic;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid {
    /// <summary>
    /// Keeps recently used property grids keyed by indexer, with a usage list whose last entry is
    /// the most recent.
    /// </summary>
    class PropertyGridCache {
        /// <summary>
        /// A list of the history of usage of cached Grids
        /// </summary>
        List<PropertyGridCacheIndexer> indexersListHistory = new List<PropertyGridCacheIndexer>();
        /// <summary>
        /// Dictionary to store cached grids with their indexers
        /// </summary>
        Dictionary<PropertyGridCacheIndexer, DsetaPropertyGrid> cachedGrids = new Dictionary<PropertyGridCacheIndexer, DsetaPropertyGrid>();
        /// <summary>
        /// Searches in the Cache to find the Grid corresponding 
        /// </summary>
        public DsetaPropertyGrid GetPropertyGrid(PropertyGridCacheIndexer cacheIndexer) {
            // A hit moves the indexer to the end of the history so it is the last candidate for
            // eviction.
            if (cachedGrids.ContainsKey(cacheIndexer)) {
                indexersListHistory.Remove(cacheIndexer);
                indexersListHistory.Add(cacheIndexer);
                return cachedGrids[cacheIndexer];
            } else {
                return null;
            }
        }
        /// <summary>
        /// update the Grid  that is linked to the cacheIndexer, 
        /// </summary>
        /// <param name="propertyGrid">
        /// the Grid to be cached
        /// </param>
        public void CacheGrid(DsetaPropertyGrid propertyGrid, PropertyGridCacheIndexer cacheIndexer) {
            // Overwrites any grid already stored under this indexer; the replaced grid is not
            // disposed here.
            cachedGrids[cacheIndexer] = propertyGrid;
            indexersListHistory.Remove(cacheIndexer);
            indexersListHistory.Add(cacheIndexer);
            CheckCacheSize(propertyGrid);
        }
        /// <summary>
        /// check cache size to be less than 10 grid; 
        /// </summary>
        /// <param name="currentPropertyGrid">
        /// the current property grid to be ignored as any PropertyGrid to be eliminated
        /// </param>
        private void CheckCacheSize(DsetaPropertyGrid currentPropertyGrid) {
            // Evicts from the oldest end until at most 10 indexers remain, e.g. an 11th cached
            // grid drops the first entry.
            while (indexersListHistory.Count > 10) {
                PropertyGridCacheIndexer head = indexersListHistory[0];
                DsetaPropertyGrid propertyGrid;
                if (cachedGrids.TryGetValue(head, out propertyGrid)) {
                    // The grid just cached is never disposed, even if it sits under the oldest
                    // indexer; its history entry is still dropped.
                    if (propertyGrid != currentPropertyGrid) {
                        propertyGrid.Dispose();
                        cachedGrids.Remove(head);
                    }
                }
                // The head leaves the history even when its grid was kept or was already gone from
                // the dictionary.
                indexersListHistory.RemoveAt(0);
            }
        }
        /// <summary>
        /// Clear the cache 
        /// </summary>
        public void ClearCache() {
            foreach (DsetaPropertyGrid propGrid in cachedGrids.Values) {
                // Grids still attached to a parent control are left undisposed; the dictionary is
                // still emptied below.
                if (propGrid.Parent == null) {	// Ne pas trier dans une grille attachee, elle sera automatiquement clearee
                    propGrid.Dispose();
                }
            }
            cachedGrids.Clear();
            indexersListHistory.Clear();
        }
    }
}
