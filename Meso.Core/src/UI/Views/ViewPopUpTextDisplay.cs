using Common.Mobile.Meso.Interfaces.UI.Views;
using Xamarin.Forms;

namespace Meso.Core.UI.Views
{
    /// <summary>
    /// Popup text in a label aligned as the app asks; centred unless an alignment is given.
    /// </summary>
    public class ViewPopUpTextDisplay : ContentView, IViewPopUpTextDisplay
    {
        public ViewPopUpTextDisplay(TextAlignment textAlignment = TextAlignment.Center)
        {
            Content = new Label { HorizontalTextAlignment = textAlignment };
        }
    }
}
