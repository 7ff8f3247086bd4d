/*
 * Holds what is needed to reach one server: address and protocol, login, role, optional password,
 * and window title and icon. These settings are turned into XML and back, either as a file
 * (Save/Load) or as a string (Serialize/Deserialize), through one shared static XmlSerializer.
 * Before writing, a clone is prepared so that the Icon, which XmlSerializer cannot handle, becomes
 * bytes plus a size, and the password is dropped unless SavePassword is set. Reading reverses the
 * icon step. ShortURI, Display and Details build display text from the URI according to the
 * protocol, and hide database passwords.
 */
using System;
using Norrizo.Tools.Common;
using System.Xml.Serialization;
using System.IO;
using Norrizo.Ralvivia.CommunicationData;
using System.Security.Cryptography;
using Norrizo.Ralvivia.Data;
using System.Drawing;

namespace Norrizo.Ralvivia.Communication
{
    [Serializable]
    public class ServerDescription : ICloneable
    {
        public string BranchVersion;
        public string DefaultWindowTitle;

        /// <summary>
        /// Pour la serialization en XML, Icon n'est pas serializable
        /// </summary>
        public byte[] SerializableDefaultWindowIcon;
        /// <summary>
        /// Deserialized SerializableDefaultWindowIcon
        /// </summary>
        [XmlIgnore]
        public Icon DefaultWindowIcon;
        /// <summary>
        /// Set from the icon width when saving, and passed back to ByteArrayToIcon when loading so
        /// the icon is rebuilt at that size.
        /// </summary>
        public GuiSize DefaultWindowIconSize;
        /// <summary>
        /// False by default, so Password is left out of the XML unless this is set explicitly.
        /// </summary>
        public bool SavePassword = false;
        /// <summary>
        /// Chooses how ShortURI and Details read URI: File treats it as a path, Database as a
        /// connection string, and any other value as a URI parsed with System.Uri.
        /// </summary>
        public ProxyType Protocole;

        public string URI;
        public string AccessLogin;
        public string Password;
        public string RolePkString;
        public Guid RoleGuid;
        public string RoleName;
        public string Language;
        public string Description;

        public LazyLoadingParams LazyLoadingParams;

        #region XmlSerialisation

        /// <summary>
        /// Any existing file is deleted first because File.OpenWrite does not truncate, so a
        /// shorter XML would leave stale bytes from the old file at its end.
        /// </summary>
        public void Save(string fileName)
        {
            // Preparing a clone leaves this instance's Password and icon bytes untouched. Only
            // fields copied in Clone reach the XML.
            ServerDescription clone = (ServerDescription)Clone();
            // prepare a clone of this as ServerDescription can
            // be serialized in XML.
            if (clone.DefaultWindowIcon != null)
            {
                clone.DefaultWindowIconSize = DrawingTools.GetGuiSizeFromIconSize(
                    clone.DefaultWindowIcon.Width);
                clone.SerializableDefaultWindowIcon =
                    DrawingTools.IconToByteArray(clone.DefaultWindowIcon);
            }
            if (!clone.SavePassword)
            {
                clone.Password = null;
            }
            // file saving process
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            // The stream is closed in finally, so a serialization failure does not leave the file
            // locked.
            FileStream fileStream = File.OpenWrite(fileName);
            try
            {
                serializer.Serialize(fileStream, clone);
            }
            finally
            {
                fileStream.Close();
            }
        }

        /// <summary>
        /// File.OpenRead throws if the file is missing. The icon is rebuilt only when bytes were
        /// saved; otherwise DefaultWindowIcon stays null. Password is null if it was saved without
        /// one.
        /// </summary>
        public static ServerDescription Load(string fileName)
        {
            FileStream fileStream = File.OpenRead(fileName);
            try
            {
                ServerDescription serverDescription = (ServerDescription)serializer.Deserialize(fileStream);
                if (serverDescription.SerializableDefaultWindowIcon != null)
                {
                    // restore icon
                    serverDescription.DefaultWindowIcon =
                        DrawingTools.ByteArrayToIcon(serverDescription.SerializableDefaultWindowIcon,
                                                     serverDescription.DefaultWindowIconSize);
                }
                return serverDescription;
            }
            finally
            {
                fileStream.Close();
            }
        }

