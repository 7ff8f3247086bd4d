/*
 * Caches one icon per node in an ImageList, keyed by the node's primary-key string. Init clears
 * the list, sets 32-bit depth and the square size from the generic icon manager, and stores the
 * icon for a null node at index 0. GetIconKey and GetIconIndex fetch an icon only the first time
 * its key is seen and return its key or its position.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;
using System.Windows.Forms;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;
using System.Drawing;

namespace Norrizo.Ralvivia.ClientControls
{
	public class ViewDisplayerIconManager : IViewDisplayerIconManager, IDisposable
	{
		IGenericIconManager genericIconManager;
		private ImageList imageList = new ImageList();

		public ViewDisplayerIconManager(IGenericIconManager genericIconManager, BaseTransaction transaction)
		{
			this.genericIconManager = genericIconManager;

			Init(transaction);
		}

		public void Init(BaseTransaction transaction)
		{
			imageList.Images.Clear();
			imageList.ColorDepth = ColorDepth.Depth32Bit;
			int iconSize = DrawingTools.GetIconSize(genericIconManager.IconSize);
			imageList.ImageSize = new Size(iconSize, iconSize);
			// The icon for a null node goes first, which makes index 0 the one GetIconIndex
			// returns for a null node.
			imageList.Images.Add(null, genericIconManager.GetIcon(null, transaction));
		}

		public ImageList ImageList
		{
			get { return imageList; }
		}

		public string GetIconKey(Node node, BaseTransaction transaction)
		{
			if (node == null)
				return null;
			string nodePK = node.GetPKString();
			if (!imageList.Images.ContainsKey(nodePK))
			{
				Icon icon = genericIconManager.GetIcon(node, transaction);
				imageList.Images.Add(nodePK, icon);
			}
			return nodePK;
		}

		public int GetIconIndex(Node node, BaseTransaction transaction)
		{
			if (node == null)
				return 0;
			string nodePK = node.GetPKString();
			// A new icon is appended, so its index is Count - 1: with three cached images, a new
			// node's icon gets index 3.
			if (imageList.Images.ContainsKey(nodePK))
				return imageList.Images.IndexOfKey(nodePK);
			Icon icon = genericIconManager.GetIcon(node, transaction);
			imageList.Images.Add(nodePK, icon);
			return imageList.Images.Count - 1;
		}

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The image list is disposed only on an explicit Dispose. Under finalization (disposing
		/// false) other managed objects may already have been finalized, so it is left alone.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				imageList.Dispose();
			}
		}

		~ViewDisplayerIconManager()
		{
			Dispose(false);
		}

		#endregion
	}
}
