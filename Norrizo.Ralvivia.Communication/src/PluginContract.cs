using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Norrizo.Ralvivia.Communication
{
	#region Enums

	/// <summary>How the client was started.</summary>
	public enum ClientMode { Client, LightClient, Batch }

	/// <summary>Whether the client may write.</summary>
	public enum ReadOnlyMode { ReadWrite, ReadOnly }

	/// <summary>What to do with modified content when it is closed.</summary>
	public enum ModifiedContentBehavior { Ask, Save, Discard }

	/// <summary>Kind of a notification shown by the plugin host.</summary>
	public enum NotificationType { Information, Warning, Error, CodeError }

	/// <summary>Status of a request received from outside.</summary>
	public enum RequestStatus { Succeeded, Failed, NotFound, Error }

	#endregion

	/// <summary>Raised when a request arrives from outside.</summary>
	public delegate void MessageReceived(NodeChangeRequestEventArgs args);

	/// <summary>Listens to requests sent to the client from outside.</summary>
	public interface IExternalListener
	{
		event MessageReceived MessageReceivedEvent;
	}

	/// <summary>Add-on plugged into a client connection.</summary>
	public interface IClientAddon
	{
		string Name { get; }
		void Plug(IPluginHost pluginHost, ActiveConnection activeConnection);
		void Start();
		void Stop();
	}

	/// <summary>Plugin of the client main window.</summary>
	public interface IPlugin
	{
		string Name { get; }
		void Init(IPluginHost pluginHost);
		void OnExit(IPluginHost pluginHost);
		void OnConnect(IPluginHost pluginHost, PluginConnectArgs args);
		void OnDisconnect(IPluginHost pluginHost, PluginDisconnectArgs args);
	}

	/// <summary>Object using an active connection, told when the connection closes.</summary>
	public interface IActiveConnectionWatcher
	{
		ActiveConnection ConnectionUsed { get; }
		void OnConnectionClosing(IPluginHost pluginHost, CancelEventArgs args);
	}

	/// <summary>Content of one tab of the main window.</summary>
	public interface ITabContent
	{
		TabContentProperties TabProperties { get; }
		Control MainControl { get; }
		MenuStrip Menu { get; }
		ToolStrip ToolBar { get; }
		StatusStrip StatusBar { get; }
		void OnSelect();
		void OnDeselect();
		void OnClosing(CancelEventArgs args);
	}

	/// <summary>Watcher holding several tab contents.</summary>
	public interface ITabContentsContainer
	{
		IEnumerable<ITabContent> TabContents { get; }
	}

	/// <summary>Main window hosting the plugins, tabs and connections.</summary>
	public interface IPluginHost
	{
		Form OwnerForm { get; }
		StatusStrip StatusStrip { get; }
		string HostAssemblyVersion { get; }
		ClientMode ClientMode { get; }
		ReadOnlyMode ReadOnlyMode { get; }
		ModifiedContentBehavior ModifiedContentBehavior { get; }
		IExternalListener ExternalListener { get; }
		bool IsClosing { get; }
		bool DebugMenusVisible { get; }
		bool LogTreeViewVisible { get; }
		event CancelEventHandler PreferencesOK;
		event EventHandler PreferencesCancel;
		void Notify(NotificationType type, string title, string message);
		void AddPlugin(IPlugin plugin);
		IPlugin GetPlugin(string name);
		void AddTabContent(ITabContent tabContent);
		void RemoveTabContent(ITabContent tabContent);
		void Select(ITabContent tabContent);
		bool IsSelected(ITabContent tabContent);
		void UpdateTabContentTitle(ITabContent tabContent, string newTabName);
		void UpdateTabContentIcon(ITabContent tabContent, Icon newTabIcon);
		void UpdateTabContentToolTip(ITabContent tabContent, string newTabToolTip);
		void UpdateWindowTitle(string title);
		void UpdateWindowIcon(Icon icon);
		void LogTreeViewFocus();
		void AddActiveConnectionWatcher(IActiveConnectionWatcher watcher);
		void RemoveActiveConnectionWatcher(IActiveConnectionWatcher watcher, CancelEventArgs e);
		void AddPreferences(string key, string name, Control preferencesControl);
		void RemovePreferences(string key);
		void AddFavorite(ServerDescription favorite);
		void ConnectAs(ActiveConnection connection, ServerDescription favorite, bool automatic);
		void RemoveConnection(ActiveConnection connection);
		ActiveConnection GetConnection(string service, string role);
	}
}
