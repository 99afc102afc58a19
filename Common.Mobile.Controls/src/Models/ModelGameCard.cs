namespace Common.Mobile.Controls.Models
{
    /// <summary>
    /// A game card that a FlipView can be bound to. No member is read in this library yet.
    /// </summary>
    public class ModelGameCard
    {
    }
}
