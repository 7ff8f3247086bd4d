namespace Norrizo.Ralvivia.RuleSetProcessor
{
    // Defines the hierarchy for knowing what mode should be take for verification between core and mode
    internal enum ModeHierarchy
    {
        // Mode has priority over the core
        Mode,

        // Core has priority over the mode
        Core,

        // Not yet binded in the tree
        NotBinded,

        // Identical
        Equal        
    }
}
