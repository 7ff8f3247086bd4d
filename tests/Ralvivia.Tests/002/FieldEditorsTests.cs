using System;
using System.Collections.Generic;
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
	/// <summary>The property grid's date-time and rank editors, on the empty solution's structure nodes.</summary>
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
			Control c = showing<DsetaDataGrid>(form, "J) Displaying", "Colors");
			while (!(c is TreeViewAndGridControl))
				c = c.Parent;
			TreeViewAndGridControl control = (TreeViewAndGridControl)c;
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
				form.Activate();
				box.Focus();
				pump(() => box.Focused);
				box.Text = (rank + 1).ToString();
				typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
				apply(grid);
				Assert.Equal(rank + 1, Convert.ToInt32(valueOf(grid, "KeyKind", "Rank")));
			}
		}
	}
}
