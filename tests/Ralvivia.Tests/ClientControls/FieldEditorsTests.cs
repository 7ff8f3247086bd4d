using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientMainForm;
using Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid;
using Norrizo.Ralvivia.Data;
using Xunit;
using static Ralvivia.Tests.GridsTests;

namespace Ralvivia.Tests
{
	/// <summary>The property grid's field editors, on the empty solution's structure nodes and data tab.</summary>
	public class FieldEditorsTests
	{
		static IEnumerable<Control> all(Control parent)
		{
			foreach (Control each in parent.Controls)
			{
				yield return each;
				foreach (Control inner in all(each))
					yield return inner;
			}
		}

		// The first node of the kind shown in the data tab's property grid as the tab's debug view
		// (its context menu) shows a node: every field of the kind, through its structure vertex.
		static DsetaPropertyGrid structure(MainWindowForm form, string kind)
		{
			return structure(form, dataTab(form), kind);
		}

		// The empty solution's data tab, opened on J) Displaying > Colors.
		static TreeViewAndGridControl dataTab(MainWindowForm form)
		{
			Control c = showing<DsetaDataGrid>(form, "J) Displaying", "Colors");
			while (!(c is TreeViewAndGridControl))
				c = c.Parent;
			return (TreeViewAndGridControl)c;
		}

		static DsetaPropertyGrid structure(MainWindowForm form, TreeViewAndGridControl control, string kind)
		{
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(control.NodeSet))
			{
				Norrizo.Ralvivia.WritableNodeSet.Node node = control.RuleSet.WritableNodeSet.Convert(control.NodeSet.FindKind(kind, t).GetAllNodes(t)[0]).GetBufferedNode();
				// The filler is internal to the main window's assembly.
				Type filler = typeof(TreeViewAndGridControl).Assembly.GetType("Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid.RuleSetPropertyGridFiller");
				MethodInfo create = Array.Find(filler.GetMethods(), m => m.Name == "CreatePropertyGrid" && m.IsStatic && m.GetParameters().Length == 7);
				DsetaPropertyGrid grid = (DsetaPropertyGrid)create.Invoke(null, new object[] { control, control.GuiWayExplorer.CreateDebugStructureWays(node.Kind.Kind_, t), node,
					Enum.ToObject(create.GetParameters()[3].ParameterType, 1), null, form, (Norrizo.Ralvivia.Multithreading.BaseTransaction)t });
				control.ChangeViewDisplayer(grid);
				grid.InitAfterLayout(t);
				return grid;
			}
		}

		static object valueOf(DsetaPropertyGrid grid, string kind, string field)
		{
			NodeSet nodeSet = grid.Connection.RuleSet.WritableNodeSet.NodeSet;
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
			{
				Kind k = nodeSet.FindKind(kind, t);
				Node node = k.GetAllNodes(t)[0];
				foreach (Property p in k.GetProperties(t))
					if (p is Field && ((Field)p).GetCode(t) == field)
						return node.GetValue((Field)p, t);
			}
			return null;
		}

		// The editing manager the grid built for the column of that header.
		internal static object manager(DsetaPropertyGrid grid, string header)
		{
			foreach (ColumnContainer container in (IEnumerable<ColumnContainer>)typeof(PropertyGridManager).GetProperty("ColumnContainers", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid.PropertyGridManager))
				foreach (Norrizo.Ralvivia.RuleSetProcessor.IColumn column in container.Columns)
					if ((column as Column)?.Header == header)
						return field<object>(column, "columnManager");
			return null;
		}

