/*
 * Plain result holder for a tokenization call, and none of its properties carries a serialization
 * attribute.
 */
namespace Common.Mobile.Models.Payment
{
	public class ModelTokenExTokenizeResponse
    {
        public string Token { get; set; }

        public bool Success { get; set; }

        public string ReferenceNumber { get; set; }

        public string Error { get; set; }
    }
}
