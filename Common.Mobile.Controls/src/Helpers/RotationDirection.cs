namespace Common.Mobile.Controls.Helpers
{
    /// <summary>
    /// The axis a FlipView turns on: Vertical rotates around Y, Horizontal around X.
    /// </summary>
    public enum RotationDirection
    {
        Vertical,
        Horizontal
    }
}
