/*
 * A registry that maps editor codes to IColumnManagerBuilder instances, along with the message
 * manager and icon manager that columns share. Subclasses only report which kind of grid they
 * serve. A null or unknown editor code resolves to a BasicColumnManagerBuilder, so GetBuilder
 * never returns null. The two manager properties stay null until Init is called, and Dispose
 * disposes the icon manager and empties the registry.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.ClientControls
{
    #region ColumnFactory

    public abstract class ColumnFactory : IDisposable
    {
        /// <summary>
        /// Tags which grid kind a concrete factory builds columns for.
        /// </summary>
        public enum FactoryType { PropertyGrid, DataGrid};

        private MessageManager controlMessageManager;
        private IViewDisplayerIconManager viewDisplayerIconManager;
        /// <summary>
        /// Fallback builder; it stands for the null editor code and is never stored in the
        /// dictionary.
        /// </summary>
        private IColumnManagerBuilder basicBuilder = new BasicColumnManagerBuilder();
        /// <summary>
        /// Keyed by editor code, holding at most one builder per code.
        /// </summary>
        private Dictionary<string, IColumnManagerBuilder> builders = new Dictionary<string, IColumnManagerBuilder>();
        private bool isDisposed = false;

        public void Init(MessageManager controlMessageManager, IViewDisplayerIconManager viewDisplayerIconManager)
        {
            this.controlMessageManager = controlMessageManager;
            this.viewDisplayerIconManager = viewDisplayerIconManager;
        }

        public void AddBuilder(IColumnManagerBuilder newBuilder)
        {
            // The null code is reserved for basicBuilder, so it cannot be registered.
            if (newBuilder.EditorCode == null)
            {
                throw new ArgumentException("Cannot add the basic builder.");
            }
            // A duplicate code throws instead of replacing the existing builder; to swap builders,
            // call RemoveBuilder first.
            if (builders.ContainsKey(newBuilder.EditorCode))
            {
                throw new ArgumentException("This factory already contains a builder for the editor: "+newBuilder.EditorCode);
            }
            builders[newBuilder.EditorCode] = newBuilder;
        }

        public void RemoveBuilder(string editorCode)
        {
            if (editorCode == null)
            {
                throw new ArgumentException("Cannot remove the basic builder.");
            }
            // Removing a code that is not registered is silently ignored.
            if (builders.ContainsKey(editorCode))
            {
                builders.Remove(editorCode);
            }
        }

        /// <summary>
        /// For example, GetBuilder("x") with no "x" registered returns basicBuilder, just as
        /// GetBuilder(null) does.
        /// </summary>
        public IColumnManagerBuilder GetBuilder(string editorCode)
        {
            if (editorCode == null)
            {
                return this.basicBuilder;
            }
            else if (builders.ContainsKey(editorCode))
            {
                return builders[editorCode];
            }
            else
            {
                return this.basicBuilder;
            }
        }

        public abstract FactoryType ColumnFactoryType { get;}

        #region Public members

        public MessageManager ControlMessageManager
        {
            get { return controlMessageManager; }
        }

        public IViewDisplayerIconManager ViewDisplayerIconManager
        {
            get { return viewDisplayerIconManager; }
        }

        #endregion

        #region Destructors / Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!this.isDisposed)
                {
                    // The icon manager passed to Init is disposed here along with the factory.
                    if (viewDisplayerIconManager != null)
                    {
                        viewDisplayerIconManager.Dispose();
                    }
                    this.builders.Clear();
                }
                this.isDisposed = true;
            }
        }

        /// <summary>
        /// Calls Dispose(false), which does no cleanup at all.
        /// </summary>
        ~ColumnFactory()
        {
            Dispose(false);
        }
        #endregion
    }

    #endregion

    #region PropertyGridColumnFactory

    public class PropertyGridColumnFactory : ColumnFactory
    {
        public override FactoryType ColumnFactoryType
        {
	        get
	        {
                return FactoryType.PropertyGrid;
	        }
        }
    }

    #endregion

    #region DataGridColumnFactory

    public class DataGridColumnFactory : ColumnFactory
    {
        public override FactoryType ColumnFactoryType
        {
	        get
	        {
                return FactoryType.DataGrid;
	        }
        }
    }

    #endregion
}
