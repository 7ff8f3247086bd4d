/*
 * A popup form that edits one property (a field, a state or a key) on several nodes at once and
 * writes the chosen value back through one input buffer. The constructor wraps each node through
 * that buffer, picks an editor control by feature type inside a read transaction, and listens to
 * writer commits so the form closes when an edited node is deleted. Applying (button, Return, or
 * the form losing focus) converts the editor value, writes it to each non-frozen node and sends
 * the buffer asynchronously. The callback then hides the form, reports any error, clears the
 * status strip and disposes the form. Cancelling cancels the buffer and closes the form.
 */
namespace Norrizo.Ralvivia.ClientControls
{
	using System;
	using System.Collections;
	using System.Collections.Generic;

	using System.Windows.Forms;
	using System.Drawing;

	using Norrizo.Tools.Common;
	using Norrizo.Tools.Gui;
	using Norrizo.Ralvivia.Data;
	using Norrizo.Ralvivia.CommunicationData;
	using Norrizo.Ralvivia.Multithreading;
	using Norrizo.Ralvivia.RuleSetProcessor;
	using Norrizo.Ralvivia.WritableNodeSet;

	using Attribute = Norrizo.Ralvivia.Data.Attribute;
	using Field = Norrizo.Ralvivia.Data.Field;
	using State = Norrizo.Ralvivia.Data.State;
	using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
	using TreeNode = Norrizo.Ralvivia.WritableNodeSet.TreeNode;
	using Kind = Norrizo.Ralvivia.WritableNodeSet.Kind;
	using WritableField = Norrizo.Ralvivia.WritableNodeSet.Field;
	using WritableState = Norrizo.Ralvivia.WritableNodeSet.State;
	using Style = Norrizo.Ralvivia.RuleSetProcessor.Style;
	using AfterTransactionCommitDelegate = Norrizo.Ralvivia.CommunicationData.AfterTransactionCommitDelegate;
	using BoolField = Norrizo.Ralvivia.Data.BoolField;
	using DateTimeField = Norrizo.Ralvivia.Data.DateTimeField;
	using DecimalField = Norrizo.Ralvivia.Data.DecimalField;
	using DoubleField = Norrizo.Ralvivia.Data.DoubleField;
	using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
	using IntField = Norrizo.Ralvivia.Data.IntField;
	using Key = Norrizo.Ralvivia.Data.Key;
	using Property = Norrizo.Ralvivia.Data.Property;
	using RankField = Norrizo.Ralvivia.Data.RankField;
	using StringField = Norrizo.Ralvivia.Data.StringField;
	using StringKey = Norrizo.Ralvivia.Data.StringKey;
	using TransactionCommitEventArgs = Norrizo.Ralvivia.CommunicationData.TransactionCommitEventArgs;

	// Property editor form applying one value to several nodes.
	public class MultiNodesEditionForm : System.Windows.Forms.Form
	{
		// Dedicated tooltip for messages with special look&feel.
		private ExtendedToolTip toolTip = new ExtendedToolTip( 500, 30000 );

		// Messages obtained by inner output buffer on some computations.
		private MessageManager messageManager;

		// Nodes to edit together.
		private List<Node> nodes;

		// Property being edited.
		private IKindFeature kindFeature;

		// NodeSet being edited.
		private WritableNodeSet writableNodeSet;

		// Writer to apply changes.
		private InputBuffer buffer;

		// Heap node to set in the buffer.
		private HeapNode roleNode;

		// Icon manager for state editing.
		private IGenericIconManager iconManager;

		// Node naming function.
		private IWritableNodeBaptizer nodeBaptizer;

		// node selector for state editing.
		private INodeSelector nodeSelector;

		// Alphabetic sorting flag.
		private bool alphabeticSorting;

		// Status strip.
		private StatusStrip statusStrip;

		// Status separator.
		private ToolStripSeparator statusSeparator;

		// Status label.
		private ToolStripLabel statusLabel;

		// Inner control to edit the property value.
		private IPropertyGridControl mainControl;

		// Bottom panel holding the buttons.
		private Panel panelButtons;

		// Apply button.
		private Button buttonApply;

		// Cancel button.
		private Button buttonCancel;

		// Dedicated events manager.
		private readonly EventsManager eventsManager = new EventsManager();

		// Blinkers to get user attention.
		private List<BackgroundBlinker> blinkers = new List<BackgroundBlinker>();

		// Relative location with parent.
		private int relativeX = 0;
		/// <summary>
		/// Together with relativeX, this is the offset of this form from formToTrack, captured in
		/// TrackParentMoves and reapplied on each Move of that form.
		/// </summary>
		private int relativeY = 0;
		/// <summary>
		/// Form whose moves drag this form along; it stays null until TrackParentMoves is called.
		/// </summary>
		private Form formToTrack = null;

