/*
 * A dialog that edits LazyLoadingParams through the control it hosts. The constructor seeds the
 * control, and the property reads and writes through it. The OK and Cancel buttons set
 * DialogResult and close the dialog.
 */
using System;
using System.Windows.Forms;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.ClientControls.FormTools {
	public partial class LazyLoadingParamsForm : Form {
		public LazyLoadingParamsForm(LazyLoadingParams lazyLoadingParams) {
			InitializeComponent();
			lazyLoadingParamsControl.LazyLoadingParams = lazyLoadingParams;
		}
		public LazyLoadingParams LazyLoadingParams {
			get { return lazyLoadingParamsControl.LazyLoadingParams; }
			set { lazyLoadingParamsControl.LazyLoadingParams = value; }
		}
		private void buttonOk_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.Cancel;
			Close();
		}

	}
}
