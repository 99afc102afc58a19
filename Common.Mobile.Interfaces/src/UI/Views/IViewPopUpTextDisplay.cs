namespace Common.Mobile.Meso.Interfaces.UI.Views
{
    /// <summary>
    /// A view that shows text in a popup.
    /// </summary>
    public interface IViewPopUpTextDisplay
    {
    }
}
