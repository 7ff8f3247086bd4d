/*
 * Handles folder-path columns like any string column, but after each reset of the displayed value
 * it checks the path on disk. When a non-empty path names no existing directory, it logs a
 * localized warning and leaves the value unchanged.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Internationalization;
using StringField = Norrizo.Ralvivia.Data.StringField;

namespace Norrizo.Ralvivia.ClientControls
{
    internal class FolderBrowserColumnManager : StringFieldManager
    {
		public FolderBrowserColumnManager(Column column, StringField field, ITextBoxControl textBoxControl, BaseTransaction transaction)
			: base(column, field, textBoxControl, transaction)
		{
		}

		public override void ResetDisplayedValue(BaseTransaction transaction)
		{
			base.ResetDisplayedValue(transaction);
				
			string filePath = (string)DisplayedValue;
			// Null or empty paths are accepted without a check.
			if (!(string.IsNullOrEmpty(filePath) || System.IO.Directory.Exists(filePath)))
			{
				string msg = string.Format(Internationalization.Properties.Resources.FolderNotFound, filePath);
				Log.Warning(msg);
			}
		}
    }
}