		// Designer components.
		private System.ComponentModel.IContainer components = null;

		/// <summary>Creates a new instance of MultiNodesEditionForm.</summary>
		/// <param name="kindFeature">Property to edit features.</param>
		/// <param name="nodes">Nodes to edit.</param>
		/// <param name="roleNode">Heap node to set.</param>
		/// <param name="writableNodeSet">WritableNodeSet to edit</param>
		/// <param name="iconManager">Icon manager for enumerations</param>
		/// <param name="nodeBaptizer">Naming function for enumerations</param>
		/// <param name="nodeSelector">node selector for state editing</param>
		/// <param name="statusStrip">Status strip</param>
		/// <param name="alphabeticSorting">True to sort values alphabetically</param>
		/// <param name="title">Title of the property</param>
		/// <param name="showBorder">True to show the popup border</param>
		/// <param name="preferredWidth">Preferred width</param>
		/// <param name="style">To style the control. May be NULL.</param>
		public MultiNodesEditionForm(IKindFeature kindFeature, IEnumerable<Node> nodes, HeapNode roleNode, WritableNodeSet writableNodeSet, IGenericIconManager iconManager,
			IWritableNodeBaptizer nodeBaptizer, INodeSelector nodeSelector, StatusStrip statusStrip, bool alphabeticSorting, string title,
			bool showBorder, int preferredWidth, Norrizo.Ralvivia.RuleSetProcessor.Style style)
		{
			// Init designer components.
			InitializeComponent();

			this.kindFeature = kindFeature;
			this.writableNodeSet = writableNodeSet;
			// One buffer per form: every node edited here is obtained through it, and sendAsync
			// sends it as a whole with roleNode.
			this.buffer = new Norrizo.Ralvivia.WritableNodeSet.InputBuffer( writableNodeSet );
			this.roleNode = roleNode;
			this.iconManager = iconManager;
			this.nodeBaptizer = nodeBaptizer;
			this.nodeSelector = nodeSelector;
			this.alphabeticSorting = alphabeticSorting;
			this.statusStrip = statusStrip;

			// Store buffered node.
			this.nodes = new List<Node>();
			// The form keeps the nodes returned by GetBufferedNode for this buffer, not the
			// caller's nodes, so both the common-value reads and the writes in sendAsync use the
			// buffered nodes.
			foreach( Node node in nodes )
				this.nodes.Add( node.GetBufferedNode( this.buffer ) );

			// Tooltip manager.
			messageManager = new MessageManager( toolTip );

			// Define title.
			Text = title;

			// Init graphic attributes.
			using( ReadableUsableTransaction transaction = new ReadableUsableTransaction( this.writableNodeSet.NodeSet ) )
				initMainControl( showBorder, preferredWidth, style, ( UsableTransaction )transaction );

			// Register for exterior events.
			eventsManager.Register( this.writableNodeSet.Writer.NodeChangeEvents, "AfterTransactionCommit", new AfterTransactionCommitDelegate( NodeChangeEvents_AfterTransactionCommit ) );
		}
		/// <summary>
		/// Runs after commits on the writer. The first deleted node found raises an exception
		/// carrying its text, which is turned into closing the form and showing an error box.
		/// </summary>
		private void NodeChangeEvents_AfterTransactionCommit( TransactionCommitEventArgs args )
		{
			try
			{
				foreach( Node node in nodes )
					if( node.IsDeleted == true )
						throw new ApplicationErrorException( "PropertyGridNodeDeletedMessage", node.ToString() );
			}
			catch( ApplicationErrorException ex )
			{
				// Owner is read before closing, because the message box is shown against it once
				// the form is closed.
				Form owner = this.Owner;
				// The event may arrive off the UI thread. Invoke then blocks until the UI thread
				// runs Close, and AssertOutOfTransaction is called on the node set before that
				// blocking call.
				if( InvokeRequired == true )
				{
					NodeSet.AssertOutOfTransaction( this.writableNodeSet.NodeSet );
					Invoke( new MethodInvoker( Close ) );
				}
				else
					this.Close();
				MessageForm.Show( owner, Internationalization.Properties.Resources.PropertyGridNodeDeletedTitle, ex.Message, MessageFormLevel.Error );
			}
			catch( System.Exception ex )
			{
				// Any other failure is only logged, and the form stays open.
				Log.CodeError( ex );
			}
		}

