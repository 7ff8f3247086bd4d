/*
 * A user control wrapping one button that raises ButtonTrigged when clicked, and that also serves
 * as a column and property-grid control whose value is always null. The constructor builds the
 * button, hands it to AutoEllipsisManager, and then registers Enter handlers on every child
 * through eventsManager. As a result, focus entering the button is reported as Enter on this
 * control. Visibility is kept in isVisible and reapplied on each layout pass, so SetVisible is the
 * way to show or hide it. Dispose releases components and eventsManager once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Tools.Gui;

namespace Norrizo.Ralvivia.ClientControls
{
    public class ButtonTriggerControl : UserControl, IButtonTriggerControl, IPropertyGridControl, IColumnControl, IDisposable
    {
        private Button button;
        /// <summary>
        /// Holds the Enter handler registrations made by broadcastEvents and is disposed together
        /// with the control.
        /// </summary>
        private Tools.Common.EventsManager eventsManager;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Starts false, so the control is hidden at its first layout until SetVisible(true) is
        /// called.
        /// </summary>
        private bool isVisible = false;
        private bool isDisposed = false;

        public event EventHandler ButtonTrigged;

        public ButtonTriggerControl()
        {
            eventsManager = new Tools.Common.EventsManager();
            // UpdateStyles applies these paint styles before any child is created.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            InitializeComponent();
            // Must come after InitializeComponent, because the button field is null until that
            // runs.
            AutoEllipsisManager.PlugControl(this.button, 1000);
            // Runs after InitializeComponent so that the button is already in Controls and gets
            // hooked; children added later are not covered.
            this.broadcastEvents(this);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button
            // 
            this.button.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button.Location = new System.Drawing.Point(0, 0);
            this.button.Name = "button";
            this.button.Size = new System.Drawing.Size(88, 20);
            this.button.TabIndex = 1;
            this.button.Text = "Button name";
            this.button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button.UseVisualStyleBackColor = true;
            this.button.Click += new System.EventHandler(this.button_Click);
            // 
            // ButtonTriggerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button);
            this.Name = "ButtonTriggerControl";
            this.Size = new System.Drawing.Size(114, 20);
            this.ResumeLayout(false);

        }

        #endregion

        #region Events

        /// <summary>
        /// Recurses depth first through every descendant of control, but not control itself, and
        /// attaches control_Enter to each one's Enter event.
        /// </summary>
        private void broadcastEvents(Control control)
        {
            foreach (Control child in control.Controls)
            {
                eventsManager.Register(child, "Enter", new EventHandler(control_Enter));
                this.broadcastEvents(child);
            }
        }

        private void control_Enter(object sender, EventArgs e)
        {
            try
            {
                // Re-raises the child's Enter as this control's Enter with the same args, so
                // listeners see focus entering the whole control.
                this.OnEnter(e);
            }
            catch (Exception exc)
            {
                // An exception thrown by an Enter listener is logged rather than allowed to escape
                // into the event dispatch.
                Tools.Common.Log.CodeError(exc);
            }
        }

        private void button_Click(object sender, EventArgs e)
        {
            try
            {
                // With no subscribers nothing is raised; the sender passed on is this user
                // control, not the inner button.
                if (ButtonTrigged != null)
                {
                    ButtonTrigged(this, EventArgs.Empty);
                }
            }
            catch (Exception exc)
            {
                Tools.Common.Log.CodeError(exc);
            }
        }

        #endregion

        #region Public members

        public Image ButtonImage
        {
            get
            {
                return button.Image;
            }
            set
            {
                // Null image centres the text but leaves ImageAlign at its last value; a non-null
                // image is centred with the text pushed right.
                if (value == null)
                {
                    button.TextAlign = ContentAlignment.MiddleCenter;
                }
                else
                {
                    button.ImageAlign = ContentAlignment.MiddleCenter;
                    button.TextAlign = ContentAlignment.MiddleRight;
                }
                button.Image = value;
            }
        }

        public Style Style
        {
            set
            {
                if (value != null)
                {
                    // BackColor is nullable here and its Value is read directly.
                    button.BackColor = value.BackColor.Value;
                    button.ForeColor = value.ForeColor;
                    // The height is recomputed only when the font height changes, so restyling
                    // with a same-height font keeps the current size.
                    if (button.Font.Height != value.Font.Height)
                    {
                        this.Height = Style.GetControlHeightFromFont(value.Font);
                    }
                    button.Font = value.Font;
                }
            }
        }

        public HorizontalAlignment? Alignment
        {
            set
            {
                // Null leaves the current text alignment unchanged.
                if (value.HasValue)
                {
                    switch (value.Value)
                    {
                        case HorizontalAlignment.Center:
                            button.TextAlign = ContentAlignment.MiddleCenter;
                            break;
                        case HorizontalAlignment.Left:
                            button.TextAlign = ContentAlignment.MiddleLeft;
                            break;
                        case HorizontalAlignment.Right:
                            button.TextAlign = ContentAlignment.MiddleRight;
                            break;
                    }
                }
            }
        }

        public void SetToolTip(string caption, MessageManager messageManager)
        {
            messageManager.SetToolTip(this, caption);
        }

        /// <summary>
        /// The button holds no editable value, so GetValue returns null and the control never
        /// reports itself read-only.
        /// </summary>
        public bool AlwaysReadOnly
        {
            get
            {
                return false;
            }
        }

        public object GetValue()
        {
            return null;
        }

        public Control GetControl()
        {
            return this;
        }

        public Control GetControlForMessages()
        {
            return this;
        }

        public void SetVisible(bool visible)
        {
            // Acts only on a change, so repeated calls with the same value do nothing.
            if (isVisible != visible)
            {
                isVisible = visible;
                this.Visible = visible;
                button.Visible = visible;
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // On every layout, Visible is forced back to isVisible, which undoes a Visible change
            // made other than through SetVisible.
            if (this.Visible != isVisible)
            {
                this.Visible = isVisible;
                button.Visible = isVisible;
            }
        }

        public void InitCaption(Column column)
        {
            button.Text = column.Name;
        }

        #endregion

        #region Destructors / Dispose

        /// <summary>
        /// Passes false, so only the base Dispose runs from the finalizer.
        /// </summary>
        ~ButtonTriggerControl()
        {
            Dispose(false);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs once, guarded by isDisposed; the base Dispose is called on
            // every path.
            if (disposing)
            {
                if (!this.isDisposed)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                    eventsManager.Dispose();
                    this.isDisposed = true;
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
