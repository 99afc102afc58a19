namespace Common.Mobile.Models.Location
{
    /// <summary>
    /// The location an order is placed at. No member is read in this library yet.
    /// </summary>
    public class ModelLocation
    {
    }
}