		// Init the main editor with the right property user interface.
		private void initMainControl( bool showBorder, int preferredWidth, Style style, BaseTransaction transaction )
		{
			// Define a binding column.
			Column column = new Column();
			column.UsableKind = this.kindFeature.Kind;
			column.KindFeature = this.kindFeature;

			// Control to place in the form; the main control when not defined.
			Control editedControl = null;
			// Null is permitted only for attributes whose AllowNull is set; any other feature,
			// such as a key, gets false.
			bool allowNull = (this.kindFeature is Attribute) ? (( Attribute )this.kindFeature).GetAllowNull( transaction ) : false;
			// True only with two or more nodes and an attribute unique in its kind or in its
			// parent, where one non-null value would repeat on every node. For example, 3 nodes
			// with a unique attribute give true, while 1 node gives false. The editor then starts
			// empty and is disabled at the end of this method.
			bool allowOnlyNullValues = (nodes.Count > 1) && (this.kindFeature is Attribute) && ((( Attribute )this.kindFeature).GetUniqueInKind( transaction ) || (( Attribute )this.kindFeature).GetUniqueInParent( transaction ));
			int titleWidth = 0;

			// Init width to show full title.
			if( showBorder == true )
			{
				// Bordered mode sizes the form to the caption text plus 55 pixels; for example, a
				// 120-pixel title gives 175.
				using( Graphics g = this.CreateGraphics() )
					titleWidth = ( int )g.MeasureString( this.Text, this.Font ).Width + 55;
			}
			else
			{
				// Hide border, status bar and bottom area.
				hideBorderAndButtons( preferredWidth );

				// Create labels if needed.
				if( statusLabel == null )
				{
					// Status items are created on first use and added to the caller's strip;
					// buttonApply_Click creates them in the same way if they are still missing.
					statusSeparator = new ToolStripSeparator();
					statusLabel = new ToolStripLabel();
					statusStrip.Items.Add( statusSeparator );
					statusStrip.Items.Add( statusLabel );
				}

				// Show the labels.
				statusSeparator.Visible = true;
				statusLabel.Visible = true;
				// The borderless form hides its buttons, so the keys are hinted in the status
				// strip using the button captions, for example "[Esc: &Cancel | Return: &Apply]".
				statusLabel.Text = string.Format(
					"[Esc: {0} | Return: {1}]",
					buttonCancel.Text,
					buttonApply.Text
				);

				// Init width as preferred.
				titleWidth = preferredWidth;
			}

			// Instantiate the main control.
			if( kindFeature is State ) // Before enumerations because a State is an Enumeration.
			{
				// Instantiate editor.
				this.mainControl = new SingleComboBoxControl();

				// Configure the editor.
				Kind featureKind = this.writableNodeSet.Convert( (( State )this.kindFeature).GetStateKind( transaction ) );
				(( SingleComboBoxControl )this.mainControl).Init( featureKind, new List<ISubVertex>(), this.iconManager, this.nodeBaptizer, this.nodeBaptizer, null, null, ComboBoxBehavior.AlwaysFill, null, this.roleNode, allowNull, this.alphabeticSorting );
				// Common state of the non-frozen nodes, or null when they differ or when only null
				// is allowed.
				Node selectedNode = this.getCommonStateNode( allowOnlyNullValues );
				// Choices come from nodeSelector for the first node and roleNode; when only null
				// is allowed, the combo gets no choices and no selection.
				if( allowOnlyNullValues == false )
				{
					(( SingleComboBoxControl )this.mainControl).UpdateNodes( this.nodeSelector.Select( this.nodes[ 0 ], this.roleNode, transaction ), selectedNode, transaction );
					(( SingleComboBoxControl )this.mainControl).SetSelectedNode( selectedNode, transaction );
				}
				if( style != null )
				{
					(( SingleComboBoxControl )this.mainControl).SetStyle( style, transaction );
				}

				// Define control width and form width accordingly.
				Control control = this.mainControl.GetControl();
				// Width fits the label of the selected state plus 55 pixels and is never below
				// titleWidth. With no common state the measured width is 0, so titleWidth wins.
				using( Graphics g = control.CreateGraphics() )
				{
					int width = 0;
					if( selectedNode != null )
					{
						width = ( int )g.MeasureString( this.nodeBaptizer.GetNodeLabel( this.roleNode, selectedNode, null, transaction ), control.Font ).Width;
					}
					this.Width = Math.Max( width + 55, titleWidth );
				}
			}
			else if( (kindFeature is DoubleField) || (kindFeature is DecimalField) || (kindFeature is IntField) || (kindFeature is RankField) )
			{
				// Numeric kind passed to TextBoxControl through a cast: 3 for double, 2 for
				// decimal, 1 for int and rank. The outer test admits only these four types, so 0
				// is never kept.
				int numericFlag = 0;
				if( (kindFeature is DoubleField) )
				{
					numericFlag = 3;
				}
				else if( (kindFeature is DecimalField) )
				{
					numericFlag = 2;
				}
				else if( (kindFeature is IntField) || (kindFeature is RankField) )
				{
					numericFlag = 1;
				}

				// Instantiate editor.
				this.mainControl = new TextBoxControl( this.messageManager, ( ColumnNumericType )numericFlag, false );

				// Configure the editor
				(( TextBoxControl )this.mainControl).AllowNull = allowNull;
				// The common value is shown as text because the text box holds strings; sendAsync
				// parses it back according to the field type.
				object value = this.getCommonFieldValue( allowOnlyNullValues );
				if( value != null )
				{
					(( TextBoxControl )this.mainControl).Value = value.ToString();
				}
				else
				{
					(( TextBoxControl )this.mainControl).Value = null;
				}
				if( style != null )
				{
					(( TextBoxControl )this.mainControl).SetStyle( style );
				}
				this.Width = titleWidth;
			}
			else if( kindFeature is BoolField )
			{
				// Instantiate editor.
				this.mainControl = new BoolControl();

				// Configure the editor.
				(( BoolControl )this.mainControl).AllowNull = allowNull;
				(( BoolControl )this.mainControl).Value = ( bool? )this.getCommonFieldValue( allowOnlyNullValues );
				// The bool editor is a 16 by 16 control pinned at the right edge, 26 pixels plus
				// the frame width from the form's right side, and a label shows the title; the 15
				// extra pixels widen the form for it.
				this.Width = titleWidth + 15;
				Label titleLabel = new Label();
				titleLabel.TextAlign = ContentAlignment.MiddleLeft;
				if( style != null )
				{
					titleLabel.Font = style.Font;
					titleLabel.BackColor = style.BackColor ?? this.BackColor;
					titleLabel.ForeColor = style.ForeColor;
				}
				titleLabel.Text = this.Text;
				// Setting editedControl makes Init lay out the title label instead of the bool
				// control, which is added to Controls directly below.
				editedControl = titleLabel;
				(( Control )this.mainControl).Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
				(( Control )this.mainControl).Location = new Point( this.Width - SystemInformation.FrameBorderSize.Width - 26, 0 );
				(( Control )this.mainControl).Height = 16;
				(( Control )this.mainControl).Width = 16;
				this.Controls.Add( (( Control )this.mainControl) );
			}
			else if( kindFeature is StringField )
			{
				// Instantiate editor.
				this.mainControl = new TextBoxControl( this.messageManager, ColumnNumericType.None, false );

				// Configure the editor.
				(( TextBoxControl )this.mainControl).AllowNull = allowNull;
				(( TextBoxControl )this.mainControl).Value = ( string )this.getCommonFieldValue( allowOnlyNullValues );
				(( TextBoxControl )this.mainControl).InitGui( this );
				if( style != null )
				{
					(( TextBoxControl )this.mainControl).SetStyle( style );
				}

				// Set text and form width accordingly.
				Control control = this.mainControl.GetControl();
				using( Graphics g = control.CreateGraphics() )
				{
					// Width follows the current text plus 10 pixels, but never below titleWidth.
					int width = ( int )g.MeasureString( (( TextBoxControl )this.mainControl).Value, control.Font ).Width;
					this.Width = Math.Max( width + 10, titleWidth );
				}
			}
			else if( this.kindFeature is DateTimeField )
			{
				// Instantiate editor.
				this.mainControl = new DateTimeControl( messageManager.ToolTip );

				// Configure the editor.
				(( DateTimeControl )this.mainControl).AllowNull = allowNull;
				// Format precedence: an explicit format string first, then hour-only, then
				// date-only, and otherwise full date and time.
				string format = (( DateTimeField )this.kindFeature).GetFormat( transaction );
				if( format != null )
				{
					(( DateTimeControl )this.mainControl).SetFormat( format );
				}
				else if( (( DateTimeField )this.kindFeature).GetHourOnly( transaction ) == true )
				{
					(( DateTimeControl )this.mainControl).SetFormat( DateTimeControl.Format.Time );
				}
				else if( (( DateTimeField )this.kindFeature).GetDateOnly( transaction ) == true )
				{
					(( DateTimeControl )this.mainControl).SetFormat( DateTimeControl.Format.Date );
				}
				else
				{
					(( DateTimeControl )this.mainControl).SetFormat( DateTimeControl.Format.DateTime );
				}
				(( DateTimeControl )this.mainControl).Value = (( DateTime? )this.getCommonFieldValue( allowOnlyNullValues ));
				if( style != null )
				{
					(( DateTimeControl )this.mainControl).Style = style;
				}

				// Set form width.
				this.Width = titleWidth;
			}
			else if( this.kindFeature is Key )
			{
				// Instanciate editor.
				this.mainControl = new TextBoxControl( this.messageManager, (this.kindFeature is StringKey) ? ColumnNumericType.None : ColumnNumericType.Int, false );

				// Configure the editor.
				(( TextBoxControl )this.mainControl).AllowNull = false;
				// A key is shown only when exactly one node is edited; with several nodes the box
				// starts empty and null is not allowed.
				object key = this.getCommonKeyValue();
				if( key != null )
				{
					(( TextBoxControl )this.mainControl).Value = key.ToString();
				}
				else
				{
					(( TextBoxControl )this.mainControl).Value = null;
				}
				if( style != null )
				{
					(( TextBoxControl )this.mainControl).SetStyle( style );
				}
				this.Width = titleWidth;
			}
			else
				throw new NotImplementedException( "Unexpected type of property." );

			// Define control to refere to.
			Control control1 = ( editedControl == null ) ? this.mainControl.GetControl() : editedControl;

			// Init the location.
			this.Init( control1 );

			// Remove width constraints for controls because they are too imprecise somewhere.
			removeMinMaxSize( control1 );

			// Disable edition if there are several nodes.
			if( allowOnlyNullValues == true )
			{
				(( Control )control1).Enabled = false;
			}
		}

