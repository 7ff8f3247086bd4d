/*
 * Static network helpers: a length-prefixed UTF-8 message protocol over TCP sockets, and
 * connecting to a server by trying each resolved address. The rest set the process-wide web proxy,
 * ping a host, fetch a URL, classify timeouts and look up DNS addresses. ReceiveMessage and
 * SendMessage are two halves of one framing, a 4-byte big-endian byte count followed by the UTF-8
 * bytes, so both ends must use them. The nested IPV4Specification struct holds an address as a
 * 32-bit number with a network mask and tests subnet membership.
 */
using System;
using System.Text;
using System.Web.Services.Protocols;
using System.Net.Sockets;
using System.Net;
using System.IO;
using System.Collections;
using System.Net.NetworkInformation;

namespace Norrizo.Tools.Common
{
	/// <summary>
	/// Helper for Net messages IO
	/// </summary>
	public class NetTools
	{
		#region Constants
		/// <summary>
		/// Taille maximum d'message recu par le service de mailing ; utilisé aussi dans le serveur qui est exactement pareil.
		/// </summary>
		private const int mailToMaxLength = 1024;
		#endregion

		#region receive & send with protocol
		/// <summary>
		/// Réceptionner un message sur un socket donné avec taille longue sur 4 bytes
		/// </summary>
		/// <param name="socket"></param>
		/// <returns></returns>
		public static string ReceiveMessage(Socket socket)
		{
			// Reads exactly 4 header bytes, looping because Receive may return fewer than asked
			// for. A return of 0 means the peer closed the connection.
			byte[] lenbytes = new byte[4];
			int lenReceived = 0;
			while (lenReceived < 4)
			{
				int headerBytes = socket.Receive(lenbytes, lenReceived, 4 - lenReceived, SocketFlags.None);
				if (headerBytes == 0) throw new ProtocolViolationException("Connection closed while reading message length");
				lenReceived += headerBytes;
			}
			// The length arrives in network byte order and is converted back; for example, bytes
			// 00 00 01 00 give 256.
			int len = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(lenbytes, 0));

			// Check received length
			if (len < 0) throw new ProtocolViolationException("Invalid message length : " + len);
			// A zero length has no body, so no read is attempted.
			if (len == 0) return "";

			// Check socket timeout
			if (socket.ReceiveTimeout == 0) socket.ReceiveTimeout = (int)TimeSpan.FromMinutes(5).TotalMilliseconds;

			// By this point a socket with no receive timeout has been given five minutes, and that
			// setting stays on the caller's socket afterwards.
			StringBuilder sb = new StringBuilder();
			int totalReceived = 0;
			byte[] readBytes;
			int bytesReceived;
			// One decoder is kept across chunks, so a multi-byte UTF-8 character split between two
			// reads is decoded once both parts have arrived.
			Decoder decoder = System.Text.Encoding.UTF8.GetDecoder();

			do
			{
				// Read by "mailToMaxLength" blocks
				readBytes = new byte[mailToMaxLength];
				// Never asks for more than the remaining byte count, so bytes of the next message
				// stay on the socket. A 2500-byte body is read as 1024, 1024 and 452 bytes, or in
				// smaller pieces if Receive returns less.
				int toRead = Math.Min(mailToMaxLength, len - totalReceived);
				bytesReceived = socket.Receive(readBytes, toRead, SocketFlags.None);
				// If the peer closes mid-body, the loop stops and the partial text received so far
				// is returned without an error.
				if (bytesReceived == 0) break;
				totalReceived += bytesReceived;
				char[] chars = new char[decoder.GetCharCount(readBytes, 0, bytesReceived)];
				decoder.GetChars(readBytes, 0, bytesReceived, chars, 0);
				sb.Append(chars);
			} while (totalReceived < len);

			return sb.ToString();
		}

