/*
 * A Windows Forms user control that edits lazy-loading settings through an enable check box, an
 * automatic check box, low and high threshold spinners and a threshold-unit drop-down. The
 * LazyLoadingParams property is the only data path: its getter builds a fresh LazyLoadingParams
 * from the controls, and its setter pushes one back into them. The constructor must run
 * InitializeComponent first, then fill the unit drop-down from the enum, then load
 * LazyLoadingParams.Default, because the setter selects among items already in the list. Every
 * change handler raises LazyLoadingParamsChanged, and the two check boxes also enable or disable
 * the controls beneath them.
 */
#region namespaces

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.ClientControls;
using System;
using System.Windows.Forms;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Internationalization.Properties;

#endregion namespaces

namespace Norrizo.Ralvivia.ClientControls.ControlTools
{
	/// <summary>
	/// Contrôle d'édition des paramètres de chargement à la demande.
	/// </summary>
	public class LazyLoadingParamsControl : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Contains the automatic check box, the unit drop-down, the label and both spinners; its
        /// Enabled follows the enable check box, so unchecking that box greys all of them at once.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxLazyLoading;
        private System.Windows.Forms.Label labelThresholds;
        private System.Windows.Forms.NumericUpDown numericUpDownHighThreshold;
        private System.Windows.Forms.NumericUpDown numericUpDownLowThreshold;
        private System.Windows.Forms.CheckBox checkBoxLazyLoadingEnabled;
        private System.Windows.Forms.ComboBox comboBoxThresholdTypes;
        private System.Windows.Forms.CheckBox checkBoxAutomatic;

        #region properties

        /// <summary>
        /// handles the LazyLoading parameters for a view.
        /// </summary>
        public LazyLoadingParams LazyLoadingParams
        {
            // Builds a new object on each call, so the result is a snapshot: changing it later
            // does not touch the controls.
            get 
            {
                LazyLoadingParams result = new LazyLoadingParams();
                result.LazyLoadingMode = checkBoxLazyLoadingEnabled.Checked ? LazyLoadingMode.On : LazyLoadingMode.Off;
                result.Automatic = checkBoxAutomatic.Checked;
                // The decimal value is cast to int, dropping any fraction; the Maximum of 1000000
                // set in InitializeComponent keeps it well inside int range.
                result.LowThreshold = (int)numericUpDownLowThreshold.Value;
                result.HighThreshold = (int)numericUpDownHighThreshold.Value;
                // Tag holds the LazyLoadingThresholdType stored by the constructor, so this cast
                // needs an item to be selected.
                result.ThresholdType = (LazyLoadingThresholdType)((ComboBoxItem)comboBoxThresholdTypes.SelectedItem).Tag;
                return result;
            }
            // Each write that changes a control fires that control's change handler, so one
            // assignment can raise LazyLoadingParamsChanged several times, once per changed
            // control.
            set
            {
                // A null value is ignored and leaves the controls as they are.
                if (value != null)
                {
                    // Selects the item whose Tag equals the requested type; if none matches, the
                    // previous selection stays.
                    foreach (ComboBoxItem item in comboBoxThresholdTypes.Items)
                    {
                        if((LazyLoadingThresholdType)item.Tag == value.ThresholdType)
                        {
                            comboBoxThresholdTypes.SelectedItem = item;
                            break;
                        }
                    }
                    // NumericUpDown throws ArgumentOutOfRangeException for a value outside its
                    // Minimum to Maximum range, so thresholds above 1000000 are rejected here.
                    numericUpDownLowThreshold.Value = value.LowThreshold;
                    numericUpDownHighThreshold.Value = value.HighThreshold;
                    checkBoxLazyLoadingEnabled.Checked = (value.LazyLoadingMode == LazyLoadingMode.On);
                    checkBoxAutomatic.Checked = value.Automatic;
                }
            }
        }

        /// <summary>
        /// true if the controls are editable
        /// </summary>
        public bool Enabled
        {
            // Reads and writes only the enable check box's Enabled; the group box keeps its own
            // state, which is driven by that check box's Checked value.
            get { return checkBoxLazyLoadingEnabled.Enabled; }
            set {checkBoxLazyLoadingEnabled.Enabled = value;}
        }

        /// <summary>
        /// Carries no data, so subscribers read LazyLoadingParams to obtain the new values.
        /// </summary>
        public event EventHandler LazyLoadingParamsChanged;


        #endregion properties