		// Value of the property to use.
		private object getCommonFieldValue( bool nullOnly )
		{
			// Frozen nodes are skipped. The first other node's value becomes the reference, and
			// any differing value yields null. For example, 5, 5, 7 give null, while 5, a frozen 7
			// and 5 give 5. If no node is non-frozen, null is returned as well.
			if( nullOnly == true )
			{
				return null;
			}
			object common = null;
			bool commonDefined = false;
			// The feature is mapped into the writable node set so that it can index the buffered
			// nodes.
			WritableField field = ( WritableField )this.writableNodeSet.Convert( (Property)this.kindFeature );
			foreach( Node node in this.nodes )
			{
				if( node.IsFrozen() == true )
				{
					continue;
				}
				object value = node[ field ];
				if( commonDefined == false )
				{
					common = value;
					commonDefined = true;
				}
				else if( object.Equals( common, value ) == false )
				{
					// object.Equals counts two nulls as equal and compares boxed numbers, strings
					// and dates by value.
					return null;
				}
			}
			return common;
		}

		// Key value of the node to use.
		private object getCommonKeyValue()
		{
			if( this.nodes.Count == 1 )
			{
				// Only reached with a single node, which must be a TreeNode for the cast to
				// succeed.
				return ( ( TreeNode )this.nodes[ 0 ] ).Key;
			}
			return null;
		}

