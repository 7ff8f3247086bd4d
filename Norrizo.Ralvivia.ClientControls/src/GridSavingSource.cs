namespace Norrizo.Ralvivia.ClientControls {
    /// <summary>
    /// Identifies what triggered a save of grid data.
    /// </summary>
    public enum GridSavingSource {
        ButtonSend,
        GridLeaving,
        GroupBoxRequest
    }
}
