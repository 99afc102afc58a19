namespace Common.Mobile.Models.Order
{
    /// <summary>
    /// The customer an order is placed for. No member is read in this library yet.
    /// </summary>
    public class ModelCustomer
    {
    }
}
