using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.ClientControls
{
    /// <summary>
    /// Champ simple, constitué d'une checkbox permettant de retourner sur une valeur null
    /// </summary>
    public class NullValueCheckBox : UserControl
    {
        /// <summary>
        /// Retourne l'espace horizontal nécessaire à l'affichage de ce contrôle.
        /// </summary>
        public static int HorizontalGap { get { return 2 + 14 + 5 + 5; } }

        private const string cstNullValueImage = "null";
        private const string cstNullValueHoverImage = "null_hover";
        private const string cstNullValueDisabledImage = "null_disabled";
        private const string cstNotNullValueImage = "not_null";
        private const string cstNotNullValueHoverImage = "not_null_hover";
        private const string cstNotNullValueDisabledImage = "not_null_disabled";

        System.ComponentModel.IContainer components = null;
        System.Windows.Forms.ImageList imageList = ImagesRessourcesManager.ImageListForNullValueCheckBox;
        ExtendedToolTip toolTip = null;
        /// <summary>
        /// Constructeur
        /// </summary>
        public NullValueCheckBox()
        {
            InitializeComponent();
            TabStop = false;
            // Sets the field directly rather than through the property, so no
            // NullValueStateChanged event is raised during construction.
            switchToNotNullState();
        }

        /// <summary>
        /// Permet d'utiliser un ToolTip pour informer de l'état du composant.
        /// </summary>
        /// <param name="toolTip"></param>
        public void UseToolTip(ExtendedToolTip toolTip)
        {
            // Passing null stops further tooltip updates but leaves any tooltip already set on the
            // checkbox.
            this.toolTip = toolTip;
            if (this.toolTip != null)
            {
                if (NullValueState == NullValueState.Null)
                    this.toolTip.SetToolTip(checkBox, Resources.NullValueCheckBox_NullState, 1500, 3000);
                else
                    this.toolTip.SetToolTip(checkBox, Resources.NullValueCheckBox_NotNullState, 1500, 3000);
            }
        }

        #region Events
        /// <summary>
        /// Événement levé lorsque le statut de NullValue change.
        /// </summary>
        public event EventHandler NullValueStateChanged;
        #endregion
        /// <summary>
        /// L'état du composant: null ou pas.
        /// </summary>
        NullValueState nullValueState = NullValueState.NotNull;
        /// <summary>
        /// L'état du composant: null ou pas. Une propriété qui bascule d'une valeur à l'autre
        /// active la méthode associée puis lève un événement.
        /// </summary>
        public NullValueState NullValueState
        {
            get { return nullValueState; }
            set
            {
                // Setting the current value again does nothing and raises no event; this also ends
                // the loop where switching the checkbox calls back into this setter.
                if (nullValueState == value)
                    return;
                if (value == NullValueState.NotNull)
                    switchToNotNullState();
                else
                    switchToNullState();
                onNullValueStateChanged();
            }
        }

        /// <summary>
        /// Bascule sur l'état null value: affichage et mainmentien de ce champ dans le dataset
        /// effectué après l'appel de cette méthode.
        /// </summary>
        void switchToNullState()
        {
            nullValueState = NullValueState.Null;
            if (toolTip != null)
                toolTip.SetToolTip(checkBox, Resources.NullValueCheckBox_NullState, 1500, 3000);
            SetAppearanceNull();
        }

        /// <summary>
        /// Bascule sur l'état non null value: affichage et mainmentien de ce champ dans le dataset
        /// effectué après l'appel de cette méthode.
        /// </summary>
        void switchToNotNullState()
        {
            nullValueState = NullValueState.NotNull;
            if (toolTip != null)
                toolTip.SetToolTip(checkBox, Resources.NullValueCheckBox_NotNullState, 1500, 3000);
            SetAppearanceNotNull();
        }

        /// <summary>
        /// Only the checkbox state changes here; nullValueState is untouched, so a caller can show
        /// one look without raising NullValueStateChanged.
        /// </summary>
        public void SetAppearanceNull()
        {
            if (checkBox.CheckState != CheckState.Unchecked)
                checkBox.CheckState = CheckState.Unchecked;
        }

        public void SetAppearanceNotNull()
        {
            if (checkBox.CheckState != CheckState.Checked)
                checkBox.CheckState = CheckState.Checked;
        }

        #region onEvents
        /// <summary>
        /// Lève un événement
        /// </summary>
        void onNullValueStateChanged()
        {
            if (NullValueStateChanged != null)
                NullValueStateChanged(this, EventArgs.Empty);
        }

        #endregion
        #region overridden mouse events

        /// <summary>
        /// Mouse hover
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseHover(EventArgs e)
        {
            try
            {
                base.OnMouseHover(e);
                // Reapplies the current state, which refreshes the tooltip and checkbox state; no
                // hover image is chosen here.
                refreshIcons();
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        /// <summary>
        /// Mouse Leave
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            try
            {
                base.OnMouseLeave(e);
                refreshIcons();
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        /// <summary>
        /// On enabled changed
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            try
            {
                base.OnEnabledChanged(e);
                refreshIcons();
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        /// <summary>
        /// Refresh icons
        /// </summary>
        private void refreshIcons()
        {
            // Calls the switch methods directly, so this never raises NullValueStateChanged.
            if (nullValueState == NullValueState.Null)
            {
                switchToNullState();
            }
            else
            {
                switchToNotNullState();
            }
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means a value is present; unchecked means null.
            if (checkBox.Checked)
                NullValueState = NullValueState.NotNull;
            else
                NullValueState = NullValueState.Null;
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkBox
            // 
            this.checkBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBox.Location = new System.Drawing.Point(0, 8);
            this.checkBox.Name = "checkBox";
            this.checkBox.Size = new System.Drawing.Size(14, 14);
            this.checkBox.TabIndex = 0;
            this.checkBox.UseVisualStyleBackColor = true;
            this.checkBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // NullValueCheckBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Controls.Add(this.checkBox);
            this.MinimumSize = new System.Drawing.Size(14, 14);
            this.Name = "NullValueCheckBox";
            this.Size = new System.Drawing.Size(14, 31);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Drops subscribers so handlers holding this control cannot be called after disposal.
            NullValueStateChanged = null;
            base.Dispose(disposing);
        }

        private System.Windows.Forms.CheckBox checkBox;
        #endregion
    }

    /// <summary>
    /// Définit l'état d'un NullValueCheckBox
    /// </summary>
    public enum NullValueState
    {
        /// <summary>
        /// Null
        /// </summary>
        Null,
        /// <summary>
        /// Not null
        /// </summary>
        NotNull
    }
}
