namespace Common.Mobile.Controls.Helpers
{
    /// <summary>
    /// The side of a FlipView that is shown.
    /// </summary>
    public enum FlipState
    {
        Front,
        Back
    }
}
