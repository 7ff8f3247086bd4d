/*
 * Brackets a batch of tree view changes, meant to be used in a using block. The constructor shows
 * the wait cursor and suspends repainting; Dispose restores the arrow cursor, refreshes every
 * ellipsis node that callers added to InvalidatedEllipsisNodes with the stored transaction, then
 * resumes repainting, so the transaction must still be usable at disposal.
 */
using System;
using System.Windows.Forms;
using Norrizo.Ralvivia.Multithreading;
using System.Windows;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.ClientMainForm
{
	internal class TreeViewUpdateSurrounder : IDisposable
	{
		private readonly TreeView	treeView;
		private readonly BaseTransaction transaction;

		private IndexedCollection<TreeViewAndGrid.EllipsisTreeViewNode> invalidatedEllipsisNodes = new IndexedCollection<TreeViewAndGrid.EllipsisTreeViewNode>();
		public IndexedCollection<TreeViewAndGrid.EllipsisTreeViewNode> InvalidatedEllipsisNodes
		{
			get
			{
				return invalidatedEllipsisNodes;
			}
		}

		private bool isDisposed = false;

		public TreeViewUpdateSurrounder(TreeView treeView, BaseTransaction transaction)
		{
			this.treeView = treeView;
			this.transaction = transaction;

			beginUpdate();
		}

		private void beginUpdate()
		{
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

			treeView.BeginUpdate();
		}

		private void endUpdate()
		{
			System.Windows.Forms.Cursor.Current = Cursors.Arrow;
			//rafraichir tous les ellipsis node dans l'arbre pour mettre à jour les compteurs 
			foreach(TreeViewAndGrid.EllipsisTreeViewNode ellipsisNode in invalidatedEllipsisNodes)
			{
				// refreshing before EndUpdate lets the updated counters appear in a single
				// repaint.
				ellipsisNode.RefreshDisplay(transaction);
			}

			treeView.EndUpdate();
		}

		~TreeViewUpdateSurrounder()
		{
			// Dispose(false) does nothing, so the finalizer never touches the tree view or the
			// cursor.
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if(!isDisposed)
			{
				if(disposing)
				{
					endUpdate();

					invalidatedEllipsisNodes.Dispose();

					// set only on the disposing path, which makes a second Dispose call a no-op.
					isDisposed = true;
				}
			}
		}
	}
}