		// Common state node of the nodes to use.
		private Node getCommonStateNode( bool nullOnly )
		{
			if( nullOnly == true )
			{
				return null;
			}
			// Same rule as getCommonFieldValue: frozen nodes are ignored, the first remaining
			// state is the reference, and any mismatch gives null.
			Node common = null;
			bool commonDefined = false;
			WritableState state = ( WritableState )this.writableNodeSet.Convert( (Property)this.kindFeature );
			foreach( Node node in this.nodes )
			{
				if( node.IsFrozen() == true )
				{
					continue;
				}
				// States are compared with object.Equals, so Node's own Equals decides whether two
				// nodes count as the same state.
				Node eState = node[ state ];
				if( commonDefined == false )
				{
					common = eState;
					commonDefined = true;
				}
				else if( object.Equals( common, eState ) == false )
				{
					return null;
				}
			}
			return common;
		}

		// Hide border and title.
		private void hideBorderAndButtons( int preferredWidth )
		{
			this.removeMinMaxSize( this );
			this.FormBorderStyle = FormBorderStyle.None;
			this.panelButtons.Height = 0; // Do not trust size changes.
			// Width is capped at preferredWidth and height at 100, after the old limits were
			// cleared on the form and all its children.
			this.MaximumSize = new Size( preferredWidth, 100 );
			// Green becomes both the back color and the transparency key, so the form's own
			// background shows through and only the editor is visible.
			this.BackColor = Color.Green;
			this.TransparencyKey = Color.Green;
			// The buttons stay the form's AcceptButton and CancelButton, so Return and Esc still
			// reach them, but Tab skips them.
			this.buttonApply.TabStop = false;
			this.buttonCancel.TabStop = false;
		}

