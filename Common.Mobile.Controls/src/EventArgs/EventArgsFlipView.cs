using Common.Mobile.Controls.Helpers;
using Common.Mobile.Controls.Models;

namespace Common.Mobile.Controls.EventArgs
{
    /// <summary>
    /// Raised after a flip with the side now shown and the card the view is bound to.
    /// </summary>
    public class EventArgsFlipView : System.EventArgs
    {
        public FlipState FlipState { get; set; }
        public ModelGameCard SelectedCard { get; set; }
    }
}
