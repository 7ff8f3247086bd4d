/*
 * A WinForms user control that wraps one CheckBox and maps its three check states to a nullable
 * bool. It re-raises the checkbox's Enter, Leave, CheckStateChanged and Validated notifications as
 * column events for a grid or property grid. Read-only mode does not disable the checkbox. Instead
 * the control remembers a value and puts the checkbox back to it whenever its state changes.
 * AllowNull switches the checkbox's three-state mode, which is the only way the user can produce a
 * null value.
 */
#region

using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;

#endregion

namespace Norrizo.Ralvivia.ClientControls
{
	public class BoolControl : UserControl, IBoolControl, IPropertyGridControl
	{
		private EventHandler columnFocusedChangedEvent;
		private EventHandler columnLeaveEvent;
		private EventHandler columnValidatedEvent;
		private EventHandler columnValueChangedEvent;
		private CheckBox checkBox;
		private bool isReadOnly = false;
		/// <summary>
		/// Value held while read-only. It is captured when ReadOnly is switched on and replaced by
		/// every Value assignment made while read-only.
		/// </summary>
		private bool? readonlyValue = null;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public BoolControl()
		{
			InitializeComponent();
		}

		#region useCase

		/// <summary>
		/// Checked maps to true, Unchecked to false and Indeterminate to null, in both directions.
		/// </summary>
		public bool? Value
		{
			get
			{
				switch(checkBox.CheckState)
				{
					case CheckState.Checked:
						return true;
					case CheckState.Unchecked:
						return false;
					case CheckState.Indeterminate:
						return null;
					default:
						throw new Exception("Unknown checkState!");
				}
			}
			set
			{
				// This must run before CheckState changes below. The assignment raises
				// CheckStateChanged, and onValueChanged would otherwise see a mismatch with the
				// old held value and revert the programmatic change.
				if(isReadOnly)
					readonlyValue = value;
				
				if(value == null)
					checkBox.CheckState = CheckState.Indeterminate;				
				else
				{		
					if(value == false)
						checkBox.CheckState = CheckState.Unchecked;				
					else
						checkBox.CheckState = CheckState.Checked;				
				}
			}
		}

		public bool AllowNull
		{
			get
			{
				return checkBox.ThreeState;
			}
			set
			{
				checkBox.ThreeState = value;
			}
		}

		public bool ReadOnly
		{
			get
			{
				return isReadOnly;		
			}
			set
			{
				// The current value is captured before the flag is raised, so later clicks are
				// reverted to the value shown at the moment of switching.
				if(value)
					readonlyValue = Value;
				
				isReadOnly = value;
			}
		}

		/// <summary>
		/// True when the control itself or any direct child (here the checkbox) has focus.
		/// </summary>
		public bool ColumnFocused
		{
			get
			{
				if(Focused)
					return true;
				foreach(Control c in Controls)
					if(c.Focused)
						return true;
				return false;
			}
		}

		public event EventHandler ColumnValueChanged
		{
			add
			{
				EventHandler original;
				EventHandler assumed;
				// Compare-and-swap loop: it builds the combined delegate from a snapshot and
				// retries if another thread replaced the field in the meantime, so concurrent add
				// or remove calls never lose a handler. The other three events use the same
				// pattern.
				do
				{
					original = columnValueChangedEvent;
					assumed = (EventHandler)Delegate.Combine(original, value);
				} while(!ReferenceEquals(Interlocked.CompareExchange(ref columnValueChangedEvent, assumed, original), original));
			}
			remove
			{
				EventHandler original;
				EventHandler assumed;
				do
				{
					original = columnValueChangedEvent;
					assumed = (EventHandler)Delegate.Remove(original, value);
				} while(!ReferenceEquals(Interlocked.CompareExchange(ref columnValueChangedEvent, assumed, original), original));
			}
		}

		public event EventHandler ColumnGotFocus
		{
			add
			{
				EventHandler original;
				EventHandler assumed;
				do
				{
					original = columnFocusedChangedEvent;
					assumed = (EventHandler)Delegate.Combine(original, value);
				} while(!ReferenceEquals(Interlocked.CompareExchange(ref columnFocusedChangedEvent, assumed, original), original));
			}
			remove
			{
				EventHandler original;
				EventHandler assumed;
				do
				{
					original = columnFocusedChangedEvent;
					assumed = (EventHandler)Delegate.Remove(original, value);
				} while(!ReferenceEquals(Interlocked.CompareExchange(ref columnFocusedChangedEvent, assumed, original), original));
			}
		}

		public event EventHandler ColumnLeave
		{
			add
			{
				EventHandler original;
				EventHandler assumed;
				do
				{
					original = columnLeaveEvent;
					assumed = (EventHandler)Delegate.Combine(original, value);
				} while(!ReferenceEquals(Interlocked.CompareExchange(ref columnLeaveEvent, assumed, original), original));
			}
			remove
			{
				EventHandler original;
				EventHandler assumed;
				do
				{
					original = columnLeaveEvent;
					assumed = (EventHandler)Delegate.Remove(original, value);
				} while(!ReferenceEquals(Interlocked.CompareExchange(ref columnLeaveEvent, assumed, original), original));
			}
		}