		/// <summary>
		/// Send a long message on a specified socket : 4 bytes of length then content, without any fixed size.
		/// </summary>
		/// <param name="socket"></param>
		/// <param name="message"></param>
		public static void SendMessage(Socket socket, string message)
		{
			if (message == null)
			{
				// An empty string is allowed and sends only the 4-byte header.
				throw new ArgumentNullException();
			}

			byte[] content = System.Text.Encoding.UTF8.GetBytes(message);
			// The prefix counts UTF-8 bytes, not characters: "é" is sent with length 2.
			int len = content.Length;
			// Header and body go out in separate Send calls, which does not matter because the
			// receiver reassembles them by length.
			socket.Send(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(len)));
			if (len > 0)
			{
				socket.Send(content);
			}
		}
		#endregion

		/// <summary>
		/// Connecter un socket TCP distant sur un serveur donné ; Synchrone
		/// </summary>
		/// <param name="server">Serveur distant (ip ou domaine)</param>
		/// <param name="port">Port dd'écoute du serveur distant</param>
		/// <returns></returns>
		public static Socket ConnectToTcpServer(string server, int port)
		{
			// Resolution failures propagate from Dns.GetHostEntry rather than becoming the
			// ApplicationException below.
			IPHostEntry hostEntry = Dns.GetHostEntry(server);

			IPAddress ipAddress;
			IPEndPoint ipEndPoint;
			Socket tempSocket;

			// Addresses are tried in the order DNS returns them, and the first successful
			// connection wins.
			foreach (IPAddress currentIPAddress in hostEntry.AddressList)
			{
				ipAddress = currentIPAddress;
				ipEndPoint = new IPEndPoint(ipAddress, port);
				tempSocket = new Socket(ipEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
				try
				{
					tempSocket.Connect(ipEndPoint);
				}
				catch (SocketException)
				{
					// A refused or unreachable address has its socket closed, and the loop moves
					// on to the next address.
					tempSocket.Close();
					continue;
				}
				if (tempSocket.Connected)
				{
					return tempSocket;
				}
			}
			// Reached when every address failed or the address list was empty.
			throw new ApplicationException("Can not connect to " + server + ":" + port);
		}

		#region Proxy WEB

		/// <summary>
		/// Un enum pour savoir le proxy web à utiliser pour la connexion à distance
		/// </summary>
		public enum WebProxyType
		{
			/// <summary>
			/// Aucun proxy n'est utilisé
			/// </summary>
			None,
			/// <summary>
			/// Le proxy spécifié dans le navigateur sera utilisé
			/// </summary>
			InternetExplorer,
			/// <summary>
			/// Le proxy sélectionné par l'utilisateur sera utilisé
			/// </summary>
			Custom
		}

		/// <summary>
		/// Initialiser un proxy WEB ; recommandation de l'usage :
		/// Invoquer cette méthode avant de commencer à utiliser les objets système utilisant du web come WebRequest.Create(...),
		/// ou appel de WebService (externes ou internes)
		/// </summary>
		/// <param name="proxyType"></param>
		/// <param name="url"></param>
		/// <param name="port"></param>
		/// <param name="domain"></param>
		/// <param name="login"></param>
		/// <param name="password"></param>
		public static void SetWebProxy(WebProxyType proxyType, string url, int port, string domain, string login, string password)
		{
			// Sets WebRequest.DefaultWebProxy, which affects every later request in the process
			// that does not set its own proxy.
			IWebProxy myWebProxy = null;

			switch (proxyType)
			{
				case WebProxyType.Custom:
					// The proxy address is built as "url:port". Passing true bypasses the proxy
					// for local addresses.
					myWebProxy = new WebProxy(url + ":" + port.ToString(), true);
					// Explicit credentials are used when either domain or login is non-empty.
					// Otherwise the current user's default credentials are sent to the proxy.
					if (domain != "" || login != "")
					{
						NetworkCredential myCredential = new NetworkCredential(login, password, domain);
						myWebProxy.Credentials = myCredential;
					}
					else
					{
						myWebProxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
					}
					break;
				case WebProxyType.InternetExplorer:
					myWebProxy = System.Net.WebRequest.GetSystemWebProxy();
					break;
				case WebProxyType.None:
					// A null default proxy means direct connections.
					myWebProxy = null;
					break;
			}
			WebRequest.DefaultWebProxy = myWebProxy;
		}
		#endregion

		/// <summary>
		/// Effectue un ping vers l'ipaddress spécifiée
		/// </summary>
		/// <param name="ipAddress"></param>
		/// <returns></returns>
		public static PingReply Ping(string ipAddress)
		{
			Ping pingSender = new Ping();
			// 32-byte ASCII payload sent in the echo request.
			string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
			byte[] buffer = System.Text.Encoding.ASCII.GetBytes(data);

			// Temps d'attente (en ms) avant que la requete ne soit annulée
			int timeout = 5000;

			// A PingReply is returned even when the host does not answer; its Status tells success
			// from timeout.
			return pingSender.Send(ipAddress, timeout, buffer);
		}

		/// <summary>
		/// Determine if an URL point to the internet
		/// </summary>
		/// <param name="url"></param>
		/// <returns></returns>
		public static bool IsHttpUrl(string url)
		{
			return url.StartsWith("http:") || url.StartsWith("https:");
		}

		/// <summary>
		/// Fetch HTML from a WEB page
		/// </summary>
		/// <param name="url"></param>
		/// <returns></returns>
		public static string HttpGet(string url)
		{
			// The cast requires an HTTP or HTTPS URL. Error status codes surface as a WebException
			// from GetResponse instead of returning their body.
			System.Net.WebRequest webRequest = System.Net.WebRequest.Create(url);
			using (HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse())
			{
				using (Stream responseStream = webResponse.GetResponseStream())
				{
					// The reader takes the encoding from a byte order mark and otherwise assumes
					// UTF-8; it does not use the response charset.
					using (StreamReader readStream = new StreamReader(responseStream))
					{
						return readStream.ReadToEnd();
					}
				}
			}
		}

		/// <summary>
		/// Determine si l'exception est une exception de TimeOut
		/// </summary>
		/// <param name="ex"></param>
		/// <returns></returns>
		public static bool IsTimeOut(Exception ex)
		{
			// Any socket, web or timeout exception counts as a timeout, including refused
			// connections and HTTP errors, so most network failures return true.
			if (ex is SocketException)
			{
				return true;
			}
			else if (ex is System.Net.WebException)
			{
				return true;
			}
			else if (ex is System.TimeoutException)
			{
				return true;
			}
			else if (ex is SoapException)
			{
				// SOAP faults are judged by their inner exception. A fault without one returns
				// false, since null matches none of the type tests.
				return IsTimeOut(ex.InnerException);
			}
			return false;
		}

		/// <summary>
		/// Effectue la detection DNS pour l'hostname donné et retourne l'adresse IP.
		/// Retournes les adresses IP détectées
		/// </summary>
		/// <param name="hostname">Le nom DNS d'hôte à tester</param>
		/// <returns></returns>
		public static string GetIPAddress(string hostname)
		{
			try
			{
				Uri uri = new Uri(hostname);
				IPAddress[] ipList = Dns.GetHostAddresses(uri.DnsSafeHost);
				if (ipList.Length == 0) return "Not Found";
				string result = "";
				foreach (IPAddress one in ipList)
				{
					if (!string.IsNullOrEmpty(result)) result += " / ";
					result += one.ToString();
				}
				return result;
			}
			catch (Exception ex)
			{
				return "Not Found (" + ex.Message + ")";
			}
		}

		/// <summary>
		/// IPV4 Specification. Contains a Mask, useful to compare IP Class C (for ex: 192.168.0.1/24 = 192.168.0.XXX)
		/// </summary>
		public struct IPV4Specification
		{
			/// <summary>
			/// Address as a 32-bit number, with the first octet in the highest byte.
			/// </summary>
			private UInt32 value;
			/// <summary>
			/// Network mask with ones in the prefix bits; UInt32.MaxValue means one exact address.
			/// A default instance has value 0 and mask 0, so it contains every address.
			/// </summary>
			private UInt32 mask;

			public UInt32 Value
			{
				get { return value; }
				private set { this.value = value; }
			}

			public UInt32 Mask
			{
				get  { return mask; }
				private set { mask = value; }
			}

			/// <summary>
			/// Parse an IP address and return an IP V4 specification object.
			/// Example : var maskSpec = IPV4Specification.Parse("192.168.0.1");
			/// </summary>
			/// <param name="address"></param>
			/// <returns></returns>
			public static NetTools.IPV4Specification Parse(string address)
			{
				// Without a length the result is an exact /32 address.
				return Parse(address, 32);
			}

			/// <summary>
			/// Parse an IP address and return an IP V4 specification object.
			/// Example : var maskSpec = IPV4Specification.Parse("192.168.0.0", 24);
			/// </summary>
			/// <param name="address"></param>
			/// <param name="maskLength"></param>
			/// <returns></returns>
			public static NetTools.IPV4Specification Parse(string address, int maskLength)
			{
				var adresses = address.Split('.');
				uint val = (uint.Parse(adresses[0]) << 24)
						 + (uint.Parse(adresses[1]) << 16)
						 + (uint.Parse(adresses[2]) << 8)
						 + (uint.Parse(adresses[3]));

				return new NetTools.IPV4Specification(val, maskLength);
			}

			/// <summary>
			/// Parse an IP address and return an IP V4 specification object.
			/// Example : var maskSpec = IPV4Specification.Parse("192.168.0.0", "255.255.255.128");
			/// </summary>
			/// <param name="address"></param>
			/// <param name="addressMask"></param>
			/// <returns></returns>
			public static NetTools.IPV4Specification Parse(string address, string addressMask)
			{
				var octetsCountSub = addressMask.Split('.');
				byte[] octetsSubInts = new byte[4];
				octetsSubInts[0] = byte.Parse(octetsCountSub[0]);
				octetsSubInts[1] = byte.Parse(octetsCountSub[1]);
				octetsSubInts[2] = byte.Parse(octetsCountSub[2]);
				octetsSubInts[3] = byte.Parse(octetsCountSub[3]);
				// BitArray stores each byte lowest bit first, so the index below walks every octet
				// from its top bit down.
				var bitsSub = new BitArray(octetsSubInts);
				int countSub = 0;

				for (int ipByteIterator = 0; ipByteIterator < 32; ipByteIterator++)
				{
					// BitArray stores the lowest bit of each byte first
					if (bitsSub[(ipByteIterator / 8) * 8 + 7 - ipByteIterator % 8])
					{
						countSub++;
					}
					else
					{
						break;
					}
				}

				return Parse(address, countSub);
			}

			/// <summary>
			/// Creates new IP specification instance. The address specifies an exact address.
			/// </summary>
			/// <param name="value">The numeric IP value.</param>
			public IPV4Specification(UInt32 value)
			{
				this.value = value;
				mask = UInt32.MaxValue;
			}

			/// <summary>
			/// Creates new IP specification instance. The address specifies network address and the mask is length of the network prefix.
			/// </summary>
			/// <param name="value">The address value.</param>
			/// <param name="maskLength">Number of heigher bits to be used as network mask.</param>
			public IPV4Specification(UInt32 value, int maskLength)
			{
				if (maskLength < 0 || maskLength > 32) throw new ArgumentOutOfRangeException("maskLength", "Must be 0 to 32");

				this.value = value;
				// Length 0 needs its own branch because C# shifts a uint by the count modulo 32.
				// For length 0, 1u << 32 would give 1 and the formula a full mask. For length 24
				// the formula gives ~(256 - 1) = 0xFFFFFF00.
				if (maskLength == 32)
					this.mask = UInt32.MaxValue;
				else if (maskLength == 0)
					this.mask = 0;
				else
					this.mask = ~((1u << (32 - maskLength)) - 1);
				if ((this.value & mask) != this.value)
					throw new ArgumentException("Address value must be contained in mask");
			}

			/// <summary>
			/// Determines whether the mask contains specified address.
			/// </summary>
			/// <param name="address">IP specification to test if is included in the specified subnet range.</param>
			/// <returns><c>True</c> if address is in the subnet, <c>false</c> otherwise.</returns>
			public bool Contains(IPV4Specification address)
			{
				if ((this.Mask & address.Mask) == this.Mask)
				{
					return (address.Value & this.Mask) == this.Value;
				}
				return false;
			}


			/// <summary>
			/// Less or equal comparison.
			/// </summary>
			/// <param name="addr1">The addr1.</param>
			/// <param name="addr2">The addr2.</param>
			/// <returns></returns>
			public static bool operator <= (IPV4Specification addr1, IPV4Specification addr2)
			{
				// Ordering uses Value only. Equal Values count as equal only when the Masks also
				// match, through Equals.
				return addr1.Value < addr2.Value || addr1.Equals(addr2);
			}

			/// <summary>
			/// Greater or equal copmaration.
			/// </summary>
			/// <param name="addr1">The addr1.</param>
			/// <param name="addr2">The addr2.</param>
			/// <returns></returns>
			public static bool operator >=(IPV4Specification addr1, IPV4Specification addr2)
			{
				return addr1.Value > addr2.Value || addr1.Equals(addr2);
			}

			/// <summary>
			/// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
			/// </summary>
			/// <param name="obj">The <see cref="System.Object"/> to compare with this instance.</param>
			/// <returns>
			/// 	<c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
			/// </returns>
			public override bool Equals(object obj)
			{
				if (obj != null && obj is IPV4Specification)
				{
					var ipSpec = (IPV4Specification)obj;
					return Value == ipSpec.Value && Mask == ipSpec.Mask;
				}
				else
				{
					return false;
				}
			}

			/// <summary>
			/// Returns a hash code for this instance.
			/// </summary>
			/// <returns>
			/// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
			/// </returns>
			public override int GetHashCode()
			{
				// Sum of the two field hashes, so equal instances always hash alike.
				return value.GetHashCode() + mask.GetHashCode();
			}

			/// <summary>
			/// Returns a <see cref="System.String"/> that represents this instance.
			/// </summary>
			/// <returns>
			/// A <see cref="T:System.String"/> that represents this instance.
			/// </returns>
			public override string ToString()
			{
				string ipAdress = String.Format("{0}.{1}.{2}.{3}", this.value >> 24, (this.value >> 16) & 0xFF, (this.value >> 8) & 0xFF, this.value & 0xFF);
				if (mask != UInt32.MaxValue)
				{
					ipAdress += "/" + String.Format("{0}.{1}.{2}.{3}", this.mask >> 24, (this.mask >> 16) & 0xFF, (this.mask >> 8) & 0xFF, this.mask & 0xFF);
				}
				return ipAdress;
			}
		}

	}
}
