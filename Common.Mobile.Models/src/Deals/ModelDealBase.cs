/*
 * Base deal model holding an image URL plus raw graphic bytes that only derived classes can reach.
 */
namespace Common.Mobile.Models.Deals
{
    public class ModelDealBase
    {
        protected byte[] GraphicBytes { get; set; }
        public string DealImageUrl { get; set; }

        public ModelDealBase() { }

        public ModelDealBase(byte[] graphicBytes)
        {
            GraphicBytes = graphicBytes;
        }
    }
}
