/*
 * Adds an advanced-tools menu and toolbar to a connection's tree-and-grid view, but only when the
 * connected contributor is of the application-architect or administrator kind. Init must run
 * first, because it creates the per-connection form table that OnConnect fills and OnDisconnect
 * empties. OnConnect checks the role inside a readable transaction and finds the view's control
 * through the TreeViewAndGridPlugin. injectMenuOfTheAppliArchitect then merges a
 * FormAdvancedToolsMenu's strips into that control.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Communication;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Tools.Gui;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid;
using System.Resources;
using Norrizo.Ralvivia.Internationalization;


namespace Norrizo.Ralvivia.ClientMainForm
{
	public class ArchitectPlugIn : IPlugin
	{

		public string Name
		{
			get { return "Advanced Tools"; }
		}

		/// <summary>
		/// Key written into the control's Tags once the strips are merged, so a later connect on
		/// the same control returns early instead of merging twice.
		/// </summary>
		private const string appliArchitectKey = "AdvancedTools_PlugginInstalled";
		/// <summary>
		/// Forms whose strips were merged, keyed by connection; each one is disposed and removed on
		/// disconnect. The table stays null until Init runs.
		/// </summary>
		Dictionary<ActiveConnection, FormAdvancedToolsMenu> forms;

		IPluginHost pluginHost;

		public void Init( IPluginHost pluginHost )
		{
			this.forms = new Dictionary<ActiveConnection, FormAdvancedToolsMenu>();
			this.pluginHost = pluginHost;
		}

		public void OnExit( IPluginHost pluginHost )
		{
		}

		public void OnConnect( IPluginHost pluginHost, PluginConnectArgs args )
        {
			try
			{
				HeapNode heapPart = (HeapNode)( (__TypedRuleSetObject)args.Connection.RsRole ).Node.Node_;
				var heap = args.Connection.RuleSet.WritableNodeSet.NodeSet;
				using( var transaction = new ReadableUsableTransaction( heap ) )
				{
					var ArchitectKind = args.Connection.RuleSet.Structure.AppliArchitect.Kind_;
					var AdministratorKind = args.Connection.RuleSet.Structure.Administrator.Kind_;
					var contributor = heapPart.GetContributor( transaction );
					// Only architect or administrator contributors get the menu; any other
					// contributor leaves the view untouched.
					if( contributor.Is( ArchitectKind, transaction ) || contributor.Is( AdministratorKind, transaction ) )
					{
						TreeViewAndGridPlugin treeViewAndGridPlugin = (TreeViewAndGridPlugin)pluginHost.GetPlugin( TreeViewAndGridPlugin.PluginName );
						TreeViewAndGridControl treeViewAndGridControl = treeViewAndGridPlugin.GetTreeViewAndGrid( args.Connection );
						// A connection that has no tree-and-grid control gets no menu.
						if( treeViewAndGridControl != null )
						{
							injectMenuOfTheAppliArchitect( pluginHost, args, treeViewAndGridControl );
						}
					}
				}
			}
			catch( Exception exception )
			{
				// Any failure during the role check or the injection is logged with the connection
				// and client version rather than rethrown, so OnConnect still returns normally.
				Log.CodeError( exception.Message, exception, args.Connection.ToString() + " Client{Version = " + MainWindowForm.AssemblyVersion + "}" );
			}
        }

		public void OnDisconnect( IPluginHost pluginHost, PluginDisconnectArgs args )
		{
			// Libérer les resources pas le Dispose
			if( forms.ContainsKey( args.Connection ) )
			{
				forms[args.Connection].Dispose();
				forms.Remove( args.Connection );
			}
		}

		private void injectMenuOfTheAppliArchitect( IPluginHost pluginHost, PluginConnectArgs args, TreeViewAndGridControl treeViewAndGridControl )
		{

			if( treeViewAndGridControl.Tags.ContainsKey( appliArchitectKey ) )
			{
				// Le menu a déjà été injecté
				return;
			}
			treeViewAndGridControl.Tags.Add( appliArchitectKey, true );

			FormAdvancedToolsMenu form = new FormAdvancedToolsMenu( pluginHost, args.Connection.RuleSet, treeViewAndGridControl );


			// ToolStripManager.Merge moves the form's items into the control's menu and toolbar.
			// In this class the form is kept only so that it can be disposed on disconnect.
			ToolStripManager.Merge( form.MenuStrip, treeViewAndGridControl.Menu );
			ToolStripManager.Merge( form.toolStrip, treeViewAndGridControl.ToolBar );

			this.forms[args.Connection] = form;


		}




	}
}
