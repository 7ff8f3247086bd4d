/*
 * Opens several dialogs directly and checks what they read back from their controls or show. Every
 * form is created in a using block so it is disposed. ChangePasswordForm is shown non-modally, so
 * its Cancel button can be clicked in the test. MessageForm.Show blocks until the form closes, so
 * shownMessage starts a WinForms timer before calling it. Because the timer ticks on the same
 * thread inside the modal loop, it can read the message text and close the form.
 */
using System;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientControls.ControlTools;
using Norrizo.Ralvivia.ClientControls.FormTools;
using Norrizo.Ralvivia.Data;
using Norrizo.Tools.Gui;
using Xunit;

namespace Ralvivia.Tests
{
	// The dialogs are built from their designer code and .resx layouts.
	public class DialogsTests
	{
		[Fact]
		public void LazyLoadingParamsComeBackFromTheDialog()
		{
			LazyLoadingParams given = new LazyLoadingParams();
			given.LazyLoadingMode = LazyLoadingMode.On;
			given.Automatic = false;
			given.LowThreshold = 20;
			given.HighThreshold = 80;
			given.ThresholdType = LazyLoadingThresholdType.Kilobytes;
			// No input is given: the params pass into the form's controls and straight back out,
			// so each field must survive that round trip.
			using (LazyLoadingParamsForm form = new LazyLoadingParamsForm(given))
			{
				LazyLoadingParams read = form.LazyLoadingParams;
				Assert.Equal(LazyLoadingMode.On, read.LazyLoadingMode);
				Assert.False(read.Automatic);
				Assert.Equal(20, read.LowThreshold);
				Assert.Equal(80, read.HighThreshold);
				Assert.Equal(LazyLoadingThresholdType.Kilobytes, read.ThresholdType);
			}
		}

		[Fact]
		public void NodeSetChooserKeepsTheChosenSource()
		{
			NodeSetDescription file = new NodeSetDescription();
			file.Source = NodeSetSource.XML;
			file.URI = "atlas.xml";
			using (NodeSetChooserForm form = new NodeSetChooserForm(LoadSaveMode.Load, file))
			{
				Assert.Equal(NodeSetSource.XML, form.Source);
				Assert.Equal("atlas.xml", form.URI);
			}
			NodeSetDescription sql = new NodeSetDescription();
			sql.Source = NodeSetSource.SQL;
			// For the SQL source, only the database name is asserted to be in the URI, not the
			// whole connection string.
			sql.URI = "Server=localhost;Database=atlas;User Id=u;Password=p";
			using (NodeSetChooserForm form = new NodeSetChooserForm(LoadSaveMode.Save, sql))
			{
				Assert.Equal(NodeSetSource.SQL, form.Source);
				Assert.Contains("atlas", form.URI);
			}
		}

		[Fact]
		public void ChangePasswordCancelOnAnUntouchedDialogAborts()
		{
			// Two cases. An untouched dialog answers Cancel with Abort. After text is typed into
			// the old-password box, the same click gives Cancel.
			using (ChangePasswordForm form = new ChangePasswordForm("admin"))
			{
				form.Show();
				Button cancel = (Button)form.Controls.Find("buttonCancel", true)[0];
				cancel.PerformClick();
				Assert.Equal(DialogResult.Abort, form.DialogResult);
			}
			using (ChangePasswordForm form = new ChangePasswordForm("admin"))
			{
				form.Show();
				form.Controls.Find("textBoxOldPassword", true)[0].Text = "secret";
				((Button)form.Controls.Find("buttonCancel", true)[0]).PerformClick();
				Assert.Equal(DialogResult.Cancel, form.DialogResult);
			}
		}

		[Fact]
		public void CopyPasteProgressCountsEveryWarningEvenARepeatedOne()
		{
			using (CopyPasteWaitingForm form = new CopyPasteWaitingForm(null, "copy", "Copying"))
			{
				// The end label is updated right after each call; the identical second warning
				// still raises the count from 1 to 2.
				form.ReportWarning("Lyon was skipped");
				Label end = (Label)form.Controls.Find("labelEndMessage", true)[0];
				Assert.Equal("0 error(s) and 1 warning(s)", end.Text);
				form.ReportWarning("Lyon was skipped");
				Assert.Equal("0 error(s) and 2 warning(s)", end.Text);
			}
		}

		[Fact]
		public void MessageFormShowsTheMessageAndReturnsOk()
		{
			MessageFormDialogResult result = MessageFormDialogResult.Cancel;
			string shown = shownMessage(() => result = MessageForm.Show(null, "Atlas", "The node set was saved.", MessageFormLevel.Information));
			Assert.Contains("The node set was saved.", shown);
			Assert.Equal(MessageFormDialogResult.Ok, result);
			// Without a message, an exception that is no ApplicationErrorException shows the internal-error text.
			shown = shownMessage(() => MessageForm.Show(null, "Atlas", new InvalidOperationException("lost")));
			// The dialog text is trimmed before it is compared with the resource.
			Assert.Equal(Norrizo.Ralvivia.Internationalization.Properties.Resources.InternalErrorTitle, shown.Trim());
		}

		static string shownMessage(Action show)
		{
			string shown = null;
			// A WinForms timer ticks through the message loop that the modal form keeps running,
			// so the tick can find the open MessageForm while show() has not yet returned.
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms)
				{
					if (open is MessageForm)
					{
						// The timer is stopped first so that a later tick does not act on the same
						// form again.
						timer.Stop();
						shown = open.Controls.Find("richTextBoxMessage", true)[0].Text;
						Button ok = (Button)open.AcceptButton;
						// A form without an AcceptButton is closed instead, so show() returns
						// either way. If no MessageForm ever opened, shown stays null.
						if (ok != null)
							ok.PerformClick();
						else
							open.Close();
						break;
					}
				}
			};
			timer.Start();
			show();
			timer.Dispose();
			return shown;
		}
	}
}
