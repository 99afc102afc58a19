/*
 * Holds card details read from a scan, and derives the last four digits from the full number.
 */
namespace Common.Mobile.Models.Payment
{
	public class ModelScannedCard
	{
		public string CardHolderName { get; set; }
		public string CardNumber { get; set; }
		public string ZipCode { get; set; }

		public string Last4
		{
			get
			{
				// Blank numbers and numbers shorter than four characters yield "", so "123" gives
				// "" and "12345678" gives "5678".
				if (string.IsNullOrWhiteSpace(CardNumber)) return "";

				if (CardNumber.Length >= 4)
					return CardNumber.Substring(CardNumber.Length - 4, 4);
				return "";
			}
		}

		public int ExpirationMonth { get; set; }
		public int ExpirationYear { get; set; }
		public CardType CardType { get; set; }
    }
}
