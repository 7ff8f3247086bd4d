/*
 * Lists the node set sources XML, SQL and Dco3SolutionFile.
 */
namespace Norrizo.Ralvivia.ClientControls {
    public enum NodeSetSource {
        XML,
        SQL,
        Dco3SolutionFile
    }
}