        /// <summary>
        /// Variable governar obligada del diseñador.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// constructor
        /// </summary>
        public LazyLoadingParamsControl()
		{
			// Creates every control field, so it must run before anything below touches them.
			InitializeComponent();

            #region initializes comboBoxThresholdTypes
            // Adds one item per enum value in Enum.GetValues order, labelled from Resources and
            // tagged with the value itself; a value without a case here gets an empty label.
            foreach (LazyLoadingThresholdType type in Enum.GetValues(typeof(LazyLoadingThresholdType)))
            {
                string text = "";
                switch (type)
                {
                    case LazyLoadingThresholdType.Nodes:
                        text = Resources.LazyLoadingThresholdTypeNodes;
                        break;
                    case LazyLoadingThresholdType.Kilobytes:
                        text = Resources.LazyLoadingThresholdTypeKilobytes;
                        break;
                    case LazyLoadingThresholdType.Megabytes:
                        text = Resources.LazyLoadingThresholdTypeMegabytes;
                        break;
                }
                ComboBoxItem item = new ComboBoxItem(text, type);
                comboBoxThresholdTypes.Items.Add(item);
            }
            #endregion

            // Runs after the list is filled so the setter can find the matching item; nothing has
            // subscribed yet, so the handlers this triggers raise nothing outward.
            LazyLoadingParams = LazyLoadingParams.Default;
        }

