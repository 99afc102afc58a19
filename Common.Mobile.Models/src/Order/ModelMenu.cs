/*
 * Plain data holder that pairs a menu's integer Id with its Name.
 */
namespace Common.Mobile.Models.Order
{
    public class ModelMenu
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
