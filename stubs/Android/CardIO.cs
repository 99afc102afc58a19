// Stand-in for Card.IO: the scan activity returns the card before the camera, with the fields the
// caller asked for, or no data when there is none, as when the person backs out. The card before
// the camera is a settable value.
using Android.App;
using Android.OS;

namespace Card.IO
{
    public enum CardType
    {
        Unknown,
        Amex,
        Discover,
        Jcb,
        Mastercard,
        Visa
    }

    public class CreditCard : Java.Lang.Object
    {
        public string CardNumber { get; set; }
        public string CardholderName { get; set; }
        public int ExpiryMonth { get; set; }
        public int ExpiryYear { get; set; }
        public string PostalCode { get; set; }
        public CardType CardType { get; set; }
    }

    public class CardIOActivity : Activity
    {
        public const string ExtraRequireCardholderName = "io.card.payment.requireCardholderName";
        public const string ExtraRequireExpiry = "io.card.payment.requireExpiry";
        public const string ExtraRequirePostalCode = "io.card.payment.requirePostalCode";
        public const string ExtraHideCardioLogo = "io.card.payment.hideLogo";
        public const string ExtraScanResult = "io.card.payment.scanResult";

        /// <summary>The card the person holds before the camera, or null.</summary>
        public static CreditCard CardBeforeCamera { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            var card = CardBeforeCamera;
            if (card == null)
            {
                SetResult(Result.Canceled);
            }
            else
            {
                var expiry = Intent.GetBooleanExtra(ExtraRequireExpiry, false);
                SetResult(Result.Ok, new Android.Content.Intent().PutExtra(ExtraScanResult, new CreditCard
                {
                    CardNumber = card.CardNumber,
                    CardType = card.CardType,
                    CardholderName = Intent.GetBooleanExtra(ExtraRequireCardholderName, false) ? card.CardholderName : null,
                    PostalCode = Intent.GetBooleanExtra(ExtraRequirePostalCode, false) ? card.PostalCode : null,
                    ExpiryMonth = expiry ? card.ExpiryMonth : 0,
                    ExpiryYear = expiry ? card.ExpiryYear : 0
                }));
            }
            Finish();
        }
    }
}
