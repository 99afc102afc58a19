/*
 * Starts the Card.IO scan activity over whatever activity is current. It turns the messages that
 * activity sends back through MessagingCenter into CardScanned and CardCanceled events that carry
 * this library's card model. Subscriptions are made once, in the constructor, so an instance
 * reports only scans that finish while it exists. ScanCard returns before any result arrives.
 */
using System;
using Card.IO;
using Common.Mobile.Android.Activities;
using Common.Mobile.Application;
using Common.Mobile.Interface.DeviceAbstractions;
using Common.Mobile.Models;
using Common.Mobile.Models.Payment;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using CardType = Common.Mobile.Models.CardType;

namespace Common.Mobile.Android.Implementations
{
    /// <summary>
    /// Scans a card with Card.IO through ActivityCardScanCardIo, and passes on its "CardScanned" and
    /// "CardCanceled" messages as events.
    /// </summary>
    public class CardScannerCardIo : ICardScanner
    {
        public event EventHandler<EventArgsCardScanned> CardScanned;
        public event EventHandler CardCanceled;

        public CardScannerCardIo()
        {
            // Only messages sent with ActivityCardScanCardIo as the sender type and a CreditCard
            // argument reach this handler; a sender or argument of another type is not delivered
            // here.
            MessagingCenter.Subscribe<ActivityCardScanCardIo, CreditCard>(this, "CardScanned",
                (sender, card) => CardScanned?.Invoke(this, new EventArgsCardScanned { ScannedCard = ToScannedCard(card) }));
            MessagingCenter.Subscribe<ActivityCardScanCardIo>(this, "CardCanceled",
                sender => CardCanceled?.Invoke(this, System.EventArgs.Empty));
        }

        public void ScanCard()
        {
            CrossCurrentActivity.Current.Activity.StartActivity(typeof(ActivityCardScanCardIo));
        }

        private static ModelScannedCard ToScannedCard(CreditCard card) => new ModelScannedCard
        {
            CardHolderName = card.CardholderName,
            CardNumber = card.CardNumber,
            ZipCode = card.PostalCode,
            ExpirationMonth = card.ExpiryMonth,
            ExpirationYear = card.ExpiryYear,
            CardType = ToCardType(card.CardType)
        };

        /// <summary>
        /// Maps the four brands this model knows, with Mastercard becoming Master and Discover
        /// becoming Disc; any other Card.IO value falls to Undefined.
        /// </summary>
        private static CardType ToCardType(Card.IO.CardType cardType)
        {
            switch (cardType)
            {
                case Card.IO.CardType.Visa: return CardType.Visa;
                case Card.IO.CardType.Mastercard: return CardType.Master;
                case Card.IO.CardType.Discover: return CardType.Disc;
                case Card.IO.CardType.Amex: return CardType.Amex;
                default: return CardType.Undefined;
            }
        }
    }
}
