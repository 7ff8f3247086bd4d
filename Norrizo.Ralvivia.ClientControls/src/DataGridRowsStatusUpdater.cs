/*
 * Tracks rows of a banded grid that were recently inserted, updated or deleted, and supplies a
 * fading background color for their cells. Each Register call puts a row in a countdown dictionary
 * at statusPersistencyDuration and starts a 200 ms Windows Forms timer. Each tick decrements every
 * countdown, drops expired rows (running the postponed DoDelete for deleted ones) and refreshes
 * the grid appearances so the grid repaints. GetCellStatusColor maps a row's remaining count to a
 * color in the base class's static ramps, which the color setters rebuild and persist to
 * application settings. The timer stops itself on the first tick that finds no row left.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;

using Norrizo.Ralvivia.ClientControls;
using Norrizo.Tools.Common;

using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using System.Windows.Forms;

namespace Norrizo.Ralvivia.ClientControls
{
    public abstract class GridsStatusUpdater : IDisposable
    {
        /// <summary>
        /// Number of ticks a status stays visible; it is both the starting countdown and the
        /// highest key of every color ramp, so with a 200 ms interval a status lasts about 3
        /// seconds.
        /// </summary>
        protected const int statusPersistencyDuration = 15;

        /// <summary>
        /// Guards the countdown dictionaries, which the register methods, the tick handler,
        /// GetCellStatusColor and Dispose all read or change.
        /// </summary>
        protected object lockObject = new object();
        protected System.Windows.Forms.Timer updateTimer = new System.Windows.Forms.Timer();
        protected bool isDisposed = false;

        /// <summary>
        /// Color ramps keyed by remaining count, shared by every instance; the row-update ramp
        /// starts from the update color mixed with White, so a changed row shows fainter than its
        /// changed cells.
        /// </summary>
        protected static Dictionary<int, Color> deletedColors = initColorsDictionary(DeleteStatusColor);
        protected static Dictionary<int, Color> updatedRowColors = initColorsDictionary(
            DrawingTools.MergeColors(UpdateStatusColor, 1, Color.White, 5)
            );        
        protected static Dictionary<int, Color> updatedCellColors = initColorsDictionary(UpdateStatusColor);
        protected static Dictionary<int, Color> insertedColors = initColorsDictionary(InsertStatusColor);

        /// <summary>
        /// Cached copy of the persisted flag so GetCellStatusColor does not read the settings for
        /// each cell; the EnableStatusColors setter updates both.
        /// </summary>
        protected static Boolean enableStatusColors = EnableStatusColors;
        
        #region Colors
        public static Color InsertStatusColor
        {
            get
            {
                return Properties.Settings.Default.StatusColorInsert;
            }
            set
            {
                // Assigning the current color does nothing, so ramps are rebuilt and the settings
                // file written only on a real change.
                if (value != InsertStatusColor)
                {
                    insertedColors = initColorsDictionary(value);
                    Properties.Settings.Default.StatusColorInsert = value;
                    Properties.Settings.Default.Save();
                }
            }
        }

        public static Color DeleteStatusColor
        {
            get
            {
                return Properties.Settings.Default.StatusColorDelete;
            }
            set
            {
                if (value != DeleteStatusColor)
                {
                    deletedColors = initColorsDictionary(value);
                    Properties.Settings.Default.StatusColorDelete = value;
                    Properties.Settings.Default.Save();
                }
            }
        }

        public static Color UpdateStatusColor
        {
            get
            {
                return Properties.Settings.Default.StatusColorUpdate;
            }
            set
            {
                if (value != UpdateStatusColor)
                {
                    // Both update ramps derive from this single color, so both are rebuilt
                    // together.
                    updatedRowColors = initColorsDictionary(
                        DrawingTools.MergeColors(value, 1, Color.White, 5)
                    );
                    updatedCellColors = initColorsDictionary(value);

                    Properties.Settings.Default.StatusColorUpdate = value;
                    Properties.Settings.Default.Save();
                }
            }
        }

        public static Boolean EnableStatusColors
        {
            get
            {
                return Properties.Settings.Default.StatusColorEnabled;
            }
            set
            {
                if (value != EnableStatusColors)
                {
                    enableStatusColors = value;
                    Properties.Settings.Default.StatusColorEnabled = value;
                    Properties.Settings.Default.Save();
                }
            }
        }
        #endregion

        private static Dictionary<int, Color> initColorsDictionary(Color basisColor)
        {            
            Dictionary<int, Color> colorList = new Dictionary<int, Color>();
            // delta is π/15 for a duration of 15, so i covers half a sine period: at i = 0 and i =
            // 15 the two amounts passed to MergeColors are 1 and 51, and at i = 7 they are 50 and
            // 6, so the basis color's amount peaks mid-countdown and White's at both ends.
            double delta = ((Math.PI/2) / statusPersistencyDuration) * 2;
            int quantity = 50;

            // The inclusive bound gives statusPersistencyDuration + 1 entries, so every count a
            // row can hold has a color.
            for (int i = 0; i <= statusPersistencyDuration; i++)
            {
                int stepRed = (int) (Math.Sin(delta * i) * quantity) + 1;
                int stepGreen = (int)(Math.Abs(Math.Cos(delta * i)) * quantity) + 1;
                colorList.Add(i, Norrizo.Tools.Common.DrawingTools.MergeColors(basisColor, stepRed, Color.White, stepGreen));
            }

            return colorList;
        }

        #region Dispose
        ~GridsStatusUpdater()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!isDisposed)
            {
                if (disposing)
                {
                    updateTimer.Dispose();
                    isDisposed = true;
                }
            }
        }
        #endregion
    }
}


namespace Norrizo.Ralvivia.ClientControls
{
    internal class DataGridRowsStatusUpdater : GridsStatusUpdater
    {        
        private readonly BandedViewAppearances dataGridAppearance;        

        /// <summary>
        /// Each row maps to its remaining tick count; a row may be in several dictionaries at once,
        /// and GetCellStatusColor then favors inserted, then deleted, then updated.
        /// </summary>
        private Dictionary<DataGridRow, int> deletedRows = new Dictionary<DataGridRow,int>();
        private Dictionary<DataGridRow, int> insertedRows = new Dictionary<DataGridRow, int>();
        private Dictionary<DataGridRow, int> updatedRows = new Dictionary<DataGridRow, int>();        
        private Dictionary<DataGridRow, List<string>> udpatedColumns = new Dictionary<DataGridRow, List<string>>();

        public DataGridRowsStatusUpdater(BandedViewAppearances dataGridAppearance)
        {
            this.dataGridAppearance = dataGridAppearance;
            
            // A Windows Forms timer raises Tick on the UI thread, so the repaint and DoDelete run
            // there.
            updateTimer.Interval = 200;
            updateTimer.Tick += new EventHandler(updateDataGrid_Tick);
        }

        public void RegisterDeletedRow(DataGridRow deletedRow)
        {
            lock (lockObject)
            {
                // Registering the same row again restarts its countdown instead of adding an
                // entry; the row leaves the grid only when its countdown expires in the tick
                // handler.
                deletedRows[deletedRow] = statusPersistencyDuration;
            }

            updateTimer.Start();
        }

        public void RegisterInsertedRow(DataGridRow insertedRow)
        {
            lock (lockObject)
            {
                insertedRows[insertedRow] = statusPersistencyDuration;
            }

            updateTimer.Start();
        }
        
        public void RegisterUpdatedRow(DataGridRow updatedRow, List<string> udpatedColumns)
        {
            lock (lockObject)
            {
                // A row still shown as inserted keeps its insert color and the update is ignored;
                // otherwise a new call replaces the earlier column list rather than merging with
                // it.
                if (!insertedRows.ContainsKey(updatedRow))
                {
                    updatedRows[updatedRow] = statusPersistencyDuration;
                    this.udpatedColumns[updatedRow] = udpatedColumns;
                }                 
            }

            updateTimer.Start();
        }

        private void updateDataGrid_Tick(object sender, EventArgs e)
        {
            try
            {
                bool isUpdateNeeded = false;

                lock (lockObject)
                {
                    // Measured before the decrements, so the tick that expires the last rows still
                    // triggers one repaint that clears their colors; the next tick finds nothing
                    // and stops the timer.
                    isUpdateNeeded = deletedRows.Count > 0 || insertedRows.Count > 0 || updatedRows.Count > 0;

                    // Keys are copied because assigning or removing entries while enumerating the
                    // dictionary itself would invalidate the enumerator.
                    foreach (DataGridRow rowKey in new List<DataGridRow>(deletedRows.Keys))
                    {
                        // Decrement then test: a row registered at 15 is painted with counts 15
                        // down to 1 and removed on the 15th tick.
                        if ((deletedRows[rowKey] -= 1) <= 0)
                        {
                            deletedRows.Remove(rowKey);
                            // Deletion is postponed until the fade ends and runs while the lock is
                            // held.
                            rowKey.DoDelete();
                        }
                    }

                    foreach (DataGridRow rowKey in new List<DataGridRow>(insertedRows.Keys))
                    {
                        if ((insertedRows[rowKey] -= 1) <= 0)
                        {
                            insertedRows.Remove(rowKey);
                        }
                    }

                    foreach (DataGridRow rowKey in new List<DataGridRow>(updatedRows.Keys))
                    {
                        if ((updatedRows[rowKey] -= 1) <= 0)
                        {
                            updatedRows.Remove(rowKey);
                            udpatedColumns.Remove(rowKey);
                        }
                    }
                }

                if (isUpdateNeeded)
                {
                    // An empty BeginUpdate/EndUpdate pair notifies the grid of an appearance
                    // change so it repaints with the decremented counts.
                    dataGridAppearance.BeginUpdate();
                    dataGridAppearance.EndUpdate();
                }
                else
                {
                    updateTimer.Stop();
                }
            }
            catch (Exception exc)
            {
                // Exceptions are logged rather than left to escape the timer's event handler.
                Log.CodeError(exc);
            }
        }

        public Color? GetCellStatusColor(DataGridRow dataGridRow, string columnName)
        {
            lock (lockObject)
            {
                // With colors disabled the method returns null, but countdowns and postponed
                // deletes still run in the tick handler.
                if (enableStatusColors)
                {
                    // Ajout de ligne
                    if (insertedRows.ContainsKey(dataGridRow))
                    {
                        // A registered row's count stays within 1..statusPersistencyDuration, so
                        // the lookup always finds a key.
                        return insertedColors[insertedRows[dataGridRow]];
                    }
                    // Suppression de ligne
                    else if (deletedRows.ContainsKey(dataGridRow))
                    {
                        return deletedColors[deletedRows[dataGridRow]];
                    }
                    // Modification de ligne
                    else if (updatedRows.ContainsKey(dataGridRow))
                    {
                        // Modification d'une cellule
                        if (udpatedColumns[dataGridRow].Contains(columnName))
                        {
                            return updatedCellColors[updatedRows[dataGridRow]];
                        }
                        // Modification générale de la ligne
                        else
                        {
                            return updatedRowColors[updatedRows[dataGridRow]];
                        }
                    }
                }
            }

            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (!isDisposed && disposing)
            {
                // The handler is detached and the dictionaries cleared before the base class
                // disposes the timer; rows still waiting on a delete countdown are dropped without
                // DoDelete being called.
                updateTimer.Tick -= updateDataGrid_Tick;
                lock (lockObject)
                {
                    deletedRows.Clear();
                    insertedRows.Clear();
                    updatedRows.Clear();
                    udpatedColumns.Clear();
                }
            }
            
            base.Dispose(disposing);
        }        
    }
}
