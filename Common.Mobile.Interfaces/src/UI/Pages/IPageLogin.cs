namespace Common.Mobile.Meso.Interfaces.UI.Pages
{
    /// <summary>
    /// The page a user signs in on.
    /// </summary>
    public interface IPageLogin
    {
    }
}