		protected override void OnLoad( System.EventArgs e )
		{
			// Only a bordered form gets a fixed size. Height adds up the editor, the button panel,
			// the caption and the frame. Width is the larger of the editor's right edge and the
			// two-button span, plus the frame and the form margins. Setting minimum equal to
			// maximum stops resizing.
			if( FormBorderStyle != FormBorderStyle.None )
			{
				Control control = this.mainControl.GetControl();
				int height = control.Height + control.Margin.Vertical;
				height += this.panelButtons.Height + this.panelButtons.Margin.Vertical;
				height += SystemInformation.CaptionHeight + SystemInformation.FrameBorderSize.Height;
				// Span from Apply's left edge to Cancel's right edge; with the designer positions,
				// 168 + 90 − 72 gives 186 before margins are added.
				int buttonsWidth = this.buttonCancel.Right - this.buttonApply.Left;
				buttonsWidth += this.buttonCancel.Margin.Horizontal + this.buttonApply.Margin.Horizontal;
				int width = Math.Max( control.Right + control.Margin.Right, buttonsWidth );
				width += SystemInformation.FrameBorderSize.Width + Margin.Horizontal;
				this.MaximumSize = new Size( width, height );
				this.MinimumSize = new Size( width, height );
			}
			base.OnLoad( e );
		}

		// Remove width constraints for control and its children.
		private void removeMinMaxSize( Control control )
		{
			// An empty Size means no limit in Windows Forms. The recursion clears the limits on
			// every descendant as well.
			control.MinimumSize = new Size();
			control.MaximumSize = new Size();
			foreach( Control child in control.Controls )
			{
				this.removeMinMaxSize( child );
			}
		}

		// Move the form along with the parent.
		public void TrackParentMoves( Form form )
		{
			// The offset comes from the current locations, so this form should already be placed.
			// A null form just stops formToTrack from pointing at the previous one.
			formToTrack = form;
			if( form != null )
			{
				relativeX = Location.X - form.Location.X;
				relativeY = Location.Y - form.Location.Y;
				eventsManager.Register( form, "Move", new EventHandler( form_Move ) );
			}
		}
		private void form_Move( object sender, EventArgs e )
		{
			try
			{
				Location = new Point( formToTrack.Location.X + relativeX, formToTrack.Location.Y + relativeY );
			}
			catch( Exception ex )
			{
				Log.CodeError( ex );
			}
		}