		// Types the text in the box as the user does (the first key press clears a null value's mark).
		static void type(Form form, TextBox box, string text)
		{
			form.Activate();
			box.Focus();
			pump(() => box.Focused);
			typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyPressEventArgs(text[0]) });
			box.Text = text;
			typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
		}

		// Apply, once the grid enables it (the grid's errors otherwise).
		static void apply(DsetaPropertyGrid grid)
		{
			Button apply = field<Button>(grid, "buttonApply");
			pump(() => apply.Enabled);
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(grid.Connection.RuleSet.WritableNodeSet.NodeSet))
				Assert.True(apply.Enabled, grid.Errors(t) + grid.MandatoryErrors(t));
			apply.PerformClick();
		}

		[Fact]
		public void DateTimeEditorWritesTheChosenDate()
		{
			using (MainWindowForm form = started())
			{
				// A date-time field of the structure: its minimum value, chosen in the date editor.
				DsetaPropertyGrid grid = structure(form, "DateTimeField");
				DateTimeControl minimum = (DateTimeControl)Array.Find(new List<Control>(all(grid)).ToArray(), each => each is DateTimeControl);
				form.Activate();
				minimum.Focus();
				pump(() => minimum.ContainsFocus);
				DateTime chosen = new DateTime(2010, 5, 17, 8, 30, 0);
				((DevExpress.XtraEditors.DateEdit)minimum.Controls.Find("dateEdit", true)[0]).EditValue = chosen;
				apply(grid);
				Assert.Equal(chosen, valueOf(grid, "DateTimeField", "MinValue"));
			}
		}

		[Fact]
		public void RankEditorWritesTheTypedRank()
		{
			using (MainWindowForm form = started())
			{
				// A key kind of the structure: its rank among its link kind's keys, typed in a text box.
				DsetaPropertyGrid grid = structure(form, "KeyKind");
				int rank = Convert.ToInt32(valueOf(grid, "KeyKind", "Rank"));
				TextBox box = (TextBox)Array.Find(new List<Control>(all(grid)).ToArray(), each => each is TextBox && each.Text == rank.ToString());
				type(form, box, (rank + 1).ToString());
				apply(grid);
				Assert.Equal(rank + 1, Convert.ToInt32(valueOf(grid, "KeyKind", "Rank")));
			}
		}

		[Fact]
		public void PasswordEditorWritesTheHashOfThePasswordTypedTwice()
		{
			using (MainWindowForm form = started())
			{
				// The rule set's access: its password, typed in the box and its confirmation, is stored salted and hashed.
				DsetaPropertyGrid grid = structure(form, "Access");
				object password = manager(grid, "Password");
				Assert.Equal("PasswordColumnManager", password.GetType().Name);
				List<Control> boxes = new List<Control>(all(field<PasswordControl>(password, "columnDisplayerControl").MainControl)).FindAll(each => each is TextBox);
				type(form, (TextBox)boxes[0], "s3cret");
				type(form, (TextBox)boxes[1], "s3cret");
				apply(grid);
				byte[] stored = Convert.FromBase64String((string)valueOf(grid, "Access", "Password"));
				byte[] hash = Norrizo.Tools.Common.SecurityProvider.CreateHashPassword("s3cret", Norrizo.Tools.Common.SecurityProvider.RetrieveSalt(stored));
				Assert.Equal(Convert.ToBase64String(hash), Convert.ToBase64String(stored, stored.Length - hash.Length, hash.Length));
			}
		}

		// The empty solution opened, a right click on the group's edge node in the tree, its context menu's insert entry:
		// the new node in the property grid (click clicks the edge node again as the user does).
		static DsetaPropertyGrid inserted(MainWindowForm form, string group, string edge, out Action<MouseButtons> click)
		{
			TreeViewAndGridControl control = dataTab(form);
			System.Windows.Forms.TreeNode parent = control.TreeView.Nodes.Cast<System.Windows.Forms.TreeNode>().First(each => each.Text.Trim() == group);
			parent.Expand();
			pump(() => parent.IsExpanded);
			Func<System.Windows.Forms.TreeNode> node = () => parent.Nodes.Cast<System.Windows.Forms.TreeNode>().First(each => each.Text.Trim() == edge);
			click = button =>
			{
				System.Drawing.Rectangle bounds = node().Bounds;
				mouseDown(control.TreeView, button, bounds.X + 5, bounds.Y + 5);
				typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control.TreeView, new object[] { new MouseEventArgs(button, 1, bounds.X + 5, bounds.Y + 5, 0) });
			};
			node().EnsureVisible();
			pump(() => true);
			click(MouseButtons.Right);
			ContextMenuStrip menu = field<ContextMenuStrip>(control, "contextMenuStrip");
			pump(() => menu.Visible);
			ToolStripItem insert = menu.Items[0];
			menu.Close();
			insert.PerformClick();
			pump(() => control.RightPanel.Controls.Count > 0 && control.RightPanel.Controls[0] is DsetaPropertyGrid);
			return (DsetaPropertyGrid)control.RightPanel.Controls[0];
		}

		[Fact]
		public void EncryptedPasswordEditorWritesThePasswordEncryptedAndReadsItBack()
		{
			using (MainWindowForm form = started())
			{
				// A new SQL service, inserted from the tree's context menu on the external services (their grid shows no empty list).
				Action<MouseButtons> click;
				DsetaPropertyGrid grid = inserted(form, "L) External Services", "External services", out click);
				foreach (string header in new[] { "Name", "Server", "Database", "Login" })
					type(form, (TextBox)field<Control>(manager(grid, header), "columnDisplayerControl").Controls.Find("textBox", true)[0], "my" + header);
				// The password, typed twice, is stored encrypted with the rule set's public key: its private key decrypts it.
				object password = manager(grid, "Password");
				Assert.Equal("EncryptedPasswordColumnManager", password.GetType().Name);
				List<Control> boxes = new List<Control>(all(field<PasswordControl>(password, "columnDisplayerControl").MainControl)).FindAll(each => each is TextBox);
				type(form, (TextBox)boxes[0], "s3cret");
				type(form, (TextBox)boxes[1], "s3cret");
				apply(grid);
				string stored = (string)valueOf(grid, "SqlService", "Password");
				Assert.Equal("s3cret", Norrizo.Tools.Common.SecurityProvider.DecryptPassword(stored, (string)valueOf(grid, "RootPrivate", "RsaPrivateKeyXml")));
				// Opened again from the services' grid (F4), the editor holds the stored password, unchanged.
				Control panel = grid.Parent;
				click(MouseButtons.Left);
				pump(() => panel.Controls.Count > 0 && panel.Controls[0] is DsetaDataGrid);
				DsetaDataGrid dataGrid = (DsetaDataGrid)panel.Controls[0];
				dataGrid.advBandedGridView.FocusedRowHandle = 0;
				typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(field<DevExpress.XtraGrid.GridControl>(dataGrid, "gridControl"), new object[] { new KeyEventArgs(Keys.F4) });
				pump(() => field<DsetaPropertyGrid>(dataGrid, "propertyGrid") != null);
				ColumnManager reopened = (ColumnManager)manager(field<DsetaPropertyGrid>(dataGrid, "propertyGrid"), "Password");
				DateTime settled = DateTime.Now.AddSeconds(1);
				pump(() => DateTime.Now > settled);
				Assert.Equal(stored, reopened.DisplayedValue);
				Assert.Equal(Norrizo.Ralvivia.RuleSetProcessor.ColumnState.Unchanged, reopened.ColumnState);
			}
		}

		[Fact]
		public void HyperlinkEditorOfAStringPropertyAddedByTheArchitectWritesTheTypedLink()
		{
			using (MainWindowForm form = started())
			{
				// The architect inserts a string field among the role's properties (Synthesis > Kinds > Role), from the tree's context menu.
				TreeViewAndGridControl control = dataTab(form);
				System.Windows.Forms.TreeNode properties = control.TreeView.Nodes.Cast<System.Windows.Forms.TreeNode>().First(each => each.Text.Trim() == "Synthesis");
				foreach (string text in new[] { "Kinds", "Role", "Property groups", "Properties" })
				{
					properties.Expand();
					pump(() => properties.IsExpanded);
					properties = properties.Nodes.Cast<System.Windows.Forms.TreeNode>().First(each => each.Text.Trim() == text);
				}
				properties.EnsureVisible();
				pump(() => true);
				mouseDown(control.TreeView, MouseButtons.Right, properties.Bounds.X + 5, properties.Bounds.Y + 5);
				typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control.TreeView, new object[] { new MouseEventArgs(MouseButtons.Right, 1, properties.Bounds.X + 5, properties.Bounds.Y + 5, 0) });
				ContextMenuStrip menu = field<ContextMenuStrip>(control, "contextMenuStrip");
				pump(() => menu.Visible);
				Func<ToolStripItemCollection, IEnumerable<ToolStripItem>> items = null;
				items = each => each.OfType<ToolStripMenuItem>().SelectMany(item => new ToolStripItem[] { item }.Concat(items(item.DropDownItems)));
				ToolStripItem stringField = items(menu.Items).First(item => item.Text == "'Field' ('String')");
				menu.Close();
				stringField.PerformClick();
				pump(() => control.RightPanel.Controls[0] is DsetaPropertyGrid);
				DsetaPropertyGrid grid = (DsetaPropertyGrid)control.RightPanel.Controls[0];
				type(form, (TextBox)field<Control>(manager(grid, "Code"), "columnDisplayerControl").Controls.Find("textBox", true)[0], "Homepage");
				// Its editor, chosen in the list of editors.
				DevExpress.XtraEditors.ImageComboBoxEdit editor = field<DevExpress.XtraEditors.ImageComboBoxEdit>(field<SingleComboBoxControl>(manager(grid, "Node Editor"), "columnDisplayerControl"), "comboBox");
				form.Activate();
				editor.Focus();
				pump(() => editor.ContainsFocus);
				editor.SelectedItem = editor.Properties.Items.Cast<object>().First(item => item.ToString() == "Hyperlink");
				string insert = field<Button>(grid, "buttonApply").Text;
				apply(grid);
				// Inserted, the property is shown again for update once the tree has settled.
				pump(() => field<Button>(grid, "buttonApply").Text != insert);
				DateTime settled = DateTime.Now.AddSeconds(5);
				pump(() => DateTime.Now > settled);
				// A role in the debug view: the new field in the hyperlink editor, a link typed in it.
				grid = structure(form, control, "Role");
				object hyperlink = manager(grid, "Homepage");
				Assert.Equal("HyperlinkFieldManager", hyperlink.GetType().Name);
				type(form, field<TextBox>(field<HyperlinkControl>(hyperlink, "columnDisplayerControl"), "textBox"), "http://www.example.org/");
				apply(grid);
				Assert.Equal("http://www.example.org/", valueOf(grid, "Role", "Homepage"));
			}
		}

		[Fact]
		public void ImageEditorWritesTheFileChosenInItsOpenDialog()
		{
			using (MainWindowForm form = started())
			{
				// A new theme, inserted from the tree's context menu: its grid background image, a PNG chosen in the editor's open dialog.
				// Mono's open dialog starts on the desktop folder and stops with a message box where there is none.
				System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
				string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ralvivia-background.png");
				using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(6, 4))
				{
					bitmap.SetPixel(1, 2, System.Drawing.Color.Red);
					bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Png);
				}
				Action<MouseButtons> click;
				DsetaPropertyGrid grid = inserted(form, "J) Displaying", "Themes", out click);
				type(form, (TextBox)field<Control>(manager(grid, "Name"), "columnDisplayerControl").Controls.Find("textBox", true)[0], "Dark");
				ImageControl image = field<ImageControl>(manager(grid, "Grid background image"), "columnDisplayerControl");
				Timer timer = new Timer { Interval = 300 };
				timer.Tick += delegate
				{
					Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(each => each != form && each.Visible);
					if (dialog == null)
						return;
					timer.Stop();
					all(dialog).First(each => each is ComboBox && ((ComboBox)each).DropDownStyle == ComboBoxStyle.DropDown).Text = file;
					((Button)all(dialog).First(each => each is Button && each.Text == "Open")).PerformClick();
				};
				timer.Start();
				form.Activate();
				Button open = (Button)image.Controls.Find("buttonOpenFile", true)[0];
				open.Focus();
				pump(() => open.Focused);
				open.PerformClick();
				timer.Dispose();
				apply(grid);
				using (System.Drawing.Bitmap stored = new System.Drawing.Bitmap(new System.IO.MemoryStream((byte[])valueOf(grid, "Theme", "GridBackgroundImage"))))
				{
					Assert.Equal(new System.Drawing.Size(6, 4), stored.Size);
					Assert.Equal(System.Drawing.Color.Red.ToArgb(), stored.GetPixel(1, 2).ToArgb());
				}
			}
		}

		[Fact]
		public void ChildLinkNodesEditorLinksTheCheckedNode()
		{
			using (MainWindowForm form = started())
			{
				// A default icon, opened from the icons grid's menu: the icon filters it belongs to, checked in a list.
				DsetaDataGrid icons = showing<DsetaDataGrid>(form, "J) Displaying", "Default Icons");
				DevExpress.XtraGrid.GridControl gridControl = field<DevExpress.XtraGrid.GridControl>(icons, "gridControl");
				System.Drawing.Rectangle cell = gridControl.GetCellDisplayRectangle(0, 0, true);
				mouseDown(gridControl, MouseButtons.Right, cell.X + 2, cell.Y + 2);
				ContextMenuStrip menu = field<ContextMenuStrip>(icons, "contextMenuStripCancelChange");
				pump(() => menu.Visible);
				menu.Close();
				field<ToolStripMenuItem>(icons, "menuItemShowPanel2").PerformClick();
				pump(() => field<DsetaPropertyGrid>(icons, "propertyGrid") != null);
				DsetaPropertyGrid grid = field<DsetaPropertyGrid>(icons, "propertyGrid");
				ChildLinkNodesControl filters = (ChildLinkNodesControl)Array.Find(new List<Control>(all(grid)).ToArray(), each => each is ChildLinkNodesControl);
				CheckedListBox list = field<CheckedListBox>(filters, "control");
				int filter = Enumerable.Range(0, list.Items.Count).First(i => !list.GetItemChecked(i));
				Node icon = grid.Node.Node_, chosen = ((Norrizo.Ralvivia.WritableNodeSet.Node)((Norrizo.Tools.Gui.ImageSuppliedListBoxItem)list.Items[filter]).Tag).Node_;
				form.Activate();
				list.Focus();
				pump(() => list.Focused);
				list.SetItemChecked(filter, true);
				apply(grid);
				NodeSet nodeSet = grid.Connection.RuleSet.WritableNodeSet.NodeSet;
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
					Assert.Contains(nodeSet.FindKind("IconFiltering", t).GetAllNodes(t), link => link.GetParents(t).Contains(icon) && link.GetParents(t).Contains(chosen));
			}
		}

		[Fact]
		public void ParentEditorShowsTheParentOfAStoredNodeReadOnly()
		{
			using (MainWindowForm form = started())
			{
				// A kind's incoming events, as the data tab shows them with the kind: their parent, the kind, in a combo box a stored node cannot change.
				DsetaPropertyGrid grid = showing<DsetaPropertyGrid>(form, "I ) Business Logic", "Incoming Events on Kinds", "Role (Incoming Events)");
				object parent = manager(grid, "Kind");
				Assert.Equal("ReadOnlyParent1RelationManager", parent.GetType().Name);
				DevExpress.XtraEditors.ImageComboBoxEdit box = field<DevExpress.XtraEditors.ImageComboBoxEdit>(field<SingleComboBoxControl>(parent, "columnDisplayerControl"), "comboBox");
				Assert.True(box.Properties.ReadOnly);
				Assert.Equal("Role (Incoming Events)", box.SelectedItem.ToString());
				Assert.Equal(grid.Node, ((ColumnManager)parent).DisplayedValue);
			}
		}

		[Fact]
		public void ParentEditorOfAStoredNodeIsReadOnlyInItsDebugView()
		{
			using (MainWindowForm form = started())
			{
				// A colour in the debug view: its parent, the root, in a combo box a stored node cannot change.
				DsetaPropertyGrid grid = structure(form, "Color");
				object parent = manager(grid, "Root");
				Assert.Equal("ReadOnlyParent1RelationManager", parent.GetType().Name);
				Assert.True(field<DevExpress.XtraEditors.ImageComboBoxEdit>(field<SingleComboBoxControl>(parent, "columnDisplayerControl"), "comboBox").Properties.ReadOnly);
			}
		}

		[Fact]
		public void KeyEditorOfAStoredLinkIsReadOnlyInItsDebugView()
		{
			using (MainWindowForm form = started())
			{
				// An icon filtering (a link) in the debug view: its icon, a key it cannot change, in a read-only combo box.
				DsetaPropertyGrid grid = structure(form, "IconFiltering");
				object icon = manager(grid, "Icon");
				Assert.Equal("ReadOnlyKeyKindManager", icon.GetType().Name);
				Assert.True(field<DevExpress.XtraEditors.ImageComboBoxEdit>(field<SingleComboBoxControl>(icon, "columnDisplayerControl"), "comboBox").Properties.ReadOnly);
			}
		}

		[Fact]
		public void KeyOfAStructureNodeIsHeadedByItsCodeWhereTheKindNamesNoKey()
		{
			using (MainWindowForm form = started())
			{
				// The color kind names no key: its key's row in the structure view takes the key's code as name and header.
				DsetaPropertyGrid grid = structure(form, "Color");
				Assert.Equal("Code_StringKey", ((ColumnManager)manager(grid, "Code")).NameIndexer(null));
			}
		}

		[Fact]
		public void NumberEditorTakesTheMinusOfANegativeValue()
		{
			// An int field's editor allows negative values: a typed minus is kept.
			using (TextBoxControl box = new TextBoxControl(new Norrizo.Tools.Gui.MessageManager(new Norrizo.Tools.Gui.ExtendedToolTip(500, 5000)), ColumnNumericType.Int, false))
			{
				box.InitTextBoxValidation(true, true, true, "IntField");
				KeyPressEventArgs minus = new KeyPressEventArgs('-');
				typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box.Controls.Find("textBox", true)[0], new object[] { minus });
				Assert.False(minus.Handled);
			}
		}
	}
}
