using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientMainForm;
using Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid;
using Xunit;
using static Ralvivia.Tests.ClientMainFormTests;

namespace Ralvivia.Tests
{
	/// <summary>The administrator's structure views, on the empty solution.</summary>
	public class StructureViewsTests
	{
		[Fact]
		public void AdministratorOpensTheStructureViewOfAModePrefixLayer()
		{
			using (MainWindowForm form = started(new MainWindowFormStartOptions()))
			{
				form.Show();
				form.SetBounds(0, 0, 1270, 890);
				// The empty solution dropped on the window, opened with the administrator role.
				MethodInfo dropped = typeof(MainWindowForm).GetMethod("control_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance);
				DragEventArgs drop = new DragEventArgs(new DataObject("FileNameW", new[] { emptySolutionCopy() }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
				answering(form, () => dropped.Invoke(form, new object[] { form, drop }), false, true, window =>
				{
					if (!(window is FormRoleItemSelector))
						return false;
					foreach (ListViewItem role in ((ListView)window.Controls.Find("listView", true)[0]).Items)
						role.Selected = role.Text == "Administrator";
					((Button)window.AcceptButton).PerformClick();
					return true;
				});
				TreeViewAndGridControl control = (TreeViewAndGridControl)tabs(form).TabPages[0].Controls[0];
				// The structure way of the iKind_1_1 inheritance layer, whose nodes are mode prefixes.
				TreeNode layer = child(child(control.TreeView.Nodes, "Reference data").Nodes, "iKind_1_1s");
				List<string> seen = answering(form, () => click(control, layer), false, false);
				Assert.Empty(seen);
				DsetaDataGrid grid = Assert.IsType<DsetaDataGrid>(control.RightPanel.Controls[0]);
				// Its nodes, headed by the layer's own key column.
				Assert.Equal(3, grid.advBandedGridView.DataRowCount);
				Assert.Contains(grid.advBandedGridView.Columns, column => column.Caption == "Mode Prefix");
			}
		}
	}
}