        private void checkBoxLazyLoadingEnabled_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Enabling or disabling the group box cascades to every control inside it.
                if (checkBoxLazyLoadingEnabled.Checked)
                {
                    groupBoxLazyLoading.Enabled = true;
                }
                else
                {

                    groupBoxLazyLoading.Enabled = false;
                }
                if (LazyLoadingParamsChanged != null)
                {
                    LazyLoadingParamsChanged(this, EventArgs.Empty);
                }
            }
            catch (Exception err)
            {
                // An exception from the UI update or from a subscriber is logged and not rethrown
                // out of this handler.
                Log.CodeError(err);
            }
        }

        private void numericUpDownLowThreshold_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (LazyLoadingParamsChanged != null)
                {
                    LazyLoadingParamsChanged(this, EventArgs.Empty);
                }
            }
            catch (Exception err)
            {
                Log.CodeError(err);
            }
        }

        private void numericUpDownHighThreshold_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (LazyLoadingParamsChanged != null)
                {
                    LazyLoadingParamsChanged(this, EventArgs.Empty);
                }
            }
            catch (Exception err)
            {
                Log.CodeError(err);
            }
        }

        private void comboBoxThresholdTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (LazyLoadingParamsChanged != null)
                {
                    LazyLoadingParamsChanged(this, EventArgs.Empty);
                }
            }
            catch (Exception err)
            {
                Log.CodeError(err);
            }
        }

        private void checkBoxAutomatic_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the Enabled state changes; the threshold values are kept and are still
                // returned by the getter while automatic is checked.
                numericUpDownLowThreshold.Enabled = !checkBoxAutomatic.Checked;
                numericUpDownHighThreshold.Enabled = !checkBoxAutomatic.Checked;
                comboBoxThresholdTypes.Enabled = !checkBoxAutomatic.Checked;
                labelThresholds.Enabled = !checkBoxAutomatic.Checked;
                
                if (LazyLoadingParamsChanged != null)
                {
                    LazyLoadingParamsChanged(this, EventArgs.Empty);
                }
            }
            catch (Exception err)
            {
                Log.CodeError(err);
            }
        }

        /// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on an explicit Dispose; child controls are
			// released by base.Dispose.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de componentes
		/// <summary> 
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido de este método con el editor de código.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LazyLoadingParamsControl));
            this.groupBoxLazyLoading = new System.Windows.Forms.GroupBox();
            this.checkBoxAutomatic = new System.Windows.Forms.CheckBox();
            this.comboBoxThresholdTypes = new System.Windows.Forms.ComboBox();
            this.labelThresholds = new System.Windows.Forms.Label();
            this.numericUpDownHighThreshold = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownLowThreshold = new System.Windows.Forms.NumericUpDown();
            this.checkBoxLazyLoadingEnabled = new System.Windows.Forms.CheckBox();
            this.groupBoxLazyLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHighThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowThreshold)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxLazyLoading
            // 
            this.groupBoxLazyLoading.AccessibleDescription = null;
            this.groupBoxLazyLoading.AccessibleName = null;
            resources.ApplyResources(this.groupBoxLazyLoading, "groupBoxLazyLoading");
            this.groupBoxLazyLoading.BackgroundImage = null;
            this.groupBoxLazyLoading.Controls.Add(this.checkBoxAutomatic);
            this.groupBoxLazyLoading.Controls.Add(this.comboBoxThresholdTypes);
            this.groupBoxLazyLoading.Controls.Add(this.labelThresholds);
            this.groupBoxLazyLoading.Controls.Add(this.numericUpDownHighThreshold);
            this.groupBoxLazyLoading.Controls.Add(this.numericUpDownLowThreshold);
            this.groupBoxLazyLoading.Font = null;
            this.groupBoxLazyLoading.Name = "groupBoxLazyLoading";
            this.groupBoxLazyLoading.TabStop = false;
            // 
            // checkBoxAutomatic
            // 
            this.checkBoxAutomatic.AccessibleDescription = null;
            this.checkBoxAutomatic.AccessibleName = null;
            resources.ApplyResources(this.checkBoxAutomatic, "checkBoxAutomatic");
            this.checkBoxAutomatic.BackgroundImage = null;
            this.checkBoxAutomatic.Font = null;
            this.checkBoxAutomatic.Name = "checkBoxAutomatic";
            this.checkBoxAutomatic.UseVisualStyleBackColor = true;
            this.checkBoxAutomatic.CheckedChanged += new System.EventHandler(this.checkBoxAutomatic_CheckedChanged);
            // 
            // comboBoxThresholdTypes
            // 
            this.comboBoxThresholdTypes.AccessibleDescription = null;
            this.comboBoxThresholdTypes.AccessibleName = null;
            resources.ApplyResources(this.comboBoxThresholdTypes, "comboBoxThresholdTypes");
            this.comboBoxThresholdTypes.BackgroundImage = null;
            this.comboBoxThresholdTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxThresholdTypes.Font = null;
            this.comboBoxThresholdTypes.FormattingEnabled = true;
            this.comboBoxThresholdTypes.Name = "comboBoxThresholdTypes";
            this.comboBoxThresholdTypes.SelectedIndexChanged += new System.EventHandler(this.comboBoxThresholdTypes_SelectedIndexChanged);
            // 
            // labelThresholds
            // 
            this.labelThresholds.AccessibleDescription = null;
            this.labelThresholds.AccessibleName = null;
            resources.ApplyResources(this.labelThresholds, "labelThresholds");
            this.labelThresholds.Font = null;
            this.labelThresholds.Name = "labelThresholds";
            // 
            // numericUpDownHighThreshold
            // 
            this.numericUpDownHighThreshold.AccessibleDescription = null;
            this.numericUpDownHighThreshold.AccessibleName = null;
            resources.ApplyResources(this.numericUpDownHighThreshold, "numericUpDownHighThreshold");
            this.numericUpDownHighThreshold.Font = null;
            this.numericUpDownHighThreshold.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownHighThreshold.Name = "numericUpDownHighThreshold";
            this.numericUpDownHighThreshold.ValueChanged += new System.EventHandler(this.numericUpDownHighThreshold_ValueChanged);
            // 
            // numericUpDownLowThreshold
            // 
            this.numericUpDownLowThreshold.AccessibleDescription = null;
            this.numericUpDownLowThreshold.AccessibleName = null;
            resources.ApplyResources(this.numericUpDownLowThreshold, "numericUpDownLowThreshold");
            this.numericUpDownLowThreshold.Font = null;
            this.numericUpDownLowThreshold.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownLowThreshold.Name = "numericUpDownLowThreshold";
            this.numericUpDownLowThreshold.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownLowThreshold.ValueChanged += new System.EventHandler(this.numericUpDownLowThreshold_ValueChanged);
            // 
            // checkBoxLazyLoadingEnabled
            // 
            this.checkBoxLazyLoadingEnabled.AccessibleDescription = null;
            this.checkBoxLazyLoadingEnabled.AccessibleName = null;
            resources.ApplyResources(this.checkBoxLazyLoadingEnabled, "checkBoxLazyLoadingEnabled");
            this.checkBoxLazyLoadingEnabled.BackgroundImage = null;
            this.checkBoxLazyLoadingEnabled.Font = null;
            this.checkBoxLazyLoadingEnabled.Name = "checkBoxLazyLoadingEnabled";
            this.checkBoxLazyLoadingEnabled.UseVisualStyleBackColor = true;
            this.checkBoxLazyLoadingEnabled.CheckedChanged += new System.EventHandler(this.checkBoxLazyLoadingEnabled_CheckedChanged);
            // 
            // LazyLoadingParamsControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBoxLazyLoading);
            this.Controls.Add(this.checkBoxLazyLoadingEnabled);
            this.Font = null;
            this.Name = "LazyLoadingParamsControl";
            this.groupBoxLazyLoading.ResumeLayout(false);
            this.groupBoxLazyLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHighThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowThreshold)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
 	}
}