		// Event handler for buttonApply.
		private void buttonApply_Click( object sender, System.EventArgs e )
		{
			// Reached from the button, from Return through AcceptButton, and from OnDeactivate on
			// every loss of focus.
			try
			{
				if( statusStrip != null )
				{
					if( statusLabel == null )
					{
						statusSeparator = new ToolStripSeparator();
						statusLabel = new ToolStripLabel();
						statusStrip.Items.Add( statusSeparator );
						statusStrip.Items.Add( statusLabel );
					}
					statusSeparator.Visible = true;
					statusLabel.Visible = true;
					string nodeText;
					// Names the single node or counts them, for example "3 nodes". With an empty
					// list, the method returns before anything is sent.
					if( this.nodes.Count > 1 )
					{
						nodeText = string.Format( "{0} nodes", nodes.Count );
					}
					else if( this.nodes.Count == 1 )
					{
						nodeText = this.nodes[ 0 ].ToString();
					}
					else
					{
						return;
					}
					statusLabel.Image = Properties.Resources.gear_16;
					statusLabel.Text = Internationalization.Properties.Resources.ApplyingChangesMessage + " (" + nodeText + ")";
					// Invalidate followed by Update repaints the strip immediately, before the
					// send starts.
					statusStrip.Invalidate();
					statusStrip.Update();
				}
				sendAsync();
				// The form stays disabled while the send runs; sendCallback later hides and
				// disposes it.
				this.Enabled = false;
			}
			catch( Exception ex )
			{
				// Conversion or write failures are shown in the status label if it exists. The
				// form is then made visible, activated and focused on the editor, and each child
				// of the editor blinks red once.
				if( statusLabel == null )
				{
					Log.CodeError( ex );
				}
				else
				{
					statusLabel.Image = Properties.Resources.CodeError_16;
					statusLabel.Text = "\"" + this.mainControl.GetValue() + "\": " + ex.Message;
					statusStrip.Invalidate();
					statusStrip.Update();
					if( this.Visible == false )
					{
						this.Visible = true;
					}
					this.Activate();
					this.mainControl.GetControl().Select();
					foreach( BackgroundBlinker blinker in this.blinkers )
					{
						blinker.StartBlinking();
					}
				}
			}
		}
		private void sendAsync()
		{
			// Get the value and type it.
			object value = this.mainControl.GetValue();
			if( this.kindFeature is Field )
			{
				// Type value accordingly.
				WritableField field = ( WritableField )this.writableNodeSet.Convert( ( Property )this.kindFeature );
				// Numeric editors return strings, which are parsed here with the current culture.
				// A bad string throws FormatException, which buttonApply_Click displays.
				if( (this.kindFeature is IntField || this.kindFeature is RankField) && value != null )
				{
					value = int.Parse( ( string )value );
				}
				else if( (this.kindFeature is DoubleField) && value != null )
				{
					value = double.Parse( ( string )value );
				}
				else if( (this.kindFeature is DecimalField) && value != null )
				{
					value = decimal.Parse( ( string )value );
				}

				// Apply edition on all nodes.
				foreach( Node node in this.nodes )
				{
					// Frozen nodes are skipped, matching how the common value ignores them, so
					// they keep their value.
					if( node.IsFrozen() == false )
					{
						node[ field ] = value;
					}
				}
			}
			else if( this.kindFeature is State )
			{
				WritableState state = ( WritableState )this.writableNodeSet.Convert( ( Property )this.kindFeature );

				// Apply edition on all nodes.
				foreach( Node node in this.nodes )
				{
					if( node.IsFrozen() == false )
					{
						// The state combo's value is the chosen node, or null.
						node[ state ] = ( Node )value;
					}
				}
			}
			else if( this.kindFeature is Key )
			{
				// Apply edition on all nodes.
				foreach( TreeNode node in this.nodes )
				{
					if( node.IsFrozen() == false )
					{
						// String keys take the editor value as it is; other keys are parsed as
						// integers.
						if( this.kindFeature is StringKey )
						{
							node.Key = value;
						}
						else
						{
							node.Key = int.Parse( ( string )value );
						}
					}
				}
			}
			else
			{
				throw new NotImplementedException( "Unhandled type of kind feature" );
			}

			// Send the modifications asynchronously.
			this.buffer.SendAsync( this.roleNode, new InputBuffer.SendAsyncCallBack( sendCallback ) );
		}
		/// <summary>
		/// Hide goes through Invoke, so this callback may run on another thread. The finally block
		/// clears the status strip and disposes the form whether or not reporting the error
		/// succeeds.
		/// </summary>
		private void sendCallback( object sender, AsyncActionsArgs args )
		{
			try
			{
				// Close edition form to show an update on the status bar.
				this.Invoke( new MethodInvoker( this.Hide ) );

				// Show error if any.
				Exception exception = args.Error;
				if( exception != null )
				{
					// A FormatException is wrapped in ApplicationErrorException with the same
					// message before it is shown.
					if( exception is FormatException )
					{
						exception = new ApplicationErrorException( exception.Message, exception );
					}
					MessageForm.Show( this.Owner ?? this, Internationalization.Properties.Resources.CannotApplyTheseChangesTitle, exception );
				}
			}
			finally
			{
				// Hide status info.
				if( statusStrip != null )
				{
					// Same pattern as for closing: AssertOutOfTransaction runs on the node set
					// before the blocking Invoke onto the strip's thread.
					if( statusStrip.InvokeRequired == true )
					{
						NodeSet.AssertOutOfTransaction( this.writableNodeSet.NodeSet );
						statusStrip.Invoke( new MethodInvoker( this.hideStatusInfo ) );
					}
					else
						this.hideStatusInfo();
				}

				// Close the form not needed anymore.
				if( this.InvokeRequired == true )
				{
					NodeSet.AssertOutOfTransaction( this.writableNodeSet.NodeSet );
					this.Invoke( new MethodInvoker( this.Dispose ) );
				}
				else
					this.Dispose();
			}
		}
		/// <summary>
		/// Expects the status items to exist; buttonApply_Click creates them before sendAsync
		/// whenever statusStrip is set.
		/// </summary>
		private void hideStatusInfo()
		{
			this.statusLabel.Visible = false;
			this.statusSeparator.Visible = false;
			this.statusStrip.Invalidate();
			this.statusStrip.Update();
		}

		// Event handler for buttonCancel.
		private void buttonCancel_Click( object sender, System.EventArgs e )
		{
			try
			{
				// Cancel edition.
				this.buffer.Cancel();

				// the form is not needed anymore.
				this.Close();
			}
			catch( Exception ex )
			{
				Log.CodeError( ex );
			}
		}

