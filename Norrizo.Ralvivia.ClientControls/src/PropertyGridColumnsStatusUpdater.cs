/*
 * Briefly highlights property-view columns after they change. RegisterUpdatedPVColumn gives a
 * column a countdown of 15 and starts a 200 ms timer. Each tick decrements every countdown under
 * lockObject, removes finished entries and refreshes each column's style inside a read
 * transaction. GetColumnStatusColor turns the remaining count into a color from updatedCellColors.
 * Suspend and Resume nest; while suspended, no column is registered and no color is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using Norrizo.Ralvivia.Data;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.ClientControls
{
    /// <summary>
    /// controlla le colonne della propertyview che hanno il campo updatedPVColumns impostato
    /// </summary>
    internal class PropertyGridColumnsStatusUpdater : GridsStatusUpdater
    {
        private readonly NodeSet nodeSet;

        /// <summary>
        /// Maps each highlighted column to its remaining ticks, from 15 down to 1. An entry that
        /// reaches 0 is removed.
        /// </summary>
        private Dictionary<Column, int> updatedPVColumns = new Dictionary<Column, int>();

        private int suspendLevel = 0;

        public PropertyGridColumnsStatusUpdater(NodeSet nodeSet)
        {
            this.nodeSet = nodeSet;
            updateTimer.Interval = 200; //milliseconds
            updateTimer.Tick += new EventHandler(updatePropertyView_Tick);
        }

        public void Suspend()
        {
            suspendLevel++;
        }

        public void Resume()
        {
            suspendLevel--;
            // Clamped at zero so that an unmatched Resume cannot leave a negative level, which
            // would stop a later single Suspend from taking effect.
            suspendLevel = Math.Max(0, suspendLevel);
        }

        public bool IsSuspended
        {
            get
            {
                return (suspendLevel > 0);
            }
        }

        public void ResetAll()
        {
            updateTimer.Stop();
            lock (lockObject)
            {
                updatedPVColumns.Clear();
            }
        }

        public void RegisterUpdatedPVColumn(Column updatedColumn)
        {
            lock (lockObject)
            {
                if (!IsSuspended)
                {
                    // Re-registering a column resets its countdown to 15 rather than adding to it.
                    // At 200 ms per tick, a fresh entry lasts 15 ticks, about 3 seconds.
                    updatedPVColumns[updatedColumn] = 15;
                    //aggiorna successivamente per evitare la ricorsione
                }
            }
            // Started even while suspended or already running; with nothing registered, the next
            // tick simply stops it.
            updateTimer.Start();
        }

        //INVOCATO DA TIMER
        private void updatePropertyView_Tick(object sender, EventArgs e)
        {
            try
            {
                bool okToStopTimer = false;
                using (UsableTransaction transaction = new ReadableUsableTransaction(nodeSet))
                {
                    lock (lockObject)
                    {
                        okToStopTimer = (updatedPVColumns.Count > 0);
                        // Iterates over a copy of the keys, because the loop updates and removes
                        // entries, which would break enumeration of the live dictionary.
                        foreach (Column column in new List<Column>(updatedPVColumns.Keys))
                        {
                            updatedPVColumns[column]--;
                            if (updatedPVColumns[column] <= 0)
                            {
                                // The entry is removed before RefreshControlStyle, so a column's
                                // final refresh runs after it no longer has a countdown.
                                updatedPVColumns.Remove(column);
                            }
                            column.RefreshControlStyle(transaction);
                        }
                    }
                }

                // Stops only on a tick that found the dictionary empty. A single registered column
                // therefore takes 16 ticks: 15 to count down and one more to stop the timer.
                if (!okToStopTimer)
                {
                    updateTimer.Stop();
                }
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        public Color? GetColumnStatusColor(Column column)
        {
            if (!IsSuspended)
            {
                lock (lockObject)
                {
                    if (enableStatusColors && updatedPVColumns.ContainsKey(column))
                    {
                        // The remaining count is used as the index into updatedCellColors, so a
                        // fresh entry reads index 15 and later ticks move towards 1.
                        return updatedCellColors[updatedPVColumns[column]];
                    }
                }
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (!isDisposed)
            {
                if (disposing)
                {
                    // Free other state (managed objects).
                    updateTimer.Tick -= new EventHandler(updatePropertyView_Tick);
                    lock (lockObject)
                    {
                        updatedPVColumns.Clear();
                    }
                }
            }

            // Call the base class's Dispose method
            base.Dispose(disposing);
        }

    }

}
