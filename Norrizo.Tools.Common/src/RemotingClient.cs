/*
 * Creates a .NET Remoting proxy for a remote object reached over TCP with binary formatting.
 * Construction builds a client channel and registers it with ChannelServices, unless a channel of
 * the same name is already registered. It then obtains the proxy from Activator.GetObject, and
 * callers cast Proxy to the remote type. Dispose unregisters the channel if it is still registered
 * and logs the stop.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Channels.Http;

namespace Norrizo.Tools.Common
{
	/// <summary>
	/// Classe de récupération de proxy de connexion distante
	/// </summary>
	public class RemotingClient : IDisposable
	{
		#region Variables privées

		// Type de l'objet provisionné
		private Type type;

		// Canal de connexion au serveur
		private TcpClientChannel channel;

		// Proxy de l'objet distant
		private object proxy;

		#endregion

		#region Propriétés publiques

		/// <summary>
		/// Obtenir le nom du canal
		/// </summary>
		public string Name
		{
			// The channel is named after the server URI. Dispose sets it to null, so reading Name
			// afterwards throws.
			get { return this.channel.ChannelName; }
		}

		/// <summary>
		/// Obtenir le proxy distant.
		/// </summary>
		public object Proxy
		{
			get { return this.proxy; }
		}

		#endregion

		#region Construction
		
		/// <summary>
		/// Constructeur de class.
		/// </summary>
		/// <param name="type">Type de l'objet distant</param>
		/// <param name="serverIP">IP serveur distant</param>
		/// <param name="serverPort">Port serveur d'écoute des connexions de SimplePatcher</param>
		/// <param name="serverUriEnd">End of URI</param>
		public RemotingClient(Type type, string serverIP, int serverPort, string serverUriEnd)
		{
			this.type = type;
			this.createRemoteObjectProxy(type, serverIP, serverPort, serverUriEnd);
		}

		/// <summary>
		/// Constructeur de class.
		/// </summary>
		/// <param name="type">Type de l'objet distant</param>
		/// <param name="serverUri">URI du serveur</param>
		public RemotingClient(Type type, string serverUri)
		{
			this.type = type;
			this.createRemoteObjectProxy(type, serverUri);
		}
		#endregion

		#region Méthodes privées

		/// <summary>
		/// Créer un proxy sur un objet distant.
		/// </summary>
		/// <param name="type">Type de l'objet distant</param>
		/// <param name="serverIP">IP du serveur distant</param>
		/// <param name="serverPort">Port du serveur distant</param>
		/// <param name="serverUriEnd">End of URI</param>
		/// <returns>Proxy de l'objet distant</returns>
		private void createRemoteObjectProxy(Type type, string serverIP, int serverPort, string serverUriEnd)
		{
			this.createRemoteObjectProxy(type, "tcp://" + serverIP + ":" + serverPort + "/" + serverUriEnd);
		}

		/// <summary>
		/// Créer un proxy sur un objet distant.
		/// </summary>
		/// <param name="type">Type de l'objet distant</param>
		/// <param name="serverUri">Uri du serveur distant</param>
		/// <returns>Proxy de l'objet distant</returns>
		private void createRemoteObjectProxy(Type type, string serverUri)
		{
			// Création du canal de communication
			channel = new TcpClientChannel(serverUri, new BinaryClientFormatterSinkProvider());

			// Enregistrement du canal auprès du ChannelServices (si besoin)
			if (ChannelServices.GetChannel(channel.ChannelName) == null)
			{
				// Registration is process-wide and keyed by name, so clients for the same URI
				// share the first registration. Activator.GetObject then only builds a proxy; the
				// server is first contacted when a member of Proxy is called.
				ChannelServices.RegisterChannel(channel, false);
			}

			// Création du proxy sur l'objet distant
			this.proxy = Activator.GetObject(type, serverUri);
		}

		#endregion

		#region IDisposable Membres

		/// <summary>
		/// Dispose current object.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose current object.
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (this.channel != null)
					{
						// Unregistering happens only if a channel with this name is still in the
						// registered list. Errors from UnregisterChannel are ignored so that
						// disposal continues.
						List<IChannel> channelsList = new List<IChannel>(ChannelServices.RegisteredChannels);
						IChannel chan = ChannelServices.GetChannel(this.channel.ChannelName);
						if (channelsList.Contains(chan))
						{
							try
							{
								ChannelServices.UnregisterChannel(this.channel);
							}
							catch (Exception)
							{
							}
						}
						// Clearing the field makes later Dispose calls skip this block.
						this.channel = null;
						Log.CodeDebug("Remote client to " + this.type.Name + " stopped");
					}
				}
				catch (Exception ex)
				{
					// Any other failure is logged rather than thrown out of Dispose.
					Log.CodeError("Error disposing remoting client : " + ex.ToString());
				}
			}
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		~RemotingClient()
		{
			// Called with false, which does nothing, so a client that is never disposed leaves its
			// channel registered.
			this.Dispose(false);
		}

		#endregion
	}
}
