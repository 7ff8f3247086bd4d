/*
 * Names an extra text box feature: none, a folder browser button, or a file browser button.
 */
namespace Norrizo.Ralvivia.ClientControls {
    public enum TextBoxAdditionalFeature {
        None,
        FolderBrowserButton,
        FileBrowserButton
    }
}
