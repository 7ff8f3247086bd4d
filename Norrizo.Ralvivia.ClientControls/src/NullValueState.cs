/*
 * A two-state flag for whether a value is Null or NotNull, read through ITextBoxControl.
 */
namespace Norrizo.Ralvivia.ClientControls {
    public enum NullValueState {
        Null,
        NotNull
    }
}