		public event EventHandler ColumnValidated
		{
			add
			{
				EventHandler original;
				EventHandler assumed;
				do
				{
					original = columnValidatedEvent;
					assumed = (EventHandler)Delegate.Combine(original, value);
				} while(!ReferenceEquals(Interlocked.CompareExchange(ref columnValidatedEvent, assumed, original), original));
			}
			remove
			{
				EventHandler original;
				EventHandler assumed;
				do
				{
					original = columnValidatedEvent;
					assumed = (EventHandler)Delegate.Remove(original, value);
				} while(!ReferenceEquals(Interlocked.CompareExchange(ref columnValidatedEvent, assumed, original), original));
			}
		}

		/// <summary>
		/// Wired to the checkbox's Enter event. The highlight is always applied, but ColumnGotFocus
		/// is not raised while read-only.
		/// </summary>
		private void onGotFocus(object sender, EventArgs e)
		{
			checkBox.BackColor = SystemColors.Highlight;
            if (!isReadOnly 
                && ( columnFocusedChangedEvent != null )
                )
				columnFocusedChangedEvent.Invoke( this, EventArgs.Empty );
		}

		private void onLeave(object sender, EventArgs e)
		{
			// Restores the checkbox to the control's own background. ColumnLeave is raised even
			// when read-only.
			checkBox.BackColor = BackColor;
            if ( columnLeaveEvent != null )
				columnLeaveEvent.Invoke( this, EventArgs.Empty );
		}

		private void onValueChanged(object sender, EventArgs e)
		{
            if ( !isReadOnly )
            {
                if ( columnValueChangedEvent != null )
                    columnValueChangedEvent.Invoke(this, EventArgs.Empty);
            }
            else
            {
                // Reverting assigns Value, which raises CheckStateChanged again and re-enters this
                // handler. The values now match, so the recursion stops. Example: the held value
                // is true and the user clicks to Unchecked; the handler sets Value = true
                // (Checked), and the re-entry sees true == true.
                bool? currentValue = this.Value;

                if (currentValue != this.readonlyValue)
                    this.Value = readonlyValue;
            }
		}

		private void onValidated(object sender, EventArgs e)
		{
            if ( columnValidatedEvent != null )
                columnValidatedEvent.Invoke( this, EventArgs.Empty );
		}

		#endregion

		#region IBoolControl Membres

		bool IBoolControl.Focus()
		{
			return this.Focus();
		}

		bool IBoolControl.Visible
		{
			get
			{
				return this.Visible;
			}
			set
			{
				this.Visible = value;
			}
		}

		/// <summary>
		/// AllowNull is applied before ReadOnly, so the snapshot taken by ReadOnly reads the
		/// checkbox after its three-state mode is set.
		/// </summary>
		public void InitControls(bool allowNull, bool columnReadOnly)
		{
			AllowNull = allowNull;
			ReadOnly = columnReadOnly;
		}

		public void SetToolTip(string caption, ExtendedToolTip toolTip)
		{
		    if (toolTip == null)
		        return;
		    // A null or whitespace-only caption clears the tooltip. Otherwise the text is passed
		    // through StringTools.FormatStringForToolTip first.
		    if (caption == null || caption.TrimEnd().Length == 0)
		        toolTip.SetToolTip(checkBox, null);
		    else
			{
				string toDisplay
					= StringTools.FormatStringForToolTip(caption, 300);
				toolTip.SetToolTip(checkBox, toDisplay);
			}
		}

		#endregion

		#region IPropertyGridControl Membres

		/// <summary>
		/// Read-only state for this control comes from ReadOnly, never from this property.
		/// </summary>
		public bool AlwaysReadOnly
		{
			get { return false; }
		}

        public object GetValue()
		{
			return Value;
		}

		public Control GetControl()
		{
			return this;
		}

		public Control GetControlForMessages()
		{
			return this;
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
            }
			base.Dispose( disposing );
		}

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
            this.checkBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox.Checked = true;
            this.checkBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.checkBox.Location = new System.Drawing.Point(0, 3);
            this.checkBox.Name = "checkBox";
            this.checkBox.Size = new System.Drawing.Size(14, 14);
            this.checkBox.TabIndex = 1;
            this.checkBox.UseVisualStyleBackColor = true;
            this.checkBox.CheckStateChanged += new System.EventHandler(this.onValueChanged);
            this.checkBox.Enter += new System.EventHandler(this.onGotFocus);
            this.checkBox.Leave += new System.EventHandler(this.onLeave);
            this.checkBox.Validated += new System.EventHandler(this.onValidated);
            // 
            // BoolControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBox);
            this.Name = "BoolControl";
            this.Size = new System.Drawing.Size(82, 20);
            this.ResumeLayout(false);

		}	
		#endregion
	}
}