        /// <summary>
        /// Same preparation as Save, but the XML is returned as text instead of being written to a
        /// file.
        /// </summary>
        public string Serialize()
        {
            ServerDescription clone = (ServerDescription)Clone();
            // prepare a clone of this as ServerDescription can
            // be serialized in XML.
            if (clone.DefaultWindowIcon != null)
            {
                clone.DefaultWindowIconSize = DrawingTools.GetGuiSizeFromIconSize(
                    clone.DefaultWindowIcon.Width);
                clone.SerializableDefaultWindowIcon =
                    DrawingTools.IconToByteArray(clone.DefaultWindowIcon);
            }
            if (!clone.SavePassword)
            {
                clone.Password = null;
            }
            StringWriter serializedServerDescription = new StringWriter();
            serializer.Serialize(serializedServerDescription, clone);
            return serializedServerDescription.ToString();
        }

        /// <summary>
        /// Counterpart of Serialize, restoring the icon the same way Load does.
        /// </summary>
        public static ServerDescription Deserialize(string serialized)
        {
            StringReader serializedServerDescription = new StringReader(serialized);
            ServerDescription serverDescription = (ServerDescription)serializer.Deserialize(serializedServerDescription);
            if (serverDescription.SerializableDefaultWindowIcon != null)
            {
                // restore icon
                serverDescription.DefaultWindowIcon =
                    DrawingTools.ByteArrayToIcon(serverDescription.SerializableDefaultWindowIcon,
                                                 serverDescription.DefaultWindowIconSize);
            }
            return serverDescription;
        }
        #endregion

        /// <summary>
        /// Clears the role identity and password, and keeps URI, login and protocol, so the same
        /// server can be reused with another role.
        /// </summary>
        public void ResetRoleAndPassword()
        {
            RolePkString = null;
            RoleGuid = Guid.Empty;
            RoleName = null;
            Password = null;
        }

        #region ICloneable Membres

        /// <summary>
        /// Copies field by field and shallowly, so the Icon, LazyLoadingParams and icon byte array
        /// are shared with the original. A new field must be added here, or Save and Serialize will
        /// silently drop it.
        /// </summary>
        public object Clone()
        {
            ServerDescription clone = new ServerDescription();
            clone.AccessLogin = AccessLogin;
            clone.BranchVersion = BranchVersion;
            clone.DefaultWindowIcon = DefaultWindowIcon;
            clone.DefaultWindowIconSize = DefaultWindowIconSize;
            clone.DefaultWindowTitle = DefaultWindowTitle;
            clone.Language = Language;
            clone.Description = Description;
            clone.LazyLoadingParams = LazyLoadingParams;
            clone.Password = Password;
            clone.Protocole = Protocole;
            clone.RoleGuid = RoleGuid;
            clone.RoleName = RoleName;
            clone.RolePkString = RolePkString;
            clone.SavePassword = SavePassword;
            clone.SerializableDefaultWindowIcon = SerializableDefaultWindowIcon;
            clone.URI = URI;
            return clone;
        }

        #endregion

