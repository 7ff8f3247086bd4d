/*
 * Context menu for a node shown in a combo box, with two actions. "Find" asks the node displayer
 * to show the node by its Guid through the wrapping vertex, and "Copy text" puts the label shown
 * to the user on the clipboard. The items are built in the constructor. Their Click handlers are
 * registered through an EventsManager that the menu disposes along with itself.
 */
namespace Norrizo.Ralvivia.ClientControls
{
    using System;
    using System.Windows.Forms;

    using Norrizo.Ralvivia.WritableNodeSet;
    using Norrizo.Ralvivia.RuleSetProcessor;
    using Norrizo.Tools.Common;

    public class ComboBoxNodeContextMenu : ContextMenuStrip
    {
        private readonly Form parentForm;
        private readonly Node node;
        private readonly INodeDisplayer nodeDisplayer;
        private readonly string displayedLabel;
        /// <summary>
        /// Owns the Click subscriptions made in init, so disposing it detaches both handlers.
        /// </summary>
        private EventsManager eventsManager = new EventsManager();
        private ISubVertex wrappingWayVertex;

        public ComboBoxNodeContextMenu(Form parentForm, Node node, INodeDisplayer nodeDisplayer, ISubVertex wrappingWayVertex, string displayedLabel)
        {
            this.parentForm = parentForm;
            this.node = node;
            this.nodeDisplayer = nodeDisplayer;
            this.displayedLabel = displayedLabel;
            this.wrappingWayVertex = wrappingWayVertex;
            init();
        }

        /// <summary>
        /// Items come in a fixed order: Find, separator, Copy. The label is embedded in the first
        /// item's text, so the label Pump gives "Find 'Pump'".
        /// </summary>
        private void init()
        {
            // Find menu item
            ToolStripItem findMenuItem = new ToolStripMenuItem("Find '" + displayedLabel + "'", Properties.Resources.Zoom);
            eventsManager.Register(findMenuItem, "Click", new EventHandler(findMenuItem_Click));
            Items.Add(findMenuItem);
                       
            // Separator 
            ToolStripSeparator separatorMenuItem = new ToolStripSeparator();
            Items.Add(separatorMenuItem);

            // Copy menu item
            ToolStripItem copyMenuItem = new ToolStripMenuItem("Copy text", Properties.Resources.copy_16);
            eventsManager.Register(copyMenuItem, "Click", new EventHandler(copyMenuItem_Click));
            Items.Add(copyMenuItem);
        }

        private void findMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The vertex is cast to IGuiVertex at click time. If the cast fails or the
                // displayer throws, the exception is logged here rather than escaping into the
                // Windows Forms event loop.
                nodeDisplayer.DisplayNode(node.Guid, (IGuiVertex)wrappingWayVertex);
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        private void copyMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the label captured at construction, not a freshly computed node text.
                // Clipboard.SetText rejects null or empty text, and that exception is logged by
                // the catch below.
                Clipboard.SetText(displayedLabel);
            }
            catch (Exception ex)
            {
                Log.CodeError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {                
                // Releases the event subscriptions before the base menu disposes its items.
                eventsManager.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
