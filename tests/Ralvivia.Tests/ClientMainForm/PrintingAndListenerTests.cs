/*
 * Tests printing, the printing options and the external TCP listener through the data tab of a
 * main window. A copy of the empty solution gets a "Sheet" template and a second text style, then
 * opens in the tab. The options dialog is answered to set the templates folder and create a
 * schema, and printing forms are filled and run. Their buttons are clicked through BeginInvoke so
 * they run after the answering callback returns. The listener test sends a request from a worker
 * thread while the UI thread keeps pumping, so the window can serve it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientMainForm;
using Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Tools.Common;
using Xunit;
using TreeNode = System.Windows.Forms.TreeNode;
using C = Ralvivia.Tests.ClientMainFormTests;
using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet.WritableNodeSet;

namespace Ralvivia.Tests
{
	/// <summary>Printing and document generation from the data tab, and the external listener.</summary>
	public class PrintingAndListenerTests
	{
		static string folder()
		{
			// A fresh, uniquely named folder under the temp path for each call.
			string path = Path.Combine(Path.GetTempPath(), "ralvivia-" + Path.GetRandomFileName());
			Directory.CreateDirectory(path);
			return path;
		}

		// The empty solution with a template "Sheet" (file Sheet.docx) on the text styles and a
		// second text style.
		static string solutionWithSheet()
		{
			string path = C.emptySolutionCopy();
			NodeSet nodeSet = ComNodeSet.Load(path, ConstraintsMode.None);
			WritableNodeSet writableNodeSet = new WritableNodeSet(new LocalWriter(nodeSet));
			writableNodeSet.ExpressionParser = new ExpressionParser(writableNodeSet);
			TypedRuleSet ruleSet = new TypedRuleSet(writableNodeSet, null);
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				// Default values are parsed in the same transaction, before the inserts that rely
				// on them.
				DefaultValuesParser.Parse(writableNodeSet, ruleSet.ExpressionParser, t, ErrorBehavior.ThrowError);
				ruleSet.Root.Config.Kind("TextStyle").InsertPrinting("Sheet", null, "Sheet.docx");
				ruleSet.Root.InsertTextStyle("Huge");
				t.Commit();
			}
			// Written back over the copy, whose path the caller opens.
			ComNodeSet.Save(nodeSet, path);
			return path;
		}

		// The main window (without listener) with the solution open in its data tab.
		static TreeViewAndGridControl opened(MainWindowForm form, string path)
		{
			form.Show();
			form.SetBounds(0, 0, 1270, 890);
			C.opened(form, path);
			return (TreeViewAndGridControl)C.tabs(form).TabPages[0].Controls[0];
		}

		static TreeNode styles(TreeViewAndGridControl control)
		{
			return C.child(C.child(control.TreeView.Nodes, "J)").Nodes, "Text styles");
		}

		static T find<T>(Form window, string name) where T : Control
		{
			return (T)window.Controls.Find(name, true)[0];
		}

		// Sets the templates folder in the printing options opened from the data tab (where its box can be
		// reached), creating the schema of the selected node's kind there first.
		static List<string> templatesFolderSet(MainWindowForm form, TreeViewAndGridControl control, string templates)
		{
			ToolStripSplitButton print = (ToolStripSplitButton)C.menu(control, "printMenuItem");
			// Only the printing options window is handled here; the callback returns false for any
			// other.
			return C.answering(form, () => print.DropDownItems["printingOptionsMenuItem"].PerformClick(), false, false, window =>
			{
				if (!(window is PrintingOptionsForm))
					return false;
				TextBox folderBox = find<TextBox>(window, "textBoxTemplatesFolder");
				// Typed only when DataTabMenusTests.uncovered approves the box.
				if (DataTabMenusTests.uncovered(folderBox))
					folderBox.Text = templates;
				// The schema is created for the first kind on the second page; the clicks run
				// after the callback has returned, in the order create, back to the first page,
				// OK.
				find<TabControl>(window, "tabControl").SelectedIndex = 1;
				find<CheckedListBox>(window, "imagesSuppliedCheckedListBoxKinds").SetItemChecked(0, true);
				window.BeginInvoke((MethodInvoker)delegate
				{
					find<Button>(window, "createSchemaButton").PerformClick();
					find<TabControl>(window, "tabControl").SelectedIndex = 0;
					find<Button>(window, "okButton").PerformClick();
				});
				return true;
			});
		}

		[Fact]
		public void PrintingOptionsCreateTheSchemaAndKeepTheTemplatesFolder()
		{
			string templates = folder();
			using (MainWindowForm form = C.started(new MainWindowFormStartOptions { EnableExternalListener = false }))
			{
				TreeViewAndGridControl control = opened(form, solutionWithSheet());
				C.click(control, C.child(styles(control).Nodes, "Meaningless"));
				List<string> seen = templatesFolderSet(form, control, templates);
				// The message must name the schema file, which must exist in the templates folder.
				Assert.Contains(seen, s => s.StartsWith("MessageForm") && s.Contains("TextStyle.xsd"));
				Assert.True(File.Exists(Path.Combine(templates, "TextStyle.xsd")));
				// The folder is kept per service identity.
				Assert.Equal(templates, PrintingManager.GetPrintingTemplatesFolder(control.ActiveConnection.ServiceIdentity));
			}
		}

		[Fact]
		public void SelectedNodesArePrintedWithTheirTemplate()
		{
			string templates = folder(), output = folder();
			// A template holding only the text "Sheet", so its content can be traced into the
			// output.
			File.WriteAllText(Path.Combine(templates, "Sheet.docx"), "Sheet");
			using (MainWindowForm form = C.started(new MainWindowFormStartOptions { EnableExternalListener = false }))
			{
				TreeViewAndGridControl control = opened(form, solutionWithSheet());
				TreeNode meaningless = C.child(styles(control).Nodes, "Meaningless");
				C.click(control, meaningless);
				templatesFolderSet(form, control, templates);
				ToolStripSplitButton print = (ToolStripSplitButton)C.menu(control, "printMenuItem");
				List<string> seen = C.answering(form, () => print.PerformButtonClick(), false, false, window =>
				{
					if (!(window is PrintingForm))
						return false;
					find<TextBox>(window, "textBoxOutputFolder").Text = output;
					find<ComboBox>(window, "comboBoxOutputExtensions").SelectedIndex = 0;
					find<CheckedListBox>(window, "checkedListBoxTemplates").SetItemChecked(0, true);
					window.BeginInvoke((MethodInvoker)find<Button>(window, "buttonPrint").PerformClick);
					return true;
				});
				Assert.Contains(seen, s => s.StartsWith("MessageForm") && s.Contains(".pdf"));
				string[] printed = Directory.GetFiles(output, "*.pdf");
				Assert.Single(printed);
				// The printed file carries the template's content, and the data written beside it
				// follows the schema.
				Assert.Equal("Sheet", File.ReadAllText(printed[0]));
				// The data beside it holds the node's kind once, as the schema has it.
				System.Xml.XmlDocument data = new System.Xml.XmlDocument();
				data.Load(printed[0] + ".xml");
				Assert.Equal(1, data.SelectNodes("/Root/TextStyle").Count);
				Assert.Equal("FontStyle(Italic)", data.SelectSingleNode("/Root/TextStyle/FontStyle").InnerText);

				// Two nodes go to the form that prints each with the templates ticked for it.
				output = folder();
				// Two selected nodes open the multi-node printing form instead.
				control.TreeView.SelectedNodes = new List<TreeNode> { styles(control).Nodes[0], styles(control).Nodes[1] };
				seen = C.answering(form, () => print.PerformButtonClick(), false, false, window =>
				{
					if (!(window is MultiPrintingForm))
						return false;
					find<TextBox>(window, "textBoxOutputFolder").Text = output;
					find<ComboBox>(window, "comboBoxOutputExtensions").SelectedIndex = 0;
					window.BeginInvoke((MethodInvoker)find<Button>(window, "buttonPrint").PerformClick);
					return true;
				});
				Assert.Equal(2, Directory.GetFiles(output, "*.pdf").Length);
			}
		}

		// Sends the request to the listener from another thread while the window answers it;
		// gives the listener's answer (or the error) and the windows seen meanwhile.
		static string sent(MainWindowForm form, int port, NodeChangeRequest request, out List<string> seen)
		{
			// Written by the sender thread; it stays null if the thread is still running after the
			// two-minute wait.
			string result = null;
			Thread sender = new Thread(() =>
			{
				try
				{
					using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
					{
						socket.Connect(IPAddress.Loopback, port);
						// One serialized request goes out and one answer comes back over a
						// loopback TCP connection.
						NetTools.SendMessage(socket, request.Serialize());
						result = NetTools.ReceiveMessage(socket);
					}
				}
				catch (Exception e)
				{
					// Any failure becomes the result text, so the assertion shows the exception.
					result = e.ToString();
				}
			});
			seen = C.answering(form, () =>
			{
				// Started inside the action, so the UI thread keeps pumping messages while the
				// listener answers on it.
				sender.Start();
				for (DateTime end = DateTime.Now.AddMinutes(2); sender.IsAlive && DateTime.Now < end; Thread.Sleep(20))
					Application.DoEvents();
			}, false, false);
			return result;
		}

		[Fact]
		public void RequestSentToTheListenerPastesItsNodeIn()
		{
			// A free loopback port the preferences can hold (at most 9999), set as the listener's.
			int port = 8700;
			for (bool free = false; !free; )
			{
				// Pre-increment, so the first port tried is 8701; the loop continues until a
				// listener can start.
				TcpListener listener = new TcpListener(IPAddress.Loopback, ++port);
				// The listener stops at once, leaving the port free for the client.
				try { listener.Start(); free = true; } catch (SocketException) { } finally { listener.Stop(); }
			}
			ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(MainWindowForm).Assembly.GetType("Norrizo.Ralvivia.ClientMainForm.Properties.Settings").GetProperty("Default").GetValue(null);
			// Kept so the finally block can restore the preference.
			object before = settings["tcpInputPort"];
			settings["tcpInputPort"] = port;
			try
			{
				using (MainWindowForm form = C.started(new MainWindowFormStartOptions()))
				{
					TreeViewAndGridControl control = opened(form, C.emptySolutionCopy());
					control.TreeView.SelectedNodes = new List<TreeNode> { C.child(styles(control).Nodes, "Meaningless") };
					C.answering(form, () => C.menu(control, "copyMenuItem").PerformClick(), false, false);
					// The copied node's clipboard text, renamed so pasting it adds a new style
					// instead of matching the old one.
					string text = Clipboard.GetText().Replace("Meaningless", "Listened");
					List<string> seen;

					// A paste for the window's own service succeeds without opening any window.
					Assert.Equal("Succeeded", sent(form, port, new NodeChangeRequest(control.ActiveConnection.ServiceName, "*", ExternalListener.DefaultPasteImportRequestType, text), out seen));
					Assert.Empty(seen);
					Assert.Contains("TextStyle(Listened)", C.styleNames(control));
					// A service the window is not connected to is not found.
					Assert.Equal("NotFound", sent(form, port, new NodeChangeRequest("Other", "*", ExternalListener.DefaultPasteImportRequestType, text), out seen));
				}
			}
			finally
			{
				settings["tcpInputPort"] = before;
			}
		}
	}
}