        /// <summary>
        /// Only branch, URI, login and role key are compared, using ordinal, case-sensitive string
        /// equality. Two descriptions that differ only in password, role name or protocol count as
        /// equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is ServerDescription))
            {
                return false;
            }
            ServerDescription toCompare = (ServerDescription)obj;
            if ((toCompare.BranchVersion == BranchVersion) &&
                (toCompare.URI == URI) &&
                (toCompare.AccessLogin == AccessLogin) &&
                (toCompare.RolePkString == RolePkString))
            {
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #region Serializer for saved files

        /// <summary>
        /// Built once per type and shared by Save, Load, Serialize and Deserialize.
        /// </summary>
        private static XmlSerializer serializer = new XmlSerializer(typeof(ServerDescription));

        #endregion

        #region ToString

        /// <summary>
        /// Short label for lists. For example, with protocol File and URI "C:\data\set.xml", this
        /// gives "set.xml".
        /// </summary>
        public string ShortURI
        {
            get
            {
                if (Protocole == ProxyType.File)
                {
                    return Path.GetFileName(URI);
                }
                if (Protocole == ProxyType.Database)
                {
                    if (!string.IsNullOrEmpty(URI))
                    {
                        // Expects exactly "server=..;uid=..;pwd=..;database=.." in that order;
                        // e.g. "server=db1;uid=u;pwd=p;database=sales" shows "db1/sales". Any
                        // other layout shows the whole URI with its password hidden.
                        System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(
                            @"^[\t ]*server[\t ]*=[\t ]*(?<Server>[^;]+);[\t ]*uid[\t ]*=[\t ]*(?<Uid>[^;]+);[\t ]*pwd[\t ]*=[\t ]*(?<Pwd>[^;]+);[\t ]*database[\t ]*=[\t ]*(?<Database>[^;]+)$",
                            System.Text.RegularExpressions.RegexOptions.Singleline);
                        System.Text.RegularExpressions.Match match = re.Match(URI);
                        if (match.Success)
                        {
                            string server = match.Groups["Server"].Value;
                            string database = match.Groups["Database"].Value;
                            return server + "/" + database;
                        } 
                        else
                        {
                            return hidePassword(URI);
                        }
                    }
                    else
                    {
                        // A null or empty database URI is returned as it is, unlike the "Empty"
                        // text used for other protocols.
                        return URI;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(URI))
                    {
                        Uri uri = new Uri(URI);
                        string server = uri.Host;
                        string path = (Path.GetDirectoryName(uri.AbsolutePath) ?? "").Replace('\\', '/');
                        return server + path.TrimEnd('/'); ;
                    }
                    else
                    {
                        return "Empty";
                    }
                }
            }
        }

        public string Display
        {
            get
            {
                string val = "";
                if (!string.IsNullOrEmpty(RoleName))
                {
                    val += "role(" + RoleName + ")@";
                }
                else
                {
                    if (!string.IsNullOrEmpty(AccessLogin))
                    {
                        val += "login(" + AccessLogin + ")@";
                    }
                }
                val += ShortURI;
                return val;
            }
        }

        /// <summary>
        /// Full one-line description, also returned by ToString. A database URI goes through
        /// hidePassword, and the IP lookup is done only for protocols other than File.
        /// </summary>
        public string Details
        {
            get
            {
                string val = "ServerDescription{";
                val += "URI = " + (Protocole == ProxyType.Database ? hidePassword(URI) : URI) + ";";
                if (Protocole != ProxyType.File)
                {
                    val += "Server IP = " + NetTools.GetIPAddress(URI) + ";";
                }
                val += "Protocole = " + Protocole + ";";
                val += "Login = " + AccessLogin + ";";
                val += "Role = " + RoleName + "/" + RolePkString + "}";
                return val;
            }
        }
        public override string ToString()
        {
            return Details;
        }

        /// <summary>
        /// The connection string with the value of its "pwd" or "password" keyword replaced by
        /// stars, for text that is shown or logged.
        /// </summary>
        private static string hidePassword(string connectionString)
        {
            // Group 1 keeps the keyword, the equals sign and the spaces around it. A quoted or
            // braced value is replaced whole, so a semicolon inside it does not end the match
            // early. For example, "server=a;pwd=secret;database=b" becomes
            // "server=a;pwd=*****;database=b". Null becomes an empty string.
            return System.Text.RegularExpressions.Regex.Replace(connectionString ?? "",
                @"((?:^|;)[\t ]*(?:pwd|password)[\t ]*=[\t ]*)(?:'[^']*'|""[^""]*""|\{[^}]*\}|[^;]*)", "$1*****",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }
        #endregion
    }
}
