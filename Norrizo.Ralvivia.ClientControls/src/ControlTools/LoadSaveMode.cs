/*
 * Selects one of the Load, Save, Both or Locate modes used by the control tools.
 */
namespace Norrizo.Ralvivia.ClientControls.ControlTools {
    public enum LoadSaveMode {
        Load,
        Save,
        Both,
        Locate
    }
}
