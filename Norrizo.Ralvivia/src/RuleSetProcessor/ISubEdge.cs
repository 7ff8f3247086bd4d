using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    /// <summary>
    /// interface for sub edges
    /// </summary>
    public interface ISubEdge
    {
        /// <summary>
        /// returns the source vertex of this edge
        /// </summary>
        ISubVertex PreviousVertex { get; }

        /// <summary>
        /// returns the target vertex of this edge
        /// </summary>
        ISubVertex NextVertex { get; }

        /// <summary>
        /// the GuiEdge containing quetion and properties for this edge
        /// </summary>
        GuiEdge GuiEdge
        {
            // Carries the question and properties shown for this edge, so two edges between the
            // same vertices can still present differently.
            get;
        }

        /// <summary>
        /// indicate that the edge is parsed forward
        /// </summary>
        bool Forward
        {
            // The edge's direction of parsing. PreviousVertex and NextVertex keep their roles
            // whichever way the edge is parsed.
            get;
        }

        /// <summary>
        /// indicate if this edge is a state edge
        /// </summary>
        bool IsStateEdge
        {
            // Only a state edge that is parsed forward is given insert and delete button labels.
            get;
        }

        /// <summary>
        /// indicate if the edge is enabled for insertion
        /// </summary>
        bool AllowInsert
        {
            // Says only whether insertion is enabled through this edge. It says nothing about
            // which kinds may be inserted.
            get;
        }

        /// <summary>
        /// indicate if the edge is enabled for deletion
        /// </summary>
        bool AllowDelete
        {
            get;
        }

        /// <summary>
        /// for a forward state edge, returns the label of the insert button, null if automatical labeled
        /// </summary>
        string InsertButtonLabel
        {
            // A null value means the label is generated automatically, so callers must not treat
            // null as an empty or hidden button.
            get;
        }

        /// <summary>
        /// for a forward state edge, returns the label of the delete button, null if automatical labeled
        /// </summary>
        string DeleteButtonLabel
        {
            // A null value means the label is generated automatically, just as with
            // InsertButtonLabel.
            get;
        }
    }
}