		// Init the owner and its control.
		public void Init( Control control )
		{
			// Prepare geometry settings.
			control.Dock = System.Windows.Forms.DockStyle.None;
			control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			control.Location = new Point( control.Margin.Left, control.Margin.Top );
			// The control fills the form width minus the form margins and its own margins; for
			// example, a width of 200 with form margins 0 and control margins 3 + 3 gives 194. A
			// bordered form also loses one frame width.
			control.Width = this.Width - this.Margin.Horizontal - control.Margin.Horizontal;

			// Define geometry settings specific to border.
			if( FormBorderStyle != FormBorderStyle.None )
			{
				control.Width -= SystemInformation.FrameBorderSize.Width;
			}

			// Show the main control within the form.
			this.Controls.Add( control );
			control.Select();

			// Prepare blinkers to get user attention on errors.
			foreach( BackgroundBlinker blinker in this.blinkers )
			{
				// Blinkers from an earlier Init are disposed first, so only the children of the
				// current control blink.
				blinker.Dispose();
			}
			this.blinkers.Clear();
			// One blinker for each direct child of the control and none for the control itself, so
			// a control without children never blinks.
			foreach( Control child in control.Controls )
			{
				BackgroundBlinker blinker = new BackgroundBlinker( child );
				blinker.BlinkingColor = Color.Red;
				// A single red pass that does not end on red, so the child's color is left as it
				// was.
				blinker.IterationsCount = 1;
				blinker.StopOnBlinkingColor = false;
				this.blinkers.Add( blinker );
			}
		}

		// Init the owner with the second control only.
		public void Init( Control control1, Control control2 )
		{
			// control1 is ignored; only control2 is laid out.
			this.Init( control2 );
		}

		// Deactivate event handler to apply edition on deactivation.
		protected override void OnDeactivate( System.EventArgs e )
		{
			base.OnDeactivate( e );
			if( this.Owner != null )
			{
				// The owner is brought forward before the edit is applied.
				this.Owner.BringToFront();
			}
			// Losing focus applies the edit rather than discarding it.
			buttonApply.PerformClick();
		}

		// Close the form to fire disposing.
		protected override void OnClosed( System.EventArgs e )
		{
			base.OnClosed( e );
			// Disposes immediately after closing, so a closed form cannot be shown again.
			Dispose( true );
		}

		~MultiNodesEditionForm()
		{
			this.Dispose( false );
		}

		// Procedures de destruction.
		protected override void Dispose( bool disposing )
		{
			if( disposing == true )
			{
				// eventsManager holds the commit registration from the constructor and the Move
				// registration from TrackParentMoves.
				eventsManager.Dispose();
				toolTip.Dispose();
				messageManager.Dispose();
				if( statusSeparator != null )
				{
					statusSeparator.Dispose();
				}
				if( statusLabel != null )
				{
					statusLabel.Dispose();
				}
				this.nodes.Clear();
				// Runs on every disposal, including the one at the end of sendCallback after a
				// send.
				this.buffer.Cancel();
				foreach( BackgroundBlinker blinker in this.blinkers )
				{
					blinker.Dispose();
				}
				this.blinkers.Clear();
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		// Designer initialization.
		private void InitializeComponent()
		{
			this.panelButtons = new System.Windows.Forms.Panel();
			this.buttonApply = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			//
			// panelButtons
			//
			this.panelButtons.BackColor = System.Drawing.SystemColors.ControlLight;
			this.panelButtons.Controls.Add( this.buttonApply );
			this.panelButtons.Controls.Add( this.buttonCancel );
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point( 0, 24 );
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size( 261, 33 );
			this.panelButtons.TabIndex = 4;
			//
			// buttonApply
			//
			this.buttonApply.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonApply.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.buttonApply.Image = Properties.Resources.Apply;
			this.buttonApply.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonApply.Location = new System.Drawing.Point( 72, 6 );
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size( 90, 23 );
			this.buttonApply.TabIndex = 1;
			this.buttonApply.Text = "&Apply";
			this.buttonApply.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonApply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonApply.UseVisualStyleBackColor = false;
			this.buttonApply.Click += new System.EventHandler( this.buttonApply_Click );
			//
			// buttonCancel
			//
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonCancel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Image = Properties.Resources.Cancel;
			this.buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonCancel.Location = new System.Drawing.Point( 168, 6 );
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size( 90, 23 );
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new System.EventHandler( this.buttonCancel_Click );
			//
			// MultiNodesEditionForm
			//
			this.AcceptButton = this.buttonApply;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size( 261, 57 );
			this.ControlBox = false;
			this.Controls.Add( this.panelButtons );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size( 9999, 83 );
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size( 200, 83 );
			this.Name = "MultiNodesEditionForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "MultiNodesEditionForm";
			this.panelButtons.ResumeLayout( false );
			this.ResumeLayout( false );
		}
	}
}
