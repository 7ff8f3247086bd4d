/*
 * Shows an About dialog for a service, built from a Root object. The constructor creates the
 * controls and then fills one LinkLabel with the service name, company, description and contact
 * lines. The mail and URL parts become clickable ranges. A click opens the link through the shell
 * only if it parses as an absolute http, https or mailto URI, and any failure is reported in a
 * message box.
 */
using System;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.ClientMainForm
{
    public class AboutServiceForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Default constructor for the class
        /// </summary>
        public AboutServiceForm(Root serviceRoot)
        {
            // InitializeComponent must run first because init writes into linkLabelInfos, which is
            // only created there, and init's title replaces the designer's default Text.
            InitializeComponent();
            init(serviceRoot);
        }
        /// <summary>
        /// Initialize the form content
        /// </summary>
        /// <param name="serviceRoot"></param>
        private void init(Root serviceRoot)
        {
            this.Text = "About " + serviceRoot.ServiceName;
            // Clearing the collection removes the label's default link, so only the mail and URL
            // ranges added below are clickable.
            linkLabelInfos.Links.Clear();
            linkLabelInfos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // Without service information the label shows just the name, with no links and no
            // click handler attached.
            if (serviceRoot.ServiceInformation == null)
            {
                linkLabelInfos.Text += "No informations available for service" + "\n\n" + serviceRoot.ServiceName;
            }
            else
            {
                if (serviceRoot.ServiceInformation.Icon != null)
                {
                    // The icon bytes are turned into a medium-size icon, then a bitmap, and drawn
                    // at the label's top right.
                    linkLabelInfos.Image = DrawingTools.ByteArrayToIcon(serviceRoot.ServiceInformation.Icon, GuiSize.Medium).ToBitmap();
                    linkLabelInfos.ImageAlign = System.Drawing.ContentAlignment.TopRight;
                }
                linkLabelInfos.Text += serviceRoot.ServiceName;
                linkLabelInfos.Text += " by " + serviceRoot.ServiceInformation.Company;
                linkLabelInfos.Text += "\n\n";
                linkLabelInfos.Text += serviceRoot.ServiceInformation.Description;
                linkLabelInfos.Text += "\n\n";
                linkLabelInfos.Text += serviceRoot.ServiceInformation.Address + "\n";
                linkLabelInfos.Text += serviceRoot.ServiceInformation.Phone + "\n";
                if (serviceRoot.ServiceInformation.Mail != null)
                {
                    linkLabelInfos.Text += serviceRoot.ServiceInformation.Mail;
                    // The mail has just been appended, so it ends the text. For example, a text
                    // length of 40 after appending a 5-character mail gives a link starting at 35
                    // with length 5.
                    LinkLabel.Link link = new LinkLabel.Link(linkLabelInfos.Text.Length - serviceRoot.ServiceInformation.Mail.Length, serviceRoot.ServiceInformation.Mail.Length, "mailto:" + serviceRoot.ServiceInformation.Mail);
                    linkLabelInfos.Links.Add(link);
                }
                // This newline is added even when there is no mail, so the URL still starts on its
                // own line.
                linkLabelInfos.Text += "\n";
                if (serviceRoot.ServiceInformation.URL != null)
                {
                    linkLabelInfos.Text += serviceRoot.ServiceInformation.URL;
                    // The URL is stored as the link data unchanged, while the mail gets a
                    // "mailto:" prefix; the click handler checks both the same way.
                    LinkLabel.Link link = new LinkLabel.Link(linkLabelInfos.Text.Length - serviceRoot.ServiceInformation.URL.Length, serviceRoot.ServiceInformation.URL.Length, serviceRoot.ServiceInformation.URL);
                    linkLabelInfos.Links.Add(link);
                }
                linkLabelInfos.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabelInfos_LinkClicked);
            }
        }
        /// <summary>
        /// Handles the cliked link
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelInfos_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // LinkData holds the string set in init; a failed cast is caught below like any
                // other error.
                string target = (string)e.Link.LinkData;
                Uri uri;
                if (!Uri.TryCreate(target, UriKind.Absolute, out uri)
                    || (uri.Scheme != Uri.UriSchemeHttp
                        && uri.Scheme != Uri.UriSchemeHttps
                        && uri.Scheme != Uri.UriSchemeMailto))
                {
                    throw new ArgumentException("Unsupported link: " + target);
                }
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box owned by this form and do not propagate out of
                // the event handler.
                MessageForm.Show(this, "Error starting the link", ex);
            }
        }
        /// <summary>
        /// Handles the OK button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Escape also closes the form, because this button is the CancelButton and returns
            // DialogResult.Cancel.
            this.Close();
        }
        /// <summary>
        /// Allow to dispose the internal resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Minimum and maximum heights are both 296, so the user can only change the width, and the
        /// label anchored left and right stretches with it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutServiceForm));
            this.buttonOK = new System.Windows.Forms.Button();
            this.linkLabelInfos = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonOK.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.Ok;
            this.buttonOK.Location = new System.Drawing.Point(191, 227);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "Ok";
            this.buttonOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // linkLabelInfos
            // 
            this.linkLabelInfos.Anchor =  (System.Windows.Forms.AnchorStyles)
            (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.linkLabelInfos.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.linkLabelInfos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkLabelInfos.Location = new System.Drawing.Point(12, 9);
            this.linkLabelInfos.Name = "linkLabelInfos";
            this.linkLabelInfos.Size = new System.Drawing.Size(268, 208);
            this.linkLabelInfos.TabIndex = 3;
            // 
            // AboutServiceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(293, 267);
            this.Controls.Add(this.linkLabelInfos);
            this.Controls.Add(this.buttonOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1500, 296);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(299, 296);
            this.Name = "AboutServiceForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "A Propos Du Service";
            this.ResumeLayout(false);
        }
        #endregion

        private Button buttonOK;
        private LinkLabel linkLabelInfos;

    }
}
