/*
 * Converts between a live NodeSet and a serializable snapshot of its kinds and nodes, and reads
 * and writes that snapshot as XML, gzip-compressed when asked or when the file name ends in ".gz".
 * Saving builds the snapshot inside a readable transaction, then WriteXml emits a NodeSet element
 * whose Kinds and Nodes children each carry a Length attribute. Loading reverses this: ReadXml
 * uses those lengths to fill the arrays, then ToNodeSet builds a new NodeSet in one writable
 * transaction, declaring every kind before any node is created. If the path-based loader fails, it
 * retries the file with an XmlSerializer. LoadInformations reads only header and root-node version
 * data, without building a node set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using SharpZipLib = ICSharpCode.SharpZipLib.GZip;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.CommunicationData
{
	/// <summary>
	/// The public fields below are the persisted state: ReadXml and WriteXml handle them with a
	/// hand-written layout, while the XmlSerializer fallback in Load fills them by field name.
	/// </summary>
	[Serializable]
	public class ComNodeSet
	{
		/// <summary>
		/// Passed to GZipOutputStream.SetLevel by both the static and the instance Save.
		/// </summary>
		private const int defaultCompressionLevel = 8;
		/// <summary>
		/// Used as includeStringIds when a node set is loaded from a path, so those loads read
		/// nodes without string ids.
		/// </summary>
		private const bool cstIncludeStringIdsInFile = false;

		[NonSerialized, XmlIgnore]
		private const string SerializationCurrentVersion = "Jun09";
		private const int cstObsoleteTransactionsMaxCount = 10;

		#region Serialisation

		/// <summary>
		/// Permettra de verifier la compatibilité des versions de serialization xml lors du chargement de la structure
		/// lors de modifications dans l'algorithme de sauvegarde/chargement
		/// </summary>
		public string SerializationVersion;

		/// <summary>
		/// Name of the branch saved in this file
		/// </summary>
		public BranchVersion BranchVersion;

		/// <summary>
		/// Permettra de vérifier la compatiblité des versions de service ant/après changement de version du modèle
		/// </summary>
		public long ServiceVersion;

		/// <summary>
		/// Nom du nodeSet
		/// </summary>
		public string Name;

		/// <summary>
		/// Guid du noeud racine
		/// </summary>
		/// 
		public Guid RootGuid;
		/// <summary>
		/// Tableau de pk de kind serialisés.
		/// </summary>
		[XmlArrayItem("Kind")]
		public ComKind[] Kinds;

		/// <summary>
		/// Tableau de noeuds serialisés
		/// </summary>
		[XmlArrayItem("Node")]
		public ComNode[] Nodes;
		#endregion // Serialisation

		/// <summary>
		/// Snapshots only the header and kinds: includeNodes is false, so Nodes stays null until
		/// the caller fills it, as FromNodes does.
		/// </summary>
		public static ComNodeSet FromNodeSetStructure(NodeSet nodeSet, BaseTransaction transaction)
		{
			return new ComNodeSet(nodeSet, false, false, transaction);
		}

		/// <summary>
		/// Unlike the snapshot constructor, this converts only the nodes the caller passes, in
		/// their enumeration order, and picks the node class from the client lazy-loading mode.
		/// </summary>
		public static ComNodeSet FromNodes(NodeSet nodeSet,
			IEnumerable<Node> nodes, bool includeStringIds, LazyLoadingMode clientLazyLoadingMode, BaseTransaction transaction)
		{
			PerfWatcher watcher = new PerfWatcher();
			ComNodeSet comNodeSet = FromNodeSetStructure(nodeSet, transaction);
			watcher.TraceAndLog("ComNodeSet.FromNodes.FromNodeSetStructure()");

			List<ComNode> comNodes = new List<ComNode>();

			// The same dictionary is passed to every FromNode call in the loop, so entries added
			// while converting one node are visible when later nodes are converted.
			Dictionary<Guid, string> allParents = new Dictionary<Guid, string>();

			foreach (Node node in nodes)
			{
				// With lazy loading off plain nodes are sent; otherwise full nodes.
				if (clientLazyLoadingMode == LazyLoadingMode.Off)
				{
					comNodes.Add(ComNode.FromNode(node, allParents, includeStringIds, transaction));
				}
				else
				{
					comNodes.Add(FullComNode.FromNode(node, allParents, includeStringIds, transaction));
				}
			}
			watcher.TraceAndLog("ComNodeSet.FromNodes().{Full}ComNode.FromNode()");
			// Replaces the null Nodes left by FromNodeSetStructure.
			comNodeSet.Nodes = comNodes.ToArray();

			foreach (ComNode node in comNodes)
			{
				if (node.KindCode == "Root")
				{
				}

			}
			watcher.TraceAndLog("ComNodeSet.FromNodes()");

			return comNodeSet;
		}

		/// <summary>
		/// Leaves every field at its default value.
		/// </summary>
		internal ComNodeSet()
		{ }

		/// <summary>
		/// If the reader is not positioned on a NodeSet element, ReadXml reads nothing and all
		/// fields keep their defaults.
		/// </summary>
		public ComNodeSet(XmlReader reader, bool includeStringIds)
		{
			ReadXml(reader, includeStringIds);
		}
		/// <summary>
		/// The stream is opened with FileShare.ReadWrite so the file can stay open elsewhere. The
		/// ".gz" test here is case-sensitive, and the stream is closed in the finally block whether
		/// or not reading succeeds.
		/// </summary>
		public ComNodeSet(string fileName)
		{
			Log.CodeDebug("Start loading " + fileName);

			if (!File.Exists(fileName))
				throw new FileNotFoundException(Resources.FileNotFoundTitle, fileName);

			Stream stream = new FileStream(fileName,
				 FileMode.Open,
				 FileAccess.Read,
				 FileShare.ReadWrite);

			if (fileName.EndsWith(".gz"))
			{
				stream = new ICSharpCode.SharpZipLib.GZip.GZipInputStream(stream);
			}
			try
			{
				XmlTextReader reader = new XmlTextReader(stream);
				// A null XmlResolver stops the reader from resolving external resources such as
				// DTDs.
				reader.XmlResolver = null;
				ReadXml(reader, false);
			}
			catch
			{
				throw;
			}
			finally
			{
				stream.Close();
				Log.CodeDebug("End loading.");
			}

		}

		/// <summary>
		/// Every value is read through the given transaction. Kinds are always filled, Nodes only
		/// when includeNodes is true, and BranchVersion is always v02, so ToNodeSet never runs the
		/// mar07 upgrade on a snapshot built here.
		/// </summary>
		internal ComNodeSet(NodeSet nodeSet, bool includeNodes, bool includeStringIds, BaseTransaction transaction)
		{
			BranchVersion = BranchVersion.v02;

			SerializationVersion = SerializationCurrentVersion;

			ServiceVersion = nodeSet.GetRuleSetVersion(transaction);

			Name = nodeSet.GetName(transaction);

			RootGuid = nodeSet.Root.Guid;

			DateTime start = DateTime.Now;
			Kinds = getStructure(nodeSet, transaction);
			DateTime afterKinds = DateTime.Now;

			if (includeNodes)
			{
				Nodes = getNodes(nodeSet, includeStringIds, transaction);
			}

			DateTime end = DateTime.Now;

			TimeSpan total = end.Subtract(start);
			TimeSpan afterKindsDelta = afterKinds.Subtract(start);
			TimeSpan nodesDelta = end.Subtract(afterKinds);

		}

		/// <summary>
		/// GetAllKindsTopologic fixes the array order, and createNodeSetStructure later walks Kinds
		/// in that same order when it declares kinds on load.
		/// </summary>
		private static ComKind[] getStructure(NodeSet nodeSet, BaseTransaction transaction)
		{
			List<ComKind> kinds = new List<ComKind>();

			List<Kind> allKinds = nodeSet.GetAllKindsTopologic(transaction);

			foreach (Kind kind in allKinds)
			{
				kinds.Add(ComKind.FromKind(kind, transaction));
			}

			return kinds.ToArray();
		}

		/// <summary>
		/// Only base kinds are walked, each contributing every node from GetAllNodes. One parents
		/// dictionary is shared across all FromNode calls, as in FromNodes.
		/// </summary>
		private static ComNode[] getNodes(NodeSet nodeSet,
			bool includeStringIds, BaseTransaction transaction)
		{
			List<ComNode> nodes = new List<ComNode>();

			Dictionary<Guid, string> allParents = new Dictionary<Guid, string>();

			foreach (Kind kind in nodeSet.GetKinds(transaction))
			{
				if (kind.IsBaseKind)
				{
					foreach (Node node in kind.GetAllNodes(transaction))
					{
						ComNode comNode = ComNode.FromNode(node, allParents, includeStringIds, transaction);
						nodes.Add(comNode);
					}
				}
			}

			return nodes.ToArray();
		}

		/// <summary>
		/// Yields nothing for the root. Otherwise each type test is checked in turn: tree and only
		/// nodes yield their parent, link nodes yield one node per key kind of their LinkKind, and
		/// heap nodes yield their contributor.
		/// </summary>
		private static IEnumerable<Node> getKeyParents(Node node, BaseTransaction transaction)
		{
			if (node.GetIsRoot(transaction))
			{
				yield break;
			}
			if (node is TreeNode)
			{
				yield return ((TreeNode) node).GetParent(transaction);
			}
			if (node is OnlyNode)
			{
				yield return ((OnlyNode) node).GetParent(transaction);
			}
			if (node is LinkNode)
			{
				foreach (KeyKind kkind in ((LinkKind) node.GetKind(transaction)).KeyKinds[transaction])
				{
					yield return ((LinkNode) node).GetNode(kkind, transaction);
				}
			}
			if (node is HeapNode)
			{
				yield return ((HeapNode) node).GetContributor(transaction);
			}
		}

		/// <summary>
		/// Files whose BranchVersion is mar07 get their guids rebuilt first. Then a NodeSet is
		/// created, kinds and nodes are added in one writable transaction that is checked and
		/// committed, and a separate readable transaction is used to count what was loaded.
		/// </summary>
		public NodeSet ToNodeSet(ConstraintsMode constraintsMode, LazyLoadingParams lazyLoadingParams)
		{
			DateTime start = DateTime.Now;
			PerfWatcher watcher = new PerfWatcher();
			if (SerializationVersion != ComNodeSet.SerializationCurrentVersion)
			{
			}

			// Only mar07 files reference nodes by string id alone; any other branch value is
			// assumed to carry guids already.
			if (BranchVersion == BranchVersion.mar07)
			{
				checkNodeGuids();
			}
			else
			{
				Log.CodeDebug(this.ToString() + " is V02 compatible, skipping update");
			}

			// Automatic lazy loading is replaced by fixed thresholds taken from the node count:
			// 1000 nodes gives 1000 and (int)1200.0 = 1200, and 5 nodes gives 5 and (int)6.0 = 6.
			NodeSet nodeSet = new NodeSet(Name,
				ServiceVersion,
				constraintsMode,
				RootGuid,
				lazyLoadingParams.Automatic ? new LazyLoadingParams(lazyLoadingParams.LazyLoadingMode, true,
				Nodes.Length, (int) (Nodes.Length * 1.2), LazyLoadingThresholdType.Nodes) : lazyLoadingParams);
			watcher.TraceAndLog("ComNodeSet.ToNodeSet().NodeSet_ctor()");
			// Structure must be created before nodes, and CheckConstraints runs before Commit. An
			// exception in any of these steps skips Commit, and the using block still disposes the
			// transaction.
			using (WritableUsableTransaction ta = new WritableUsableTransaction(nodeSet))
			{
				createNodeSetStructure(nodeSet, ta);
				watcher.TraceAndLog("ComNodeSet.ToNodeSet().createNodeSetStructure(#kinds=" + Kinds.Length + ")");
				createNodeSetNodes(nodeSet, ta, lazyLoadingParams.LazyLoadingMode);
				watcher.TraceAndLog("ComNodeSet.ToNodeSet().createNodeSetNodes(#nodes=" + Nodes.Length + ")");
				ta.CheckConstraints();
				ta.Commit();
			}
			// Counts are read in a new readable transaction, after the writable one has committed.
			using (ReadableUsableTransaction ta = new ReadableUsableTransaction(nodeSet))
			{
				if (constraintsMode != ConstraintsMode.None)
				{
					// A difference between the declared node count and the loaded count means some
					// referenced nodes were not in the file; with lazy loading off this is an error
					// listing each missing node with the nodes that refer to it.
					int notLoadedNodesCount = nodeSet.NodesCount(ta) - nodeSet.GetLoadedNodesCount();
					if (notLoadedNodesCount != 0)
					{
						if (lazyLoadingParams.LazyLoadingMode == LazyLoadingMode.Off)
						{
							// Each line reads "- missing<---{A, B}", where A and B are the
							// StringIds of the nodes that refer to the missing one.
							Dictionary<string, string> notIncludedNodes = getNotIncludedNodes();
							string notIncludedNodesString = Environment.NewLine + Environment.NewLine;
							foreach (KeyValuePair<string, string> notIncludedNode in notIncludedNodes)
							{
								notIncludedNodesString += "- " + notIncludedNode.Key + "<---{" + notIncludedNode.Value + "}"
									+ Environment.NewLine;
							}

							Log.DsetaDebug(Resources.ComNodeSetNotCompleteMessage, notIncludedNodesString);

							// The exception and its suggestion carry resource keys, not message
							// text.
							ApplicationErrorException ex = new ApplicationErrorException("ComNodeSetNotCompleteMessage");
							ex.AddSuggestion("ComNodeSetNotCompleteSuggestion");
							throw ex;
						}
						else
						{
							// With lazy loading on, unloaded nodes are expected and only logged.
							Log.CodeDebug("NodeSet lazy loaded, '" + notLoadedNodesCount + "' node(s) not loaded");
						}
					}
					watcher.TraceAndLog("ComNodeSet.ToNodeSet().NotIncludedNodesCount");
				}
				DateTime end = DateTime.Now;
				// Durations are in seconds. A zero duration makes the division below give
				// infinity, since double division does not throw.
				double duration = end.Subtract(start).TotalSeconds;
				Log.CodeDebug(string.Format(
					Resources.ComNodeSetLoadedMessage,
					ToString(),
					nodeSet.NodesCount(ta),
					duration.ToString(".#"),
					(Nodes.Length / duration).ToString(".")));
				return nodeSet;
			}
		}

		/// <summary>
		/// Upgrades mar07 data, where links are by StringId, to guid links. The first pass gives
		/// every node a guid, creating one where it is empty, and indexes nodes by guid and
		/// StringId; a duplicate guid throws ArgumentException, and a duplicate StringId throws
		/// from Dictionary.Add. The second pass resolves parent, key-parent, contributor and
		/// state-node string ids to guids, only where no guid is set yet, and throws
		/// ConstraintException for an unknown id.
		/// </summary>
		private void checkNodeGuids()
		{
			Dictionary<Guid, ComNode> nodesByGuids = new Dictionary<Guid, ComNode>();
			Dictionary<string, ComNode> nodesByStringId = new Dictionary<string, ComNode>();

			using (Log.AdminInfoIndentor("Upgrading to V02 branch version..."))
			{
				for (int i = 0; i < Nodes.Length; i++)
				{
					ComNode node = Nodes[i];
					if (node.Guid == Guid.Empty)
					{
						node.Guid = Guid.NewGuid();
					}
					if (nodesByGuids.ContainsKey(node.Guid))
					{
						throw new ArgumentException("dictionary alreadys contains a node with this guid", node.Guid.ToString());
					}
					nodesByGuids.Add(node.Guid, node);
					nodesByStringId.Add(node.StringId, node);
				}
				int nodesUpgraded = 0;
				// Walks a copy of the values; the loop changes node fields only, not the
				// dictionaries.
				foreach (ComNode node in new List<ComNode>(nodesByGuids.Values))
				{
					if (!string.IsNullOrEmpty(node.ParentStringId) && !node.ParentGuid.HasValue)
					{
						if (!nodesByStringId.ContainsKey(node.ParentStringId))
						{
							throw new ConstraintException("ComNodeMissingParentException",
								node, node.ParentStringId);
						}
						node.ParentGuid = nodesByStringId[node.ParentStringId].Guid;
					}
					if (node.KeyParents != null)
						foreach (ComKeyNode keyNode in node.KeyParents)
						{
							if (!string.IsNullOrEmpty(keyNode.ParentStringId) && keyNode.ParentGuid == Guid.Empty)
							{
								if (!nodesByStringId.ContainsKey(keyNode.ParentStringId))
								{
									throw new ConstraintException("ComKeyNodeMissingParentException",
										keyNode, keyNode.ParentStringId);
								}
								keyNode.ParentGuid = nodesByStringId[keyNode.ParentStringId].Guid;
							}
						}
					// The contributor is stored in ParentGuid, and only if that is still unset, so
					// a parent already resolved by the string-id step above wins.
					if (!string.IsNullOrEmpty(node.ContributorStringId) && !node.ParentGuid.HasValue)
					{
						if (!nodesByStringId.ContainsKey(node.ContributorStringId))
						{
							throw new ConstraintException("ComNodeMissingParentException",
								node, node.ContributorStringId);
						}
						node.ParentGuid = nodesByStringId[node.ContributorStringId].Guid;
					}
					if (node.StateNodes != null)
						foreach (ComStateNode stateNode in node.StateNodes)
						{
							if (!string.IsNullOrEmpty(stateNode.ParentStringId) && stateNode.ParentGuid == Guid.Empty)
							{
								if (!nodesByStringId.ContainsKey(stateNode.ParentStringId))
								{
									throw new ConstraintException("ComStateNodeMissingParentException",
										stateNode, stateNode.ParentStringId);
								}
								stateNode.ParentGuid = nodesByStringId[stateNode.ParentStringId].Guid;
							}
						}
					nodesUpgraded++;
				}
				// The root is the node whose StringId is "Root()"; if no node has it, the
				// dictionary indexer throws KeyNotFoundException.
				RootGuid = nodesByStringId["Root()"].Guid;

				Log.AdminInfo("done");
			}
		}

		/// <summary>
		/// Three full passes over the kinds: all are declared first, then parent keys are set, then
		/// properties and contributors. Each pass can therefore refer to any kind handled by an
		/// earlier pass. Thread.Sleep(0) gives up the rest of the time slice to other ready
		/// threads.
		/// </summary>
		private void createNodeSetStructure(NodeSet nodeSet, BaseTransaction transaction)
		{
			foreach (ComKind kind in Kinds)
			{
				Thread.Sleep(0);
				kind.DeclareDataKind(nodeSet, transaction);
			}
			foreach (ComKind kind in Kinds)
			{
				Thread.Sleep(0);
				kind.SetDataParentKey(nodeSet, transaction);
			}
			foreach (ComKind kind in Kinds)
			{
				Thread.Sleep(0);
				kind.SetDataPropertiesAndContributors(nodeSet, transaction);
			}
		}

		/// <summary>
		/// First every ComNode is turned into a Node and grouped by its kind. State nodes are then
		/// filled in a separate pass, after all nodes exist, each looked up again by guid.
		/// Mandatory and modal attributes of kinds are set last.
		/// </summary>
		private void createNodeSetNodes(NodeSet nodeSet, BaseTransaction transaction, LazyLoadingMode lazyLoadingMode)
		{
			PerfWatcher watch = new PerfWatcher();
			Dictionary<Kind, List<Node>> nodesByKind = new Dictionary<Kind, List<Node>>();

			for (int i = 0; i < Nodes.Length; i++)
			{
				Node node = Nodes[i].ToNode(nodeSet, transaction);
				if (!nodesByKind.ContainsKey(node.GetKind(transaction)))
				{
					nodesByKind.Add(node.GetKind(transaction), new List<Node>());
				}
				nodesByKind[node.GetKind(transaction)].Add(node);
			}
			watch.TraceAndLog("ComNodeSet.ToNodeSet().createNodeSetNodes() - Nodes created");

			for (int i = 0; i < Nodes.Length; i++)
			{
				Nodes[i].fillStateNodes(nodeSet.GetNodeGuid(Nodes[i].Guid, transaction).GetNode(transaction), transaction);
			}

			foreach (ComKind comKind in Kinds)
			{
				comKind.SetMandatoryAndModalAttributes(nodeSet, transaction);
			}
			watch.TraceAndLog("ComNodeSet.ToNodeSet().createNodeSetNodes() - Kinds modal/mandatory attributes set");
		}

		/// <summary>
		/// The stream is truncated, optionally wrapped in a gzip compressor, and written from a
		/// snapshot taken in a readable transaction. That transaction is disposed before writing,
		/// so the XML is produced outside it.
		/// </summary>
		public static void Save(NodeSet nodeSet, Stream stream, bool gZipCompress, bool includeStringIds)
		{
			// SetLength needs a seekable, writable stream; other streams throw
			// NotSupportedException here.
			stream.SetLength(0);
			Stream tempStream = stream;
			try
			{
				if (gZipCompress)
				{
					SharpZipLib.GZipOutputStream compressor = new SharpZipLib.GZipOutputStream(stream);
					compressor.SetLevel(defaultCompressionLevel);
					tempStream = compressor;
				}

				PerfWatcher watch = new PerfWatcher();
				ComNodeSet comNodeSet = null;
				using (ReadableUsableTransaction ta = new ReadableUsableTransaction(nodeSet))
				{
					comNodeSet = new ComNodeSet(nodeSet, true, includeStringIds, ta);
				}
				TimeSpan readDuration = watch.CurrentTimeSpan;

				XmlWriterSettings xmlSettings = new XmlWriterSettings();
				xmlSettings.Indent = true;
				xmlSettings.IndentChars = "\t";
				xmlSettings.NewLineChars = Environment.NewLine;
				using (XmlWriter writer = XmlWriter.Create(tempStream, xmlSettings))
				{


					comNodeSet.WriteXml(writer, includeStringIds);
					TimeSpan writeDuration = watch.CurrentTimeSpan - readDuration;
					Log.CodeDebug(string.Format(Resources.NodeSetSavedDuration,
						readDuration.TotalSeconds.ToString(".#"),
						writeDuration.TotalSeconds.ToString(".#"),
						watch.CurrentTimeSpan.TotalSeconds.ToString(".#")));
				}
			}
			finally
			{
				// Only the gzip wrapper is closed here; the caller's stream is flushed through the
				// wrapper and otherwise left to the caller.
				tempStream.Flush();
				if (tempStream is SharpZipLib.GZipOutputStream)
				{
					tempStream.Close();
				}
			}
		}

		/// <summary>
		/// File.OpenWrite does not truncate an existing file; the SetLength(0) in the stream
		/// overload removes any leftover bytes from a longer old file.
		/// </summary>
		public static void Save(NodeSet nodeSet, string filePath, bool gZipCompress)
		{
			Stream stream = File.OpenWrite(filePath);
			try
			{
				Save(nodeSet, stream, gZipCompress, false);
			}
			finally
			{
				stream.Close();
			}
		}

		public static void Save(NodeSet nodeSet, string filePath)
		{
			// The ".gz" test here ignores case, unlike the file-name constructor.
			Save(nodeSet, filePath, filePath.ToLower().EndsWith(".gz"));
		}

		/// <summary>
		/// Writes this snapshot as it stands, in the same layout as the static Save. The outer try
		/// closes the file even if flushing or closing the compressor throws.
		/// </summary>
		public void Save(string filePath)
		{
			Stream OS = File.OpenWrite(filePath);
			try
			{
				OS.SetLength(0);
				Stream stream = OS;
				try
				{
					if (filePath.ToLower().EndsWith(".gz"))
					{
						SharpZipLib.GZipOutputStream compressor = new SharpZipLib.GZipOutputStream(OS);
						compressor.SetLevel(defaultCompressionLevel);
						stream = compressor;
					}

					PerfWatcher watch = new PerfWatcher();
					XmlWriterSettings xmlSettings = new XmlWriterSettings();
					xmlSettings.Indent = true;
					xmlSettings.IndentChars = "\t";
					xmlSettings.NewLineChars = Environment.NewLine;
					using (XmlWriter writer = XmlWriter.Create(stream, xmlSettings))
					{
						WriteXml(writer, false);
						watch.TraceAndLog("ComNodeSet.Save()");
					}
				}
				finally
				{
					stream.Flush();
					if (stream is SharpZipLib.GZipOutputStream)
					{
						stream.Close();
					}
				}
			}
			finally
			{
				OS.Close();
			}
		}

		/// <summary>
		/// Uses LazyLoadingParams.Default.
		/// </summary>
		public static NodeSet Load(Stream stream, ConstraintsMode constraintsMode, bool includeStringIds)
		{
			return Load(stream, constraintsMode, LazyLoadingParams.Default, includeStringIds);
		}

		public static NodeSet Load(Stream stream, ConstraintsMode constraintsMode, LazyLoadingParams lazyLoadingParams,
			bool includeStringIds)
		{
			NodeSet nodeSet;
			PerfWatcher watch = new PerfWatcher();
			XmlTextReader reader = new XmlTextReader(stream);
			reader.XmlResolver = null;
			ComNodeSet comNodeSet = new ComNodeSet(reader, includeStringIds);
			// ReadXml leaves both arrays null when the root element is not NodeSet, so such input
			// is rejected here.
			if (comNodeSet.Nodes == null || comNodeSet.Kinds == null)
			{
				throw new ArgumentException("Bad NodetSet");
			}
			watch.TraceAndLog("ComNodeSet.Load().ComNodeSet_ctor(reader)");
			nodeSet = comNodeSet.ToNodeSet(constraintsMode, lazyLoadingParams);
			watch.TraceAndLog("ComNodeSet.Load().ToNodeSet()");
			return nodeSet;
		}

		public static NodeSet Load(string fileName, bool gZipCompress, ConstraintsMode constraintsMode)
		{
			return Load(fileName, gZipCompress, constraintsMode, LazyLoadingParams.Default);
		}

		#region serialization

		/// <summary>
		/// Built once and shared, because constructing an XmlSerializer for a type is costly. It is
		/// used only by the fallback path of the path-based Load.
		/// </summary>
		internal static readonly XmlSerializer nodeSetSerializer = new XmlSerializer(typeof(ComNodeSet));

		#endregion // serialization
		internal static readonly System.Runtime.Serialization.Formatters.Binary.BinaryFormatter nodeSetBinarySerializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

		/// <summary>
		/// The caller decides compression explicitly. The stream is closed in the finally block
		/// whether Load returns or throws.
		/// </summary>
		public static NodeSet Load(string fileName, bool gZipCompress, ConstraintsMode constraintsMode,
			LazyLoadingParams lazyLoadingParams)
		{
			Log.CodeDebug("Start loading " + fileName);

			if (!File.Exists(fileName))
				throw new FileNotFoundException(Resources.FileNotFoundTitle, fileName);

			Stream stream = new FileStream(fileName,
				 FileMode.Open,
				 FileAccess.Read,
				 FileShare.ReadWrite);

			if (gZipCompress)
			{
				stream = new SharpZipLib.GZipInputStream(stream);
			}
			try
			{
				return Load(stream, constraintsMode, lazyLoadingParams, cstIncludeStringIdsInFile);
			}
			catch
			{
				throw;
			}
			finally
			{
				stream.Close();
				Log.CodeDebug("End loading.");
			}

		}

		public static NodeSet Load(string fileName, ConstraintsMode constraintsMode)
		{
			return Load(fileName, constraintsMode, LazyLoadingParams.Default);
		}

		/// <summary>
		/// A name ending in ".gz" or ".gz~", in any case, is treated as compressed. On any failure
		/// other than ThreadAbortException, the file is reopened with the framework GZipStream and
		/// read with XmlSerializer. That result is converted with LazyLoadingParams.Default, not
		/// the params passed in.
		/// </summary>
		public static NodeSet Load(string fileName, ConstraintsMode constraintsMode, LazyLoadingParams lazyLoadingParams)
		{
			bool gZipCompress = fileName.ToLower().EndsWith(".gz") || fileName.ToLower().EndsWith(".gz~");
			try
			{
				return Load(fileName, gZipCompress, constraintsMode, lazyLoadingParams);
			}
			catch (Exception ex)
			{

				if (ex is System.Threading.ThreadAbortException)
					throw;
				Log.CodeDebug("Error loading Xml, try old format", ex);
				Stream stream = new FileStream(fileName,
					 FileMode.Open,
					 FileAccess.Read,
					 FileShare.ReadWrite);
				if (gZipCompress)
				{
					stream = new GZipStream(stream, CompressionMode.Decompress, false);
				}
				ComNodeSet comNodeSet;
				try
				{
					XmlTextReader reader = new XmlTextReader(stream);
					reader.XmlResolver = null;
					comNodeSet = (ComNodeSet) nodeSetSerializer.Deserialize(reader);
				}
				finally
				{
					stream.Close();
				}
				return comNodeSet.ToNodeSet(constraintsMode, LazyLoadingParams.Default);
			}
		}

		/// <summary>
		/// Streams through the file without building a node set. Header values come from attributes
		/// of a NodeSet element or from elements of the same names. When a Node element whose Kind
		/// or KindCode is Root is reached, the reader scans forward for FieldValue elements and
		/// returns as soon as ArchitectWaysVersion is found; otherwise it returns at end of input.
		/// </summary>
		public static ServiceInformations LoadInformations(string fileName)
		{
			ServiceInformations result = new ServiceInformations();

			if (!File.Exists(fileName))
				throw new FileNotFoundException(Resources.FileNotFoundTitle, fileName);

			Stream stream = new FileStream(fileName,
				 FileMode.Open,
				 FileAccess.Read,
				 FileShare.ReadWrite);
			try
			{

				if (fileName.ToLower().EndsWith(".gz"))
				{
					// The variable now holds the wrapper, so the Close in the finally block acts
					// on the gzip stream.
					stream = new SharpZipLib.GZipInputStream(stream);
				}

				XmlTextReader reader = new XmlTextReader(stream);
				reader.XmlResolver = null;
				while (reader.Read())
				{
					// ignore whitespace chars...
					if (reader.MoveToContent() == XmlNodeType.Element)
					{
						if (reader.Name == "NodeSet")
						{
							result.SerializationVersion = reader["SerializationVersion"];
							result.BranchVersion = reader["BranchVersion"];
							result.ServiceVersion = reader["ServiceVersion"];
							result.ServiceName = reader["Name"];
						}
						else
							if (reader.Name == "SerializationVersion")
							{
								result.SerializationVersion = reader.ReadString();
							}
							else
								if (reader.Name == "BranchVersion")
								{
									result.BranchVersion = reader.ReadString();
								}
								else
									if (reader.Name == "ServiceVersion")
									{
										result.ServiceVersion = reader.ReadString();
									}
									else
										if (reader.Name == "Name")
										{
											result.ServiceName = reader.ReadString();
										}
										else
											if (reader.Name == "Node")
											{
												if (reader["Kind"] == "Root")
												{
													// From architect xml
													while (reader.Read())
													{
														if (reader.MoveToContent() == XmlNodeType.Element)
														{
															if (reader.Name == "FieldValue" && reader["Name"] == "RuleSetVersion")
															{
																// Step into the FieldValue content, skip whitespace,
																// and read the text value.
																reader.Read();
																// Whitespaces (mac)
																reader.MoveToContent();
																result.RuleSetVersion = reader.ReadString();
															}
															else
																if (reader.Name == "FieldValue" && reader["Name"] == "ArchitectWaysVersion")
																{
																	reader.Read();
																	// Whitespaces (mac)
																	reader.MoveToContent();
																	result.ArchitectWaysVersion = reader.ReadString();
																	return result;
																}
														}
													}
												}
												if (reader["KindCode"] == "Root")
												{
													// From engine xml
													while (reader.Read())
													{
														if (reader.MoveToContent() == XmlNodeType.Element)
														{
															if (reader.Name == "FieldValue" && reader["Name"] == "RuleSetVersion")
															{
																// In this form the value is an attribute of the
																// FieldValue element, not its text.
																result.RuleSetVersion = reader["Value"];
															}
															else
																if (reader.Name == "FieldValue" && reader["Name"] == "ArchitectWaysVersion")
																{
																	result.ArchitectWaysVersion = reader["Value"];
																	return result;
																}
														}
													}
												}
											}
					}
				}
				return result;
			}
			finally
			{
				stream.Close();
			}
		}

		/// <summary>
		/// Note: this method is slow
		/// </summary>
		private bool containsNode(string nodePkString)
		{
			foreach (ComNode node in Nodes)
			{
				if (node.StringId == nodePkString)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// For each non-empty guid a node references, Nodes is searched linearly. Results are keyed
		/// by the string paired with the missing guid, and each value lists the StringIds of the
		/// nodes that refer to it: if A and B both refer to missing X, the result is {X: "A, B"}.
		/// </summary>
		public Dictionary<string, string> getNotIncludedNodes()
		{
			Dictionary<string, string> result = new Dictionary<string, string>();
			foreach (ComNode node in Nodes)
			{
				foreach (KeyValuePair<Guid, string> referencedNode in
					 node.getReferencedNodes())
				{
					if (referencedNode.Key == Guid.Empty)
					{
						continue;
					}
					bool found = false;
					foreach (ComNode node2 in Nodes)
					{
						if (node2.Guid == referencedNode.Key)
						{
							found = true;
							break;
						}

					}
					if (!found)
					{
						if (!result.ContainsKey(referencedNode.Value))
						{
							result.Add(referencedNode.Value, "");
							// The first referring node replaces the empty placeholder; later ones
							// are appended after ", ".
							result[referencedNode.Value] = node.StringId;
						}
						else
						{
							result[referencedNode.Value] += ", " + node.StringId;
						}
					}
				}
			}
			return result;
		}

		#region Object overrides
		/// <summary>
		/// ToNodeSet uses this in its log messages.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}
		#endregion

		/// <summary>
		/// Méthode devant être operrationnelle avec xsd.exe
		/// </summary>
		/// <returns></returns>
		public XmlSchema GetSchema()
		{
			return null;
		}

		/// <summary>
		/// Read the xml representation
		/// </summary>
		public void ReadXml(XmlReader reader, bool includeStringIds)
		{
			if (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "NodeSet")
			{
				SerializationVersion = reader["SerializationVersion"];
				BranchVersion = (BranchVersion) Enum.Parse(typeof(BranchVersion), reader["BranchVersion"]);
				ServiceVersion = long.Parse(reader["ServiceVersion"] ?? "0");
				Name = reader["Name"];
				RootGuid = new Guid(reader["RootGuid"]);
				// A single flag for the whole file: every node is read as either FullComNode or
				// ComNode.
				bool full = bool.Parse(reader["FullNodes"]);
				reader.Read();

				reader.MoveToContent(); int kindsLength = int.Parse(reader["Length"], System.Globalization.CultureInfo.InvariantCulture);
				if (kindsLength < 0)
				{
					throw new XmlException("Invalid Kinds length");
				}
				List<ComKind> kinds = new List<ComKind>();
				// Throws XmlException if the current element is not Kinds, which also checks
				// element order.
				reader.ReadStartElement("Kinds");
				for (int i = 0; i < kindsLength; i++)
				{
					kinds.Add(new ComKind(reader));
				}
				Kinds = kinds.ToArray();
				reader.MoveToContent();
				reader.ReadEndElement();

				reader.MoveToContent(); int nodesLength = int.Parse(reader["Length"], System.Globalization.CultureInfo.InvariantCulture);
				if (nodesLength < 0)
				{
					throw new XmlException("Invalid Nodes length");
				}
				List<ComNode> nodes = new List<ComNode>();
				reader.ReadStartElement("Nodes");

				for (int i = 0; i < nodesLength; i++)
				{
					if (full)
					{
						FullComNode node = new FullComNode(reader, includeStringIds);
						nodes.Add(node);
					}
					else
					{
						ComNode node = new ComNode(reader, includeStringIds);
						nodes.Add(node);
					}
				}
				Nodes = nodes.ToArray();
			}
		}
		/// <summary>
		/// Writes the layout ReadXml expects: header attributes, then Kinds and Nodes, each with a
		/// Length. FullNodes is set from the class of the first node only, and ReadXml applies it
		/// to all nodes.
		/// </summary>
		public void WriteXml(XmlWriter writer, bool includeStringIds)
		{
			writer.WriteStartElement("NodeSet");
			writer.WriteAttributeString("SerializationVersion", SerializationVersion);
			writer.WriteAttributeString("BranchVersion", BranchVersion.ToString());
			writer.WriteAttributeString("ServiceVersion", ServiceVersion.ToString());
			writer.WriteAttributeString("Name", Name);
			writer.WriteAttributeString("RootGuid", RootGuid.ToString());
			writer.WriteAttributeString("FullNodes", (Nodes[0] is FullComNode) ? "true" : "false");

			writer.WriteStartElement("Kinds");
			// Lengths are written with the invariant culture to match the invariant parse in
			// ReadXml.
			writer.WriteAttributeString("Length", Kinds.Length.ToString(System.Globalization.CultureInfo.InvariantCulture));
			foreach (ComKind kind in Kinds)
			{
				kind.WriteXml(writer);
			}
			writer.WriteEndElement();

			writer.WriteStartElement("Nodes");
			writer.WriteAttributeString("Length", Nodes.Length.ToString(System.Globalization.CultureInfo.InvariantCulture));
			foreach (ComNode node in Nodes)
			{
				node.WriteXml(writer, includeStringIds);
			}
			writer.WriteEndElement();

			writer.WriteEndElement();
		}

	}

}
