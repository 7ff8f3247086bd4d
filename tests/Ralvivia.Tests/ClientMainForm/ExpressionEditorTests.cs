/*
 * Exercises the property grid's expression editor. A kind's node label formula is typed key by key
 * with the intellisense list, completed with Enter, applied and read back from the node set.
 * Another test moves through an empty list, and a third loads stand-alone expressions from XML
 * written on one line. key imitates a keystroke by invoking the box's protected key handlers
 * through reflection. pump from GridsTests processes messages until its condition holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientMainForm;
using Norrizo.Ralvivia.ClientMainForm.ExpressionColumn;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.NodeSetWriter;
using Xunit;
using static Ralvivia.Tests.GridsTests;

namespace Ralvivia.Tests
{
	/// <summary>The expression editor of the property grid, with its intellisense list.</summary>
	public class ExpressionEditorTests
	{
		// One key typed in the box as the keyboard sends it: down, the character unless suppressed, up.
		static void key(TextBoxBase box, char typed, Keys code)
		{
			KeyEventArgs down = new KeyEventArgs(code);
			// The handlers are protected, so they are invoked by reflection with the same
			// arguments objects that are checked afterwards.
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { down });
			KeyPressEventArgs press = new KeyPressEventArgs(typed);
			if (!down.SuppressKeyPress)
				typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { press });
			// The character is inserted at the caret only when neither the key down suppressed it
			// nor the key press was handled, as the editor does for Enter.
			if (!down.SuppressKeyPress && !press.Handled)
				box.SelectedText = typed.ToString();
			typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(code) });
			pump(() => true);
		}

		[Fact]
		public void FormulaTypedWithTheIntellisenseListIsAppliedToTheKind()
		{
			using (MainWindowForm form = started())
			{
				// The role kind's node label formula: the user types the source role and a dot, the list
				// offers its members, "Na" narrows it to Name, Enter completes it, Apply stores it.
				DsetaPropertyGrid grid = showing<DsetaPropertyGrid>(form, "Synthesis", "Kinds", "Role");
				ExpressionFieldManager manager = (ExpressionFieldManager)FieldEditorsTests.manager(grid, "Node label formula");
				TextBoxBase box = field<TextBoxBase>(field<ExpressionControl>(manager, "columnDisplayerControl"), "textBoxValue");
				ExpressionHelper helper = field<ExpressionHelper>(manager, "expressionHelper");
				form.Activate();
				box.Focus();
				pump(() => box.Focused);
				// Selecting all first makes the typed text replace whatever formula the kind held.
				box.SelectAll();
				foreach (char typed in "sourceRole")
					key(box, typed, (Keys)char.ToUpper(typed));
				key(box, '.', Keys.Decimal);
				// After the dot the list is shown and holds the Name member of the source role.
				Assert.True(helper.Visible && helper.ListOfExpression.FindStringExact("Name") >= 0);
				key(box, 'N', Keys.N);
				key(box, 'a', Keys.A);
				// Waits until the typed "Na" narrows the list's value to Name.
				pump(() => helper.Value == "Name");
				// Enter completes the word, closes the list and is not inserted itself.
				key(box, '\r', Keys.Return);
				Assert.False(helper.Visible);
				Assert.Equal("sourceRole.Name", box.Text);

				Button apply = field<Button>(grid, "buttonApply");
				pump(() => apply.Enabled);
				apply.PerformClick();
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(grid.Connection.RuleSet.WritableNodeSet.NodeSet))
					Assert.Equal("sourceRole.Name", grid.Node.Node_.GetValue(field<StringField>(manager, "field"), t));

				// The editor hears when its form loses the focus, which closes an open list.
				ExpressionControl control = field<ExpressionControl>(manager, "columnDisplayerControl");
				bool deactivated = false;
				control.FormDesactivated += delegate { deactivated = true; };
				// OnDeactivate is raised on the form holding the editor, which must reach the
				// control's FormDesactivated event.
				typeof(Form).GetMethod("OnDeactivate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control.FindForm(), new object[] { EventArgs.Empty });
				Assert.True(deactivated);
			}
		}

		[Fact]
		public void MovingInAnEmptyIntellisenseListKeepsNothingSelected()
		{
			// A helper created on its own has an empty list. Moving forward or a page back must
			// leave SelectedIndex at -1.
			using (ExpressionHelper helper = new ExpressionHelper(new Norrizo.Ralvivia.RuleSetProcessor.Style { Font = Control.DefaultFont }))
			{
				helper.SelectNextElement();
				helper.SelectPreviousPageElement();
				Assert.Equal(-1, helper.ListOfExpression.SelectedIndex);
			}
		}

		[Fact]
		public void StandAloneExpressionsWrittenWithoutLineBreaksAreAllLoaded()
		{
			NodeSet nodeSet = ComNodeSet.Load(ClientMainFormTests.emptySolutionCopy(), ConstraintsMode.None);
			Norrizo.Ralvivia.WritableNodeSet.WritableNodeSet writableNodeSet = new Norrizo.Ralvivia.WritableNodeSet.WritableNodeSet(new LocalWriter(nodeSet));
			ExpressionParser parser = new ExpressionParser(writableNodeSet);
			// The parser is given the writable node set and then set on it.
			writableNodeSet.ExpressionParser = parser;
			string path = Path.GetTempFileName();
			// The three Expression elements follow each other with no line break or white space
			// between them.
			File.WriteAllText(path, "<CustomExpression>"
				+ "<Expression Name=\"A\" Kind=\"Role\" Type=\"ColumnExpression\">\"a\"</Expression>"
				+ "<Expression Name=\"B\" Kind=\"Role\" Type=\"ColumnExpression\">\"b\"</Expression>"
				+ "<Expression Name=\"C\" Kind=\"Role\" Type=\"ColumnExpression\">\"c\"</Expression>"
				+ "</CustomExpression>");
			List<string> names = new List<string>();
			// Names come back in file order from the expressions loaded for the Role kind.
			foreach (StandAloneExpression expression in StandAloneExpression.LoadExpressions(path, parser, writableNodeSet.FindKind("Role")))
				names.Add(expression.Name);
			Assert.Equal(new[] { "A", "B", "C" }, names);
		}
	}
}
