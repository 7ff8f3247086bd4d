/*
 * Static helpers for reading and writing small XML fragments and for fetching update files. The
 * download helpers either pull files over HTTP or copy them from a local directory. Every network
 * call first routes through InitWebProxy, which builds a proxy from the updater's settings and
 * installs it as the process-wide default, so later requests in the process use it too.
 */
using System.IO;
using System.Net;
using System.Xml;
using Norrizo.Tools.Common;
using System;

namespace Norrizo.Ralvivia.Downloader
{
	public class Util
	{
		/// <summary>
		/// Null-safe: a null node or an XPath with no match both return null; otherwise the first
		/// match's text.
		/// </summary>
		public static string GetXmlValue(XmlNode node, string xpath)
		{
			if (node == null)
				return null;

			XmlNode selectedNode = node.SelectSingleNode(xpath);

			if (selectedNode != null)
				return selectedNode.InnerText;

			return null;
		}

		public static string WriteXmlValue(string value, string tag, string info, string tabulation)
		{
			if (value == null)
				return "";

			string xml = "";

			if (info != null)
			{
				// XML comments may not contain "--", so "a--b" is written as "<!-- a- - b -->".
				xml = xml + tabulation + "<!-- " + info.Replace("--", "- - ") + " -->\n";
			}

			XmlDocument doc = new System.Xml.XmlDocument();

			// The value goes through a text node so its OuterXml comes out escaped: "a<b" is
			// written as "<tag>a&lt;b</tag>".
			XmlNode node = doc.CreateTextNode(tag);
			node.InnerText = value;

			string valueList = node.OuterXml;

			xml = xml + tabulation + "<" + tag + ">" + valueList + "</" + tag + ">\n";

			return xml;
		}

		public static string FindAttribute(XmlNode node, string tag, string attribute)
		{
			XmlNode tagNode;


			// A null or empty tag reads the attribute from node itself; a missing element or
			// attribute gives null.
			if ((tag == null) || (tag == ""))
			{
				tagNode = node;
			}
			else
			{
				tagNode = node.SelectSingleNode(tag);
			}

			if (tagNode == null)
				return null;

			XmlAttribute attr = tagNode.Attributes[attribute];

			if (attr == null)
				return null;

			return attr.InnerText;
		}

		public static void DownloadFile(string url, string fileDestination, DsetaUpdater appState, ProgressionArgs progressionArgs)
		{
			progressionArgs.ReportInfo("Downloading " + Path.GetFileName(url) + "...");

			HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(url);
			httpRequest.Proxy = InitWebProxy(appState);
			HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse();
			long length = httpResponse.ContentLength;
			long totBytesCopiedOnLocal = 0;

			using (var localStream = File.OpenWrite(fileDestination))
			using (Stream downloadStream = httpResponse.GetResponseStream())
			{
				// Copies in 2048-byte chunks and reports the fraction of ContentLength received
				// after each chunk, then exactly 1 once the stream ends.
				byte[] buffer = new Byte[2048];

				int bytesSize;

				progressionArgs.ReportProgress(0);

				while ((bytesSize = downloadStream.Read(buffer, 0, buffer.Length)) > 0)
				{
					totBytesCopiedOnLocal += bytesSize;
					progressionArgs.ReportProgress((double)totBytesCopiedOnLocal / length);
					localStream.Write(buffer, 0, bytesSize);
				}

				progressionArgs.ReportProgress(1);
			}
		}

		public static string DownloadText(string url, DsetaUpdater dsetaUpdater)
		{
			// Called for its side effect: when a proxy is configured it becomes
			// WebRequest.DefaultWebProxy, which WebClient picks up.
			InitWebProxy(dsetaUpdater);

			WebClient wc = new WebClient();
			Byte[] bytes = wc.DownloadData(url);

			return System.Text.Encoding.UTF8.GetString(bytes);
		}

