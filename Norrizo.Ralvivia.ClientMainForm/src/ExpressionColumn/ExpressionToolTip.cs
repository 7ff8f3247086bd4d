/*
 * Shows a tooltip-like panel that lists a function's overload signatures, with one part of the
 * shown signature in bold and an optional description row underneath. Callers build it with a list
 * of signatures and a style, then call UpdateToolTipWithParamNumber as the argument position
 * changes, or UpdateToolTipWithSignatureFromHelper for a compact view that counts the other
 * overloads and has no arrows. Both paths end in updateToolTip, which rebuilds the label text and
 * lays out and sizes every control by hand. Focus entering any child control, the control itself
 * or its host form raises TransfertFocus so the host can give focus back to its editor. Size
 * changes are reported through TooltipResized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Functions;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.ClientMainForm.ExpressionColumn
{
	/// <summary>
	/// A class that creates a tooltip that displays information about the currently selected function.
	/// </summary>
	public class ExpressionToolTip : UserControl
	{
		/// <summary>
		/// Holds the Enter and Activated registrations made in the constructor; Dispose releases
		/// them.
		/// </summary>
		private EventsManager eventsManager;
		/// <summary>
		/// Raised when a child control or the tooltip gets Enter, when the host form activates (if
		/// one was found), and after each arrow navigation.
		/// </summary>
		public event EventHandler TransfertFocus;
		/// <summary>
		/// Raised from SizeChanged, which fires when updateToolTip sets Width or Height to a new
		/// value.
		/// </summary>
		public event EventHandler TooltipResized;
		// ToolTip
		private List<Signature> listOfSignatures;
		/// <summary>
		/// Index into listOfSignatures of the overload currently displayed.
		/// </summary>
		private int selectedIndex;
		/// <summary>
		/// Argument position passed to SplittedToString; it is kept across helper updates, which do
		/// not change it.
		/// </summary>
		private int attributeNumber;
		/// <summary>
		/// When true, a count of the other overloads replaces the arrows and the "n of m" counter,
		/// and ChangeForNextSignature and ChangeForPreviousSignature do nothing.
		/// </summary>
		public bool isHelperTooltip;


		//Constructors
		public ExpressionToolTip(IEnumerable<Signature> listOfSignatures, Style style)
		{
			InitializeComponent();
			eventsManager = new EventsManager();

			labelDescription.Font = style.Font;
			// The bold fonts are built from the style font so that bold and regular parts share
			// one family and size, replacing the designer's Arial.
			labelDescriptionTitle.Font = new Font(style.Font, FontStyle.Bold);
			labelNumber.Font = style.Font;
			LabelSignature1.Font = style.Font;
			labelSignature2bold.Font = new Font(style.Font, FontStyle.Bold);
			labelSignature3.Font = style.Font;

			//setting of property handlers
			foreach (Control ctrl in Controls)
				eventsManager.Register(ctrl, "Enter", new EventHandler(anyControl_Enter));

			Form frm = new Form();
			// The Activated handler is registered only if the control already belongs to a form
			// when the constructor runs.
			frm = FindForm();
			if (frm != null)
				eventsManager.Register(frm, "Activated", new EventHandler(anyControl_Enter));

			//data member initialization
			this.listOfSignatures = new List<Signature>(listOfSignatures);
			// attributeNumber is zero here, so the first display splits the first signature at
			// position 0.
			this.selectedIndex = 0;
			this.attributeNumber = 0;
			this.isHelperTooltip = false;

			//setting of controls values
			updateToolTip(listOfSignatures, 0);
		}

		/// <summary>
		/// This method updates the tooltip itself when given the HELPER first signature as an Enumerable of Signature.
		/// </summary>
		/// <param name="HelperFirstSignature"></param>
		public void UpdateToolTipWithSignatureFromHelper(IEnumerable<Signature> HelperFirstSignature)
		{
			// The flag must be set before updateToolTip so the layout takes the overload-count
			// branch; attributeNumber keeps its last value.
			this.isHelperTooltip = true;
			updateToolTip(HelperFirstSignature, 0);
		}

		/// <summary>
		/// This method updates the tooltip itself when given the list of signatures and the index
		/// of the selected argument to highlight.
		/// </summary>
		/// <param name="IElistOfSignatures"></param>
		/// <param name="attributeNumber"></param>
		public void UpdateToolTipWithParamNumber(IEnumerable<Signature> IElistOfSignatures, int attributeNumber)
		{
			bool differentTooltips;

			// Checks if the tooltip differs from the one presently displayed
			List<Signature> localList = new List<Signature>(IElistOfSignatures);
			// Nothing is redrawn when the argument position, the count and every signature
			// (compared with object.Equals) all match, so a helper view stays in helper mode in
			// that case.
			if (this.attributeNumber == attributeNumber && this.listOfSignatures.Count == localList.Count)
			{
				differentTooltips = false;

				for (int i = 0; i < localList.Count; i++)
				{
					if (!object.Equals(localList[i], this.listOfSignatures[i]))
					{
						differentTooltips = true;
						break;
					}
				}
			}
			else
				differentTooltips = true;

			// if it IS different; the tooltip is updated
			if (differentTooltips)
			{
				//Update the variables
				this.isHelperTooltip = false;
				// Stored before updateToolTip because that method reads the field, not its
				// parameter, when splitting the signature.
				this.attributeNumber = attributeNumber;

				// Get the index of the correct overload
				int functionParamNumber= 0;
				IEnumerator<Signature> iterator = IElistOfSignatures.GetEnumerator();
				if (iterator.MoveNext())
				{
					// Picks the first overload with at least attributeNumber argument types. For
					// argument counts [1, 2, 4] and attributeNumber 3 the loop stops at index 2;
					// for attributeNumber 5 it runs past the end and steps back to the last index,
					// 2. An empty list leaves index 0.
					while (iterator.Current.ArgTypes.Length < this.attributeNumber)
					{
						functionParamNumber++;
						if (!iterator.MoveNext())
						{
							functionParamNumber--;
							break;
						}
					}
				}

				this.updateToolTip(IElistOfSignatures, functionParamNumber);
			}
		}

		/// <summary>
		/// This method update the ToolTip with the parameters given from the functionColumn
		/// </summary>
		private void updateToolTip(IEnumerable<Signature> IElistOfSignatures, int selectedIndex)
		{
			// The list and index are stored before the empty check, so an empty list keeps the
			// previous labels and size on screen.
			this.listOfSignatures = new List<Signature>(IElistOfSignatures);
			this.selectedIndex = selectedIndex;
			//Maybe there are some functions without any description in which case we want to stop it here
			if (listOfSignatures.Count == 0) return;
			if (selectedIndex >= listOfSignatures.Count)
				throw new ArgumentException("selectedIndex can't be greater or equal to listOfSignatures'length");

			// Hidden while text, sizes and positions change, and shown again at the end.
			this.Hide();
			// The signature must split into at least three parts; the second part goes in the bold
			// label.
			List<string> signatureParts = listOfSignatures[this.selectedIndex].SplittedToString(attributeNumber);
			//Set the text
			LabelSignature1.Text = signatureParts[0];
			labelSignature2bold.Text = signatureParts[1];
			labelSignature3.Text = signatureParts[2];
			labelDescription.Text = listOfSignatures[this.selectedIndex].Description;
			//Autosize
			Size sizeLabel1 = TextRenderer.MeasureText(LabelSignature1.Text, LabelSignature1.Font);
			Size sizeLabel2 = TextRenderer.MeasureText(labelSignature2bold.Text, labelSignature2bold.Font);
			Size sizeLabel3 = TextRenderer.MeasureText(labelSignature3.Text, labelSignature3.Font);
			Size sizeDesc = TextRenderer.MeasureText(labelDescriptionTitle.Text, labelDescriptionTitle.Font);
			Size sizeDescValue = TextRenderer.MeasureText(labelDescription.Text, labelDescription.Font);
			// Each label is sized to its measured text plus its margin; the designer sets the
			// margins to zero.
			LabelSignature1.Width = sizeLabel1.Width + LabelSignature1.Margin.Horizontal;
			LabelSignature1.Height = sizeLabel1.Height + LabelSignature1.Margin.Vertical;
			labelSignature2bold.Width = sizeLabel2.Width + labelSignature2bold.Margin.Horizontal;
			labelSignature2bold.Height = sizeLabel2.Height + labelSignature2bold.Margin.Vertical;
			labelSignature3.Width = sizeLabel3.Width + labelSignature3.Margin.Horizontal;
			labelSignature3.Height = sizeLabel3.Height + labelSignature3.Margin.Vertical;
			labelDescriptionTitle.Width = sizeDesc.Width + labelDescriptionTitle.Margin.Horizontal;
			labelDescriptionTitle.Height = sizeDesc.Height + labelDescriptionTitle.Margin.Vertical;
			labelDescription.Width = sizeDescValue.Width + labelDescription.Margin.Horizontal;
			labelDescription.Height = sizeDescValue.Height + labelDescription.Margin.Vertical;

			//Needed for resizing the tooltip itself
			int width = LabelSignature1.Width + labelSignature2bold.Width + labelSignature3.Width;
			int height = Math.Max(LabelSignature1.Height, labelSignature2bold.Height);
			height = Math.Max(height, labelSignature3.Height);
			//Select the adequate Label Description and the adequate Label Number and Arrows
			if (listOfSignatures.Count > 1)
			{
				if (isHelperTooltip == true)
				{
					// With three signatures this gives "(+2 overloads)"; with two, "(+1
					// overload)".
					labelNumber.Text = "(+" + (listOfSignatures.Count - 1) + " overload";
					if (listOfSignatures.Count - 1 > 1)
						labelNumber.Text += "s";
					labelNumber.Text += ")";
					Size sizeLabelNumber = TextRenderer.MeasureText(labelNumber.Text, labelNumber.Font);
					labelNumber.Width = sizeLabelNumber.Width + labelNumber.Margin.Horizontal;
					width += sizeLabelNumber.Width;
					labelNumber.Height = sizeLabelNumber.Height + labelNumber.Margin.Vertical;
					// The row is at least one pixel taller than the counter label.
					height = Math.Max(height, labelNumber.Height + 1);

					labelNumber.Left = 0;
					LabelSignature1.Left = labelNumber.Right;
					labelSignature2bold.Left = LabelSignature1.Right;
					labelSignature3.Left = labelSignature2bold.Right;

					arrowDown.Hide();
					arrowUp.Hide();
					labelNumber.Show();
				}
				else
				{
					// With the second of three overloads shown this reads "2 of 3 ".
					labelNumber.Text = (this.selectedIndex + 1) + " of " + listOfSignatures.Count + " ";
					Size sizeLabelNumber = TextRenderer.MeasureText(labelNumber.Text, labelNumber.Font);
					labelNumber.Width = sizeLabelNumber.Width + labelNumber.Margin.Horizontal;
					width += sizeLabelNumber.Width;
					labelNumber.Height = sizeLabelNumber.Height + labelNumber.Margin.Vertical;
					height = Math.Max(height, labelNumber.Height + 1);

					arrowUp.Width = arrowUp.Image.Width;
					arrowUp.Height = arrowUp.Image.Height;
					width += arrowUp.Width + arrowUp.Margin.Horizontal;
					height = Math.Max(height, arrowUp.Height + arrowUp.Margin.Vertical);
					arrowDown.Width = arrowDown.Image.Width;
					arrowDown.Height = arrowDown.Image.Height;
					width += arrowDown.Width + arrowUp.Margin.Horizontal;
					height = Math.Max(height, arrowDown.Height + arrowDown.Margin.Vertical);
					// Arrows are stretched to the row height so their centered images line up with
					// the text.
					if (height > arrowDown.Height + arrowDown.Margin.Vertical) arrowDown.Height = height;
					if (height > arrowUp.Height + arrowUp.Margin.Vertical) arrowUp.Height = height;

					// Row order from the left: up arrow, counter, down arrow, then the three
					// signature parts.
					arrowUp.Left = 0;
					labelNumber.Left = arrowUp.Right;
					arrowDown.Left = labelNumber.Right;
					LabelSignature1.Left = arrowDown.Right;
					labelSignature2bold.Left = LabelSignature1.Right;
					labelSignature3.Left = labelSignature2bold.Right;

					arrowDown.Show();
					arrowUp.Show();
					labelNumber.Show();
				}
			}
			else
			{
				// With one signature there is nothing to navigate, so the signature starts at the
				// left edge.
				this.arrowDown.Hide();
				this.arrowUp.Hide();
				this.labelNumber.Hide();

				this.LabelSignature1.Left = 0;
				this.labelSignature2bold.Left = LabelSignature1.Right;
				this.labelSignature3.Left = labelSignature2bold.Right;
			}
			//Now we selecting the adequate Label Description
			if (labelDescription.Text != null && labelDescription.Text != "")
			{
				// The description row goes below the signature row; the title sits at the left,
				// the text after it, and the width grows to fit the wider row.
				labelDescriptionTitle.Top = height;
				labelDescriptionTitle.Left = 0;
				labelDescription.Top = height;
				labelDescription.Left = labelDescriptionTitle.Right;

				width = Math.Max(width, labelDescriptionTitle.Width + labelDescription.Width);
				height += Math.Max(labelDescription.Height, labelDescriptionTitle.Height);
				this.labelDescriptionTitle.Show();
				this.labelDescription.Show();
			}
			else
			{
				this.labelDescriptionTitle.Hide();
				this.labelDescription.Hide();
			}
			//affectation des tailles
			this.Width = width;
			this.Height = height;
			this.Show();
		}

		/// <summary>
		/// This method tells to the parent form that the focus needs to be transfert back to the TextBox the tooltip just left.
		/// </summary>
		private void transfertFocus()
		{
			// Raised only when a handler is attached.
			if (TransfertFocus != null)
				TransfertFocus(this, EventArgs.Empty);
		}

		/// <summary>
		/// Any control enter
		/// </summary>
		private void anyControl_Enter(object sender, EventArgs e)
		{
			// Exceptions from handlers are logged rather than passed back to the WinForms event
			// dispatch.
			try
			{
				transfertFocus();
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}

		}

		/// <summary>
		/// ExpressionTooltip Enter
		/// </summary>
		private void ExpressionToolTip_Enter(object sender, EventArgs e)
		{
			try {
				transfertFocus();
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		/// <summary>
		/// arrowDown click
		/// </summary>
		private void arrowDown_Click(object sender, EventArgs e)
		{
			// Failures, including an out-of-range index thrown by updateToolTip, are logged.
			try {
				ChangeForNextSignature();
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}
		}

		/// <summary>
		/// arrowUp click
		/// </summary>
		private void arrowUp_Click(object sender, EventArgs e)
		{
			try {
				ChangeForPreviousSignature();
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}

		}

		/// <summary>
		/// When ExpressionTooltip size changes
		/// </summary>
		private void ExpressionToolTip_SizeChanged(object sender, EventArgs e)
		{
			try {
				// Forwards the resize so the host can reposition the tooltip.
				if (TooltipResized != null)
					TooltipResized(this, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				Log.CodeError(ex);
			}

		}

		/// <summary>
		/// Switch to next signature
		/// </summary>
		public void ChangeForNextSignature()
		{
			// Wraps around: with three signatures, index 2 goes back to 0. Focus is then handed
			// back after the redraw.
			if (isHelperTooltip == false)
			{
				if (selectedIndex + 1 < listOfSignatures.Count)
					updateToolTip(listOfSignatures, selectedIndex + 1);
				else
					updateToolTip(listOfSignatures, 0);

				this.Refresh();
				transfertFocus();
			}
		}

		/// <summary>
		/// Switch to previous signature
		/// </summary>
		public void ChangeForPreviousSignature()
		{
			if (isHelperTooltip == false)
			{
				// Wraps around: index 0 goes to the last signature. On an empty list this passes
				// -1, which updateToolTip ignores because it returns on an empty list first.
				if (selectedIndex > 0)
					updateToolTip(listOfSignatures, selectedIndex - 1);
				else
					updateToolTip(listOfSignatures, listOfSignatures.Count - 1);

				this.Refresh();
				transfertFocus();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
					components.Dispose();
				
				// Drops the event registrations and the signature list, and detaches every
				// subscriber so the host is not kept alive by this control.
				eventsManager.Dispose();
				listOfSignatures.Clear();

				TransfertFocus = null;
				TooltipResized = null;
			}

			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur de composants

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpressionToolTip));
			this.arrowUp = new System.Windows.Forms.PictureBox();
			this.labelNumber = new System.Windows.Forms.Label();
			this.arrowDown = new System.Windows.Forms.PictureBox();
			this.LabelSignature1 = new System.Windows.Forms.Label();
			this.labelSignature2bold = new System.Windows.Forms.Label();
			this.labelSignature3 = new System.Windows.Forms.Label();
			this.labelDescription = new System.Windows.Forms.Label();
			this.labelDescriptionTitle = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.arrowUp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.arrowDown)).BeginInit();
			this.SuspendLayout();
			// 
			// arrowUp
			// 
			this.arrowUp.Image = ((System.Drawing.Image)(resources.GetObject("arrowUp.Image")));
			this.arrowUp.Location = new System.Drawing.Point(0, 0);
			this.arrowUp.Name = "arrowUp";
			this.arrowUp.Size = new System.Drawing.Size(11, 13);
			this.arrowUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.arrowUp.TabIndex = 0;
			this.arrowUp.TabStop = false;
			this.arrowUp.Click += new System.EventHandler(this.arrowUp_Click);
			// 
			// labelNumber
			// 
			this.labelNumber.AutoSize = true;
			this.labelNumber.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelNumber.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.labelNumber.Location = new System.Drawing.Point(14, 0);
			this.labelNumber.Margin = new System.Windows.Forms.Padding(0);
			this.labelNumber.Name = "labelNumber";
			this.labelNumber.Size = new System.Drawing.Size(35, 14);
			this.labelNumber.TabIndex = 1;
			this.labelNumber.Text = "1 of 2";
			this.labelNumber.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// arrowDown
			// 
			this.arrowDown.Image = ((System.Drawing.Image)(resources.GetObject("arrowDown.Image")));
			this.arrowDown.Location = new System.Drawing.Point(51, 0);
			this.arrowDown.Name = "arrowDown";
			this.arrowDown.Size = new System.Drawing.Size(10, 13);
			this.arrowDown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.arrowDown.TabIndex = 2;
			this.arrowDown.TabStop = false;
			this.arrowDown.Click += new System.EventHandler(this.arrowDown_Click);
			// 
			// LabelSignature1
			// 
			this.LabelSignature1.AutoSize = true;
			this.LabelSignature1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelSignature1.Location = new System.Drawing.Point(64, 0);
			this.LabelSignature1.Margin = new System.Windows.Forms.Padding(0);
			this.LabelSignature1.Name = "LabelSignature1";
			this.LabelSignature1.Size = new System.Drawing.Size(81, 14);
			this.LabelSignature1.TabIndex = 3;
			this.LabelSignature1.Text = "labelSignature1";
			this.LabelSignature1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelSignature2bold
			// 
			this.labelSignature2bold.AutoSize = true;
			this.labelSignature2bold.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSignature2bold.Location = new System.Drawing.Point(145, 0);
			this.labelSignature2bold.Margin = new System.Windows.Forms.Padding(0);
			this.labelSignature2bold.Name = "labelSignature2bold";
			this.labelSignature2bold.Size = new System.Drawing.Size(116, 14);
			this.labelSignature2bold.TabIndex = 4;
			this.labelSignature2bold.Text = "labelSignature2bold";
			this.labelSignature2bold.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelSignature3
			// 
			this.labelSignature3.AutoSize = true;
			this.labelSignature3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSignature3.Location = new System.Drawing.Point(264, 0);
			this.labelSignature3.Margin = new System.Windows.Forms.Padding(0);
			this.labelSignature3.Name = "labelSignature3";
			this.labelSignature3.Size = new System.Drawing.Size(81, 14);
			this.labelSignature3.TabIndex = 5;
			this.labelSignature3.Text = "labelSignature3";
			// 
			// labelDescription
			// 
			this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.labelDescription.AutoSize = true;
			this.labelDescription.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDescription.Location = new System.Drawing.Point(73, 16);
			this.labelDescription.Margin = new System.Windows.Forms.Padding(0);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(83, 14);
			this.labelDescription.TabIndex = 6;
			this.labelDescription.Text = "labelDescription";
			// 
			// labelDescriptionTitle
			// 
			this.labelDescriptionTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.labelDescriptionTitle.AutoSize = true;
			this.labelDescriptionTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDescriptionTitle.Location = new System.Drawing.Point(0, 16);
			this.labelDescriptionTitle.Margin = new System.Windows.Forms.Padding(0);
			this.labelDescriptionTitle.Name = "labelDescriptionTitle";
			this.labelDescriptionTitle.Size = new System.Drawing.Size(73, 14);
			this.labelDescriptionTitle.TabIndex = 7;
			this.labelDescriptionTitle.Text = "Description:";
			// 
			// ExpressionToolTip
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.labelDescriptionTitle);
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.labelSignature3);
			this.Controls.Add(this.labelSignature2bold);
			this.Controls.Add(this.LabelSignature1);
			this.Controls.Add(this.arrowDown);
			this.Controls.Add(this.labelNumber);
			this.Controls.Add(this.arrowUp);
			this.Name = "ExpressionToolTip";
			this.Size = new System.Drawing.Size(370, 37);
			this.Enter += new System.EventHandler(this.ExpressionToolTip_Enter);
			this.SizeChanged += new System.EventHandler(this.ExpressionToolTip_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.arrowUp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.arrowDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}


		#endregion
        
		//Components
		private System.ComponentModel.IContainer components = null;
		// Labels
		private System.Windows.Forms.PictureBox arrowUp;
		/// <summary>
		/// Shows "n of m" in the arrow view or the overload count in the helper view; hidden when
		/// there is only one signature.
		/// </summary>
		private System.Windows.Forms.Label labelNumber;
		private System.Windows.Forms.PictureBox arrowDown;
		/// <summary>
		/// These three labels receive the three parts returned by SplittedToString, in order from
		/// left to right.
		/// </summary>
		private System.Windows.Forms.Label LabelSignature1;
		private System.Windows.Forms.Label labelSignature2bold;
		private System.Windows.Forms.Label labelSignature3;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.Label labelDescriptionTitle;

	}
}
