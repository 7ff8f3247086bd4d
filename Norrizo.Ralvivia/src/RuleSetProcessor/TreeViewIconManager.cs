/*
 * Keeps the ImageList that a tree view draws from and maps nodes and kinds to string keys in it.
 * Built-in icons (default, plural, ellipsis, eight loading frames, error) use fixed keys; icons
 * stored in file-field cells use "(guid;code)" keys. Init must run first to fill the list at a
 * given size. A lookup adds a missing cell icon at once, unless Store or Garbage mode is on; in
 * those modes the cell is queued in tempCells and decoded in bulk when the mode is switched off.
 * Ending garbage mode rebuilds the list from the built-ins plus the queued cells, swaps it in,
 * raises ImageListChanged and retunes the threshold that GarbageNeeded tests.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Tools.Common;
using AfterNodeActionDelegate = Norrizo.Ralvivia.CommunicationData.AfterNodeActionDelegate;
using Cell = Norrizo.Ralvivia.NodeSetWriter.Cell;
using NodeSetEventArgs = Norrizo.Ralvivia.CommunicationData.NodeSetEventArgs;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	public class TreeViewIconManager : Norrizo.Ralvivia.RuleSetProcessor.ITreeViewIconManager, IDisposable
	{
		private EventsManager eventsManager;
		
		public event EventHandler ImageListChanged;
		
		private GuiSize iconSize = GuiSize.Small;
		
		public ImageList ImageList
		{
			get
			{
				return currentImageList;
			}
		}
		
		public GuiSize IconSize
		{
			get
			{
				return iconSize;
			}
		}
		
		private const string defaultIconKey = "default";
		private const string defaultPluralIconKey = "defaultPlural";
		private const string ellipsisIconKey = "ellipsis";
		private const string loading00IconKey = "loading00";
		private const string loading01IconKey = "loading01";
		private const string loading02IconKey = "loading02";
		private const string loading03IconKey = "loading03";
		private const string loading04IconKey = "loading04";
		private const string loading05IconKey = "loading05";
		private const string loading06IconKey = "loading06";
		private const string loading07IconKey = "loading07";
		private const string errorIconKey = "error";
		
		/// <summary>
		/// Mode flags set by Store and Garbage. While either is true, storeAndGetIconKey queues
		/// cells instead of decoding them.
		/// </summary>
		private bool store, garbage;
		
		/// <summary>
		/// Cells waiting to be decoded by addMissingIcons, which empties this list after every run.
		/// </summary>
		private List<Cell> tempCells;
		
		private ImageList newImageList;
		
		/// <summary>
		/// Bounds that endGarbage clamps threshold to; threshold also starts at the minimum.
		/// </summary>
		private const int thresholdMinimum = 300;
		private const int thresholdMaximum = 2000;
		
		/// <summary>
		/// Image count above which GarbageNeeded reports true. It is retuned after each garbage
		/// pass.
		/// </summary>
		private int threshold;
		
		private DateTime lastGarbage;
		private TimeSpan garbageDelay;
		
		/// <summary>
		/// True when the list has outgrown threshold, or when garbageDelay has passed since the
		/// last pass and the list is small but not tiny. Example: threshold 1000, count 400, 20
		/// minutes since the last pass gives true, since 400 &lt; 500 and 400 &gt; 300.
		/// </summary>
		public bool GarbageNeeded
		{
			get
			{
				return (ImageList.Images.Count > threshold ||
					(DateTime.Now - lastGarbage > garbageDelay && ImageList.Images.Count < threshold / 2 && ImageList.Images.Count > thresholdMinimum));
			}
		}
		
		private IconProcessor iconProcessor;
		
		private ImageList currentImageList;
		
		/// <summary>
		/// Icons per GuiSize, decoded from embedded .ico resources. The add methods index them with
		/// iconSize, so a size missing from a resource raises KeyNotFoundException.
		/// </summary>
		private Dictionary<GuiSize, Icon> ellipsisIcons;
		private Dictionary<GuiSize, Icon> errorIcons;
		private Dictionary<GuiSize, Icon> defaultIcons;
		private Dictionary<GuiSize, Icon> defaultPluralIcons;
		private Dictionary<GuiSize, Icon> loading00Icons;
		private Dictionary<GuiSize, Icon> loading01Icons;
		private Dictionary<GuiSize, Icon> loading02Icons;
		private Dictionary<GuiSize, Icon> loading03Icons;
		private Dictionary<GuiSize, Icon> loading04Icons;
		private Dictionary<GuiSize, Icon> loading05Icons;
		private Dictionary<GuiSize, Icon> loading06Icons;
		private Dictionary<GuiSize, Icon> loading07Icons;
		
		public TreeViewIconManager(IconProcessor iconProcessor)
		{
			eventsManager = new EventsManager();
			
			this.iconProcessor = iconProcessor;
			store = false;
			garbage = false;
			lastGarbage = DateTime.Now;
			// Fifteen minutes, the idle time after which a shrink pass may be reported by
			// GarbageNeeded.
			garbageDelay = new TimeSpan(0, 15, 0);
			threshold = thresholdMinimum;
			// Starts empty; the built-in keys are valid only after Init.
			currentImageList = new ImageList();
			tempCells = new List<Cell>();
			
			System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
			ellipsisIcons = DrawingTools.StreamToIcons(assembly.GetManifestResourceStream("Norrizo.Ralvivia.RuleSetProcessor.Resources.ellipsis.ico"));
			errorIcons = DrawingTools.StreamToIcons(assembly.GetManifestResourceStream("Norrizo.Ralvivia.RuleSetProcessor.Resources.close.ico"));
			defaultIcons = DrawingTools.StreamToIcons(assembly.GetManifestResourceStream("Norrizo.Ralvivia.RuleSetProcessor.Resources.default.ico"));
			defaultPluralIcons = DrawingTools.StreamToIcons(assembly.GetManifestResourceStream("Norrizo.Ralvivia.RuleSetProcessor.Resources.default_plural.ico"));
			loading00Icons = DrawingTools.StreamToIcons(assembly.GetManifestResourceStream("Norrizo.Ralvivia.RuleSetProcessor.Resources.Loading-00.ico"));
			loading01Icons = DrawingTools.StreamToIcons(assembly.GetManifestResourceStream("Norrizo.Ralvivia.RuleSetProcessor.Resources.Loading-01.ico"));
			loading02Icons = DrawingTools.StreamToIcons(assembly.GetManifestResourceStream("Norrizo.Ralvivia.RuleSetProcessor.Resources.Loading-02.ico"));
			loading03Icons = DrawingTools.StreamToIcons(assembly.GetManifestResourceStream("Norrizo.Ralvivia.RuleSetProcessor.Resources.Loading-03.ico"));
			loading04Icons = DrawingTools.StreamToIcons(assembly.GetManifestResourceStream("Norrizo.Ralvivia.RuleSetProcessor.Resources.Loading-04.ico"));
			loading05Icons = DrawingTools.StreamToIcons(assembly.GetManifestResourceStream("Norrizo.Ralvivia.RuleSetProcessor.Resources.Loading-05.ico"));
			loading06Icons = DrawingTools.StreamToIcons(assembly.GetManifestResourceStream("Norrizo.Ralvivia.RuleSetProcessor.Resources.Loading-06.ico"));
			loading07Icons = DrawingTools.StreamToIcons(assembly.GetManifestResourceStream("Norrizo.Ralvivia.RuleSetProcessor.Resources.Loading-07.ico"));
			
			// Listens for node actions so that a changed file field invalidates its cached icon.
			// The registration is released through eventsManager in Dispose.
			eventsManager.Register(this.iconProcessor.WritableNodeSet.Writer.NodeChangeEvents, "AfterNodeAction", new AfterNodeActionDelegate(NodeChangeEvents_AfterNodeAction));
		}
		
		/// <summary>
		/// Disposes and clears the current images, then refills the same ImageList object at the
		/// new square size. Because the object does not change, ImageListChanged is not raised
		/// here. The built-ins are added in a fixed order: default, plural, ellipsis, loading
		/// frames, error.
		/// </summary>
		public void Init(GuiSize iconSize)
		{
			this.iconSize = iconSize;
			foreach(Image image in currentImageList.Images)
			{
				image.Dispose();
			}
			currentImageList.Images.Clear();
			currentImageList.ColorDepth = ColorDepth.Depth32Bit;
			currentImageList.ImageSize = new Size(DrawingTools.GetIconSize(this.iconSize), DrawingTools.GetIconSize(this.iconSize));
			addDefaultIcon(currentImageList);
			addDefaultPluralIcon(currentImageList);
			addEllipsisIcon(currentImageList);
			addLoadingIcons(currentImageList);
			addErrorIcon(currentImageList);
		}
		
		private void addDefaultIcon(ImageList imageList)
		{
			imageList.Images.Add(defaultIconKey, defaultIcons[iconSize]);
		}
		
		private void addDefaultPluralIcon(ImageList imageList)
		{
			imageList.Images.Add(defaultPluralIconKey, defaultPluralIcons[iconSize]);
		}
		
		private void addEllipsisIcon(ImageList imageList)
		{
			imageList.Images.Add(ellipsisIconKey, ellipsisIcons[iconSize]);
		}
		
		private void addLoadingIcons(ImageList imageList)
		{
			imageList.Images.Add(loading00IconKey, loading00Icons[iconSize]);
			imageList.Images.Add(loading01IconKey, loading01Icons[iconSize]);
			imageList.Images.Add(loading02IconKey, loading02Icons[iconSize]);
			imageList.Images.Add(loading03IconKey, loading03Icons[iconSize]);
			imageList.Images.Add(loading04IconKey, loading04Icons[iconSize]);
			imageList.Images.Add(loading05IconKey, loading05Icons[iconSize]);
			imageList.Images.Add(loading06IconKey, loading06Icons[iconSize]);
			imageList.Images.Add(loading07IconKey, loading07Icons[iconSize]);
		}
		
		private void addErrorIcon(ImageList imageList)
		{
			imageList.Images.Add(errorIconKey, errorIcons[iconSize]);
		}
		
		/// <summary>
		/// Only field updates whose value is a FileField matter here.
		/// </summary>
		private void NodeChangeEvents_AfterNodeAction(Data.Node node, NodeSetEventArgs args)
		{
			if (args.Action is UpdateFieldNodeAction)
			{
				UpdateFieldNodeAction updateFieldNodeAction = (UpdateFieldNodeAction)args.Action;
				if (updateFieldNodeAction.FieldValue != null && updateFieldNodeAction.FieldValue.Field is Data.FileField)
				{
					// Invalidate icon key
					Cell cell = new Cell(updateFieldNodeAction.ImpactedNodeGuid, updateFieldNodeAction.FieldValue.Field);
					// Renaming the key, rather than removing the image, keeps the indexes of other
					// images unchanged. The next lookup misses the key and decodes the new value
					// under the original key, and the renamed image stays until a garbage rebuild
					// drops it.
					string key = getKey(cell, args.Transaction);
					if (currentImageList.Images.Keys.Contains(key))
					{
						// Garbaging resets the keys
						currentImageList.Images.SetKeyName(currentImageList.Images.IndexOfKey(key), "INVALIDATED_" + key);
					}
				}
			}
		}
		
		/// <summary>
		/// Returns the default key when the processor finds no icon cell or the cell's value is
		/// null; otherwise the cell's own key.
		/// </summary>
		public string GetIconKey(Data.Node sourceNode, BaseTransaction transaction)
		{
			Cell cell = iconProcessor.GetIcon(sourceNode, transaction);
			if (cell == null || cell.GetValue(transaction) == null)
			{
				return defaultIconKey;
			}
			else
			{
				return storeAndGetIconKey(cell, transaction);
			}
		}
		
		public string GetIconKey(WritableNodeSet.Node sourceNode, BaseTransaction transaction)
		{
			Cell cell = iconProcessor.GetIcon(sourceNode, transaction);
			if (cell == null || cell.GetValue(transaction) == null)
			{
				return defaultIconKey;
			}
			else
			{
				return storeAndGetIconKey(cell, transaction);
			}
		}
		
		/// <summary>
		/// When no icon is found for a child reached through a key kind of a two-key link, this
		/// uses the plural icon of the other key kind's parenthood kind. Links with any other key
		/// count fall back to the default key.
		/// </summary>
		public string GetIconKey(WritableNodeSet.Node sourceNode, IGuiVertex vertex, IKindRelation fromParent, BaseTransaction transaction)
		{
			Cell cell = iconProcessor.GetIcon(sourceNode, vertex, fromParent, transaction);
			if (cell == null && fromParent != null && fromParent is Data.KeyKind && vertex is GuiVertex)
			{
				WritableNodeSet.LinkKind linkKindNode = (WritableNodeSet.LinkKind)sourceNode.WritableNodeSet.Convert((Data.Kind)((Data.KeyKind)fromParent).LinkKind);
				if (linkKindNode.KeyKinds.Count == 2)
				{
					foreach (WritableNodeSet.KeyKind keyKind in linkKindNode.KeyKinds)
					{
						if (!keyKind.KeyKind_.Equals(fromParent))
						{
							cell = iconProcessor.GetPluralIcon(keyKind.ParenthoodKind, transaction);
						}
					}
				}
			}
			
			if (cell == null || cell.GetValue(transaction) == null)
			{
				return defaultIconKey;
			}
			else
			{
				return storeAndGetIconKey(cell, transaction);
			}
		}
		
		/// <summary>
		/// The plural overloads fall back to defaultPluralIconKey instead of defaultIconKey.
		/// </summary>
		public string GetPluralIconKey(WritableNodeSet.Kind sourceKind, IGuiEdge edge, IKindRelation fromParent, BaseTransaction transaction)
		{
			Cell cell = iconProcessor.GetPluralIcon(sourceKind, edge, fromParent, transaction);
			if (cell == null || cell.GetValue(transaction) == null)
			{
				return defaultPluralIconKey;
			}
			else
			{
				return storeAndGetIconKey(cell, transaction);
			}
		}
		
		public string GetPluralIconKey(WritableNodeSet.Kind sourceKind, BaseTransaction transaction)
		{
			Cell cell = iconProcessor.GetPluralIcon(sourceKind, transaction);
			if (cell == null || cell.GetValue(transaction) == null)
			{
				return defaultPluralIconKey;
			}
			else
			{
				return storeAndGetIconKey(cell, transaction);
			}
		}
		
		public string GetPluralIconKey(Data.Kind sourceKind, BaseTransaction transaction)
		{
			Cell cell = iconProcessor.GetPluralIcon(sourceKind, transaction);
			if (cell == null || cell.GetValue(transaction) == null)
			{
				return defaultPluralIconKey;
			}
			else
			{
				return storeAndGetIconKey(cell, transaction);
			}
		}
		
		/// <summary>
		/// These fixed keys exist in the list only after Init or a garbage rebuild.
		/// </summary>
		public string GetEllipsisKey()
		{
			return ellipsisIconKey;
		}
		
		public string GetLoading00Key()
		{
			return loading00IconKey;
		}
		
		public string GetLoading01Key()
		{
			return loading01IconKey;
		}
		
		public string GetLoading02Key()
		{
			return loading02IconKey;
		}
		
		public string GetLoading03Key()
		{
			return loading03IconKey;
		}
		
		public string GetLoading04Key()
		{
			return loading04IconKey;
		}
		
		public string GetLoading05Key()
		{
			return loading05IconKey;
		}
		
		public string GetLoading06Key()
		{
			return loading06IconKey;
		}
		
		public string GetLoading07Key()
		{
			return loading07IconKey;
		}
		
		public string GetErrorKey()
		{
			return errorIconKey;
		}
		
		/// <summary>
		/// Acts only on a change of state. Switching storage off decodes the queued cells into the
		/// current list, without raising ImageListChanged.
		/// </summary>
		public void Store(bool store, BaseTransaction transaction)
		{
			if (this.store != store)
			{
				this.store = store;
				if (this.store)
				{
					beginStorage();
				}
				else
				{
					endStorage(transaction);
				}
			}
		}
		
		/// <summary>
		/// Acts only on a change of state. Switching garbage off rebuilds the list from scratch
		/// through endGarbage.
		/// </summary>
		public void Garbage(bool garbage, BaseTransaction transaction)
		{
			if (this.garbage != garbage)
			{
				this.garbage = garbage;
				if (this.garbage)
				{
					beginGarbage();
				}
				else
				{
					endGarbage(transaction);
				}
			}
		}
		
		private void beginStorage()
		{
		}
		
		private void endStorage(BaseTransaction transaction)
		{
			addMissingIcons(currentImageList, transaction);
		}
		
		private void beginGarbage()
		{
			Log.CodeDebug("TreeViewIconManager.Garbage() before, count=" + currentImageList.Images.Count + ", threshold=" + threshold);
		}
		
		private void endGarbage(BaseTransaction transaction)
		{
			// The new list gets the default, plural, ellipsis, loading and error icons before the
			// queued cells, as Init adds them.
			newImageList = new ImageList();
			newImageList.ColorDepth = ColorDepth.Depth32Bit;
			newImageList.ImageSize = new Size(DrawingTools.GetIconSize(iconSize), DrawingTools.GetIconSize(iconSize));
			addDefaultIcon(newImageList);
			addDefaultPluralIcon(newImageList);
			addEllipsisIcon(newImageList);
			addLoadingIcons(newImageList);
			addErrorIcon(newImageList);
			addMissingIcons(newImageList, transaction);
			// The new list is installed before the old one is disposed, so currentImageList never
			// refers to a disposed list.
			ImageList oldImageList = currentImageList;
			currentImageList = newImageList;
			foreach(Image image in oldImageList.Images)
			{
				image.Dispose();
			}
			oldImageList.Images.Clear();
			oldImageList.Dispose();
			
			// Notify change
			if (ImageListChanged != null)
			{
				// Subscribers must rebind to ImageList, because the object has been replaced.
				ImageListChanged(this, new EventArgs());
			}
			
			// Adjust threshold
			if (currentImageList.Images.Count > threshold)
			{
				threshold = (int)(currentImageList.Images.Count * 1.2);
			}
			else
			{
				if (threshold - currentImageList.Images.Count < threshold / 10)
				{
					threshold = (int)(threshold * 1.2);
				}
				else
				{
					if (currentImageList.Images.Count < threshold / 2)
					{
						threshold = (threshold / 2);
					}
				}
			}
			
			if (threshold > thresholdMaximum)
			{
				threshold = thresholdMaximum;
			}
			else
			{
				if (threshold < thresholdMinimum)
				{
					threshold = thresholdMinimum;
				}
			}
			
			// Remember last garbage date
			lastGarbage = DateTime.Now;
			
			Log.CodeDebug("TreeViewIconManager.Garbage() after, count=" + currentImageList.Images.Count + ", threshold=" + threshold);
		}
		
		/// <summary>
		/// The key is "(" + node guid + ";" + property code + ")". The field must be a
		/// Data.Property, or the cast throws.
		/// </summary>
		private string getKey(Cell cell, BaseTransaction transaction)
		{
			return "(" + cell.GetNode(transaction).Guid + ";" + ((Data.Property)cell.Field).GetCode(transaction) + ")";
		}
		
		/// <summary>
		/// Always returns the key, even when its image is not yet in the list. In Store or Garbage
		/// mode the key names a missing image until the mode ends.
		/// </summary>
		private string storeAndGetIconKey(Cell cell, BaseTransaction transacton)
		{
			string key = getKey(cell, transacton);
			
			// Ok, it's there
			bool contains = currentImageList.Images.ContainsKey(key);
			
			// Store it ?
			if (!contains && store)
			{
				tempCells.Add(cell);
			}
			
			// Garbage
			if (!contains && garbage)
			{
				if (!tempCells.Contains(cell))
				{
					tempCells.Add(cell);
				}
			}
			
			// Ok, it's there but we need to update the image because the icon has been invalidated
			if (contains && garbage)
			{
				// Only icons looked up while garbage mode is on are queued, so only those survive
				// the rebuild together with the built-ins; all other cell icons are dropped.
				if (!tempCells.Contains(cell))
				{
					tempCells.Add(cell);
				}
			}
			
			// Store it
			if (!contains && !garbage && !store)
			{
				// Immediate path: a null icon or a decoding failure adds nothing, and the key is
				// still returned, so the tree shows no image for it.
				try
				{
					Log.CodeDebug("[TREEVIEWICONMANAGER] Adding icon");
					Icon icon = DrawingTools.ByteArrayToIcon((byte[])cell.GetValue(transacton), iconSize);
					if (icon != null)
					{
						string imageKey = getKey(cell, transacton);
						currentImageList.Images.Add(imageKey, icon);
					}
				}
				catch (Exception e)
				{
					Log.CodeError("[TREEVIEWICONMANAGER] Adding icon", e);
				}
			}
			
			return key;
		}
		
		private void addMissingIcons(ImageList imageList, BaseTransaction transaction)
		{
			// Index where the first queued image will land. In a rebuilt list it is 12, after the
			// twelve built-ins, so queued cell i gets index 12 + i.
			int protectedGarbageLocation = imageList.Images.Count;
			
				Image[] images = new Image[tempCells.Count];
				for (int i = 0; i < tempCells.Count; i++)
				{
					Icon icon = DrawingTools.ByteArrayToIcon((byte[])tempCells[i].GetValue(transaction), iconSize);
					Image image = (icon != null) ? icon.ToBitmap() : null;
					// A cell whose bytes do not decode still gets an image, the Default resource,
					// so the key and index pairing stays aligned.
					images[i] = (image != null) ? image : Resource.Default.ToBitmap();
				}
				
				try
				{
					imageList.Images.AddRange(images);
					for (int i = 0; i < tempCells.Count; i++)
					{
						imageList.Images.SetKeyName(protectedGarbageLocation + i, getKey(tempCells[i], transaction));
					}
				}
				catch (NullReferenceException)
				{
					// Hack
					for (int i = 0; i < tempCells.Count; i++)
					{
						// Fallback that adds each image with its key one at a time.
						imageList.Images.Add(getKey(tempCells[i], transaction), images[i]);
					}
				}
			
			// The queue is emptied on both paths.
			clearTempData();
		}
		
		private void clearTempData()
		{
			tempCells.Clear();
		}
		
		#region IDisposable Support
		
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// When disposing, this frees the current images and list, empties the icon dictionaries
		/// and disposes eventsManager. eventsManager is set to null, so a second call skips it.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				#region Out
				
				foreach(Image image in currentImageList.Images)
				{
					image.Dispose();
				}
				currentImageList.Images.Clear();
				currentImageList.Dispose();
				
				defaultIcons.Clear();
				defaultPluralIcons.Clear();
				ellipsisIcons.Clear();
				errorIcons.Clear();
				loading00Icons.Clear();
				loading01Icons.Clear();
				loading02Icons.Clear();
				loading03Icons.Clear();
				loading04Icons.Clear();
				loading05Icons.Clear();
				loading06Icons.Clear();
				loading07Icons.Clear();
				
				#endregion
				
				if (eventsManager != null)
				{
					eventsManager.Dispose();
					eventsManager = null;
				}
			}
		}
		
		#endregion
	}
}