		public static void Download(string urlDirectoryPath, string tempDirectory, string fileName, DsetaUpdater dsetaUpdater, ProgressionArgs progressionArgs)
		{
			var tempFileDestination = Path.Combine(tempDirectory, fileName);

			// The read-only flag is cleared first because File.Delete refuses read-only files; the
			// new file must not find an old one in its place.
			if (File.Exists(tempFileDestination))
			{
				FileInfo fi = new FileInfo(tempFileDestination);
				fi.IsReadOnly=false;
				File.Delete(tempFileDestination);
			}

			if (NetTools.IsHttpUrl(urlDirectoryPath))
			{
				var urlFileName = urlDirectoryPath;

				// A '/' is added unless the base already ends in '/' or '='. A base ending in
				// "dir" becomes "dir/a.zip"; a query base ending in "file=" becomes "file=a.zip".
				if (!urlFileName.EndsWith("/") && !urlFileName.EndsWith("="))
				{
					urlFileName += "/";
				}

				urlFileName += fileName;

				DownloadFile(urlFileName, tempFileDestination, dsetaUpdater, progressionArgs);
			}
			else
			{
				// Non-HTTP locations are treated as local or shared directories; a missing
				// directory or file throws ArgumentException before copying.
				if (!Directory.Exists(urlDirectoryPath))
				{
					throw new ArgumentException("Directory "+urlDirectoryPath+" does not exist");
				}

				var localFileName = Path.Combine(urlDirectoryPath, fileName);

				if (!File.Exists(localFileName))
				{
					throw new ArgumentException("File " + localFileName + " does not exist");
				}

				File.Copy(localFileName, tempFileDestination);
			}
		}

		/// <summary>
		/// True only for an HTTP 200. A WebException, a malformed URL, or a response that is not
		/// HTTP all give false; other exceptions propagate.
		/// </summary>
		public static bool UrlExists(string url, DsetaUpdater appState)
		{
			try
			{
				WebRequest request = System.Net.WebRequest.Create(url);

				request.Proxy = InitWebProxy(appState);
				try
				{
					using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
					{
						if ((response != null) && (response.StatusCode == HttpStatusCode.OK))
						{
							return true;
						}
						return false;
					}
				}
				catch (WebException)
				{
					return false;
				}
			}
			catch (System.UriFormatException)
			{
				return false;
			}
		}

		protected static IWebProxy InitWebProxy(DsetaUpdater dsetaUpdater)
		{
			// With proxies off, the current default is returned and left unchanged.
			if (!dsetaUpdater.UseProxy)
			{
				return WebRequest.DefaultWebProxy;
			}

			IWebProxy proxy = null;


			string proxyServer = dsetaUpdater.ProxyAuthenticationProxyAndPort;
			string proxyDomaine = dsetaUpdater.ProxyAuthenticationDomain;
			string proxyLogin = dsetaUpdater.ProxyAuthenticationLogin;
			string proxyPWD = dsetaUpdater.ProxyAuthenticationPWD;

			// A "host:port" server gets an explicit proxy that bypasses local addresses. It uses
			// the configured domain and login if either is non-empty, else the current user's
			// default credentials. An empty server falls back to the system proxy.
			if (dsetaUpdater.UseProxy && proxyServer!="")
			{
				proxy = new WebProxy(proxyServer, true);
				if ((proxyDomaine!="")||(proxyLogin!=""))
				{
					NetworkCredential nc = new NetworkCredential(proxyLogin, proxyPWD, proxyDomaine);
					proxy.Credentials = nc;
				}
				else
				{
					proxy.Credentials = CredentialCache.DefaultCredentials;
				}
			}
			else
			{
				proxy = WebRequest.GetSystemWebProxy();
			}

			// Set globally, so this choice also applies to requests that never received the proxy
			// explicitly.
			WebRequest.DefaultWebProxy = proxy;
			
			return proxy;
		}
	}
}
