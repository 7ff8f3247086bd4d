/*
 * Holds where a node set comes from (a source kind, a URI and lazy-loading parameters) and saves
 * or loads that description as XML through one shared XmlSerializer. For SQL sources the URI is a
 * connection string: Server, User, Password and Database each run the same regex over it and
 * return one captured value. DisplayableURI builds a display string from URI and the lazy-loading
 * parameters. A small baptizer class beside it gives every node its ToString as label and name.
 */
using System.IO;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.SqlPersistence;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.ClientControls
{
    /// <summary>
    /// Labels and names are always just the node's ToString, whatever the role or source node.
    /// </summary>
    public class BasicNodeBaptizer : IWritableNodeBaptizer, IDataNodeBaptizer
    {
        public string GetNodeLabelByRuleSet(Norrizo.Ralvivia.WritableNodeSet.HeapNode roleNode, Norrizo.Ralvivia.WritableNodeSet.Node wNode, BaseTransaction transaction)
        {
            return wNode.ToString(transaction);
        }

        /// <summary>
        /// Only wNode and the transaction passed to its ToString decide the label.
        /// </summary>
        public string GetNodeLabel(Norrizo.Ralvivia.WritableNodeSet.HeapNode wRoleNode, Norrizo.Ralvivia.WritableNodeSet.Node wNode, Norrizo.Ralvivia.Data.Node fromNode, BaseTransaction transaction)
        {
            return wNode.ToString(transaction);
        }

        public string GetNodeLabel(Norrizo.Ralvivia.Data.HeapNode dRoleNode, Norrizo.Ralvivia.Data.Node dNode, BaseTransaction transaction)
        {
            return dNode.ToString(transaction);
        }

        public string GetNodeName(Norrizo.Ralvivia.WritableNodeSet.Node wNode, BaseTransaction transaction)
        {
            return wNode.ToString(transaction);
        }

        public string GetNodeName(Norrizo.Ralvivia.Data.Node dNode, BaseTransaction transaction)
        {
            return dNode.ToString(transaction);
        }
    }

    public class NodeSetDescription
    {
        #region Properties

        /// <summary>
        /// Source decides whether DisplayableURI appends the lazy-loading parameters. Only
        /// NodeSetSource.SQL does.
        /// </summary>
        public NodeSetSource Source;
        /// <summary>
        /// For SQL sources this is the connection string that Server, User, Password and Database
        /// parse.
        /// </summary>
        public string URI;
        public LazyLoadingParams LazyLoadingParams;
        public bool DisplayConnectionStringAsFields;

        public bool IsEmpty
        {
            // Null and "" both count as empty.
            get { return string.IsNullOrEmpty(URI); }
        }

        public string DisplayableURI
        {
            get
            {
                string displayableURI = URI;
                // For SQL sources the lazy-loading parameters are appended after the URI,
                // separated by a space.
                if(Source  == NodeSetSource.SQL && !IsEmpty)
                    displayableURI = displayableURI + " " + LazyLoadingParams;
                // Example: with Source SQL and URI "server=s1; uid=u; pwd=p; database=d", the
                // result is that string, a space, then the string form of LazyLoadingParams. Any
                // other source, or an empty URI, returns URI unchanged, null included.
                return displayableURI;
            }
        }

        #endregion Properties

        #region Setting

        /// <summary>
        /// XmlSerializer needs a parameterless constructor to build the object in Load. Fields keep
        /// their default values until the XML fills them.
        /// </summary>
        public NodeSetDescription()
        {
        }

        /// <summary>
        /// Delegates with displayConnectionStringAsFields set to false.
        /// </summary>
        public NodeSetDescription(NodeSetSource source, string uri, LazyLoadingParams lazyLoadingParams)
            : this(source, uri, lazyLoadingParams, false)
        {

        }

        public NodeSetDescription(NodeSetSource source, string uri, LazyLoadingParams lazyLoadingParams, bool displayConnectionStringAsFields)
        {
            Source = source;
            URI = uri;
            LazyLoadingParams = lazyLoadingParams;
            DisplayConnectionStringAsFields = displayConnectionStringAsFields;
        }

        public static NodeSetDescription Default
        {
            get
            {
                // A new instance is built on each get, so changing one result does not affect
                // later ones. The URI is empty, so IsEmpty is true.
                return new NodeSetDescription(NodeSetSource.XML, "", LazyLoadingParams.Default);
            }
        }

        #endregion Setting

        #region URI
        /// <summary>
        /// Matches only the exact order server, uid, pwd, database, with no trailing semicolon. Key
        /// case must match and no value may be empty. Example: "server=s1; uid=u; pwd=p;
        /// database=d" gives Server "s1". Any other shape makes all four properties return null.
        /// </summary>
        public string Server
        {
            get
            {
                Regex connectionMatcher = new Regex(@"^[\t ]*server[\t ]*=[\t ]*(?<Server>[^;]+);[\t ]*uid[\t ]*=[\t ]*(?<User>[^;]+);[\t ]*pwd[\t ]*=[\t ]*(?<Password>[^;]+);[\t ]*database[\t ]*=[\t ]*(?<Database>[^;]+)$", RegexOptions.Singleline);
                // Regex.Match throws on a null input, so a null or empty URI must return before
                // Match is called.
                if(string.IsNullOrEmpty(URI))
                    return null;

                // The ^ and $ anchors mean the whole URI must fit the pattern. Spaces before a
                // semicolon stay in the value: "server=s1 ;uid=u;pwd=p;database=d" gives Server
                // "s1 " with the trailing space.
                Match connectionMatch = connectionMatcher.Match(URI);
                if(connectionMatch.Success)
                {
                    return connectionMatch.Groups["Server"].Value;
                }
                return null;
            }
        }

        /// <summary>
        /// Uses the same pattern and rules as Server and returns the uid value. "uid=;" fails the
        /// match, so the result is null rather than empty.
        /// </summary>
        public string User
        {
            get
            {
                Regex connectionMatcher = new Regex(@"^[\t ]*server[\t ]*=[\t ]*(?<Server>[^;]+);[\t ]*uid[\t ]*=[\t ]*(?<User>[^;]+);[\t ]*pwd[\t ]*=[\t ]*(?<Password>[^;]+);[\t ]*database[\t ]*=[\t ]*(?<Database>[^;]+)$", RegexOptions.Singleline);
                if (string.IsNullOrEmpty(URI))
                    return null;

                Match connectionMatch = connectionMatcher.Match(URI);
                if (connectionMatch.Success)
                {
                    return connectionMatch.Groups["User"].Value;
                }
                return null;
            }
        }

        /// <summary>
        /// Uses the same pattern and returns the pwd value as it appears in the URI.
        /// </summary>
        public string Password
        {
            get
            {
                Regex connectionMatcher = new Regex(@"^[\t ]*server[\t ]*=[\t ]*(?<Server>[^;]+);[\t ]*uid[\t ]*=[\t ]*(?<User>[^;]+);[\t ]*pwd[\t ]*=[\t ]*(?<Password>[^;]+);[\t ]*database[\t ]*=[\t ]*(?<Database>[^;]+)$", RegexOptions.Singleline);
                if (string.IsNullOrEmpty(URI))
                    return null;

                Match connectionMatch = connectionMatcher.Match(URI);
                if (connectionMatch.Success)
                {
                    return connectionMatch.Groups["Password"].Value;
                }
                return null;
            }
        }

        /// <summary>
        /// The database value runs to the end of the string and may not contain a semicolon. So
        /// "…;database=d;" fails and returns null.
        /// </summary>
        public string Database
        {
            get
            {
                Regex connectionMatcher = new Regex(@"^[\t ]*server[\t ]*=[\t ]*(?<Server>[^;]+);[\t ]*uid[\t ]*=[\t ]*(?<User>[^;]+);[\t ]*pwd[\t ]*=[\t ]*(?<Password>[^;]+);[\t ]*database[\t ]*=[\t ]*(?<Database>[^;]+)$", RegexOptions.Singleline);
                if (string.IsNullOrEmpty(URI))
                    return null;

                Match connectionMatch = connectionMatcher.Match(URI);
                if (connectionMatch.Success)
                {
                    return connectionMatch.Groups["Database"].Value;
                }
                return null;
            }
        }

        #endregion URI

        #region Serialization

        /// <summary>
        /// Only public fields are serialized, so the connection string, including any password, is
        /// written to the file as it stands.
        /// </summary>
        private static XmlSerializer serializer = new XmlSerializer(typeof(NodeSetDescription));

        public void Save(string fileName)
        {
            // The file is deleted first because OpenWrite does not truncate, and a shorter
            // document would otherwise leave old bytes after it.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }

            // OpenWrite creates a fresh file after the delete. If Serialize throws, the finally
            // still closes the stream, and the file may be left only partly written.
            FileStream file = File.OpenWrite(fileName);
            try
            {
                serializer.Serialize(file, this);
            }
            finally
            {
                file.Close();
            }
        }

        /// <summary>
        /// Throws if the file is missing or its XML does not deserialize as a NodeSetDescription.
        /// </summary>
        public static NodeSetDescription Load(string fileName)
        {
            // The stream is opened read-only, and the finally closes it whether deserialization
            // succeeds or throws.
            FileStream file = File.OpenRead(fileName);
            try
            {
                return (NodeSetDescription)serializer.Deserialize(file);
            }
            finally
            {
                file.Close();
            }
        }

        #endregion Serialization
    }
}
