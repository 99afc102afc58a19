/*
 * Opens the Card.IO scanner as soon as this activity is created, requiring cardholder name and
 * expiry but not postal code, and sends the outcome through Xamarin.Forms MessagingCenter. A
 * result with no scan data is sent as "CardCanceled", a scan as "CardScanned" carrying the card,
 * and the activity finishes either way so control returns to the caller.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Card.IO;
using Xamarin.Forms;


namespace Common.Mobile.Android.Activities
{
    [Activity(Label = "Scan Card", MainLauncher = false)]
    public class ActivityCardScanCardIo : Activity
    {
        /// <summary>
        /// Tags the scan request passed to StartActivityForResult.
        /// </summary>
        const int ACTION_SCAN_REQUEST_CODE = 101;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var intent = new Intent(this, typeof(CardIOActivity));

            intent.PutExtra(CardIOActivity.ExtraRequireCardholderName, true);
            intent.PutExtra(CardIOActivity.ExtraRequireExpiry, true);
            intent.PutExtra(CardIOActivity.ExtraRequirePostalCode, false);

            intent.PutExtra(CardIOActivity.ExtraHideCardioLogo, true);

            StartActivityForResult(intent, ACTION_SCAN_REQUEST_CODE);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Card.IO returns no intent data when the user backs out; that, or data without a scan
            // result, is treated as a cancel.
            if (data == null || !data.HasExtra(CardIOActivity.ExtraScanResult))
            {
                MessagingCenter.Send(this, "CardCanceled");
                Finish();
                return;
            }

            if (data.HasExtra(CardIOActivity.ExtraScanResult))
            {
                // The parcelable extra is cast to Card.IO's CreditCard with JavaCast so it can be
                // sent as the message payload.
                CreditCard scanResult = data.GetParcelableExtra(CardIOActivity.ExtraScanResult).JavaCast<CreditCard>();

                MessagingCenter.Send(this, "CardScanned", scanResult);
                Finish();

            }

        }
    }
}
