/*
 * Checks the plain model classes with no app or device: values they derive from other properties,
 * their defaults, their property-change notices, and the JSON names they read and write. The
 * Notices helper records the PropertyChanged names one change raises, in order, so a test can
 * require an exact sequence or none at all. Expiry and age checks take their dates from the clock
 * at run time, so they hold in any year.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Common.Mobile.Models;
using Common.Mobile.Models.Account;
using Common.Mobile.Models.Application;
using Common.Mobile.Models.Communication;
using Common.Mobile.Models.Extensions;
using Common.Mobile.Models.Feedback;
using Common.Mobile.Models.Game;
using Common.Mobile.Models.Helper;
using Common.Mobile.Models.Order;
using Common.Mobile.Models.Payment;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CommonMobile.Tests
{
    public class ModelsTests
    {
        /// <summary>
        /// Subscribes before the change and returns the names in the order they were raised; an
        /// empty list means the change raised nothing.
        /// </summary>
        private static List<string> Notices(System.ComponentModel.INotifyPropertyChanged model, Action change)
        {
            var names = new List<string>();
            model.PropertyChanged += (sender, args) => names.Add(args.PropertyName);
            change();
            return names;
        }

        [Theory]
        [InlineData("x 120 y 550", 120, 5.5)]
        [InlineData("x,120,y,550", 120, 5.5)]
        [InlineData("120 550", 0, 0)]
        [InlineData(null, 0, 0)]
        public void LoyaltyBalancesComeFromTheFourPartsOfPoints(string points, int pointBalance, double usdBalance)
        {
            var account = new ModelLoyaltyAccount { Points = points };

            Assert.Equal(pointBalance, account.PointBalance);
            Assert.Equal(usdBalance, account.UsdBalance);
        }

        [Fact]
        public void HourSpanReadsHhmmAndFormatsStartAndStop()
        {
            // "930" reads as 9:30 without a colon, and 14 hours later is 23:30, shown as 11:30p.
            var span = new ModelHourSpan { StartTimeOfDay = "930", DurationInTicks = TimeSpan.FromHours(14).Ticks };

            Assert.Equal(new TimeSpan(9, 30, 0), span.StartTime);
            Assert.Equal("9:30a - 11:30p", span.ToFormattedString());
            Assert.Equal(TimeSpan.Zero, new ModelHourSpan().StartTime);
        }

        [Fact]
        public void StatesAreLookedUpByAbbreviationOrNameIgnoringCase()
        {
            var states = new ModelStates();

            Assert.Equal("California", states.GetName("ca"));
            Assert.Equal("DC", states.GetAbbreviation("district of columbia"));
            Assert.Null(states.GetName("ZZ"));
            // WY and Wyoming share an index, so the abbreviation and name lists run in the same
            // order.
            Assert.Equal(states.Abbreviations().IndexOf("WY"), states.Names().IndexOf("Wyoming"));
            Assert.Equal("AL - Alabama", states.States[0].ToString());
        }

        [Fact]
        public void OrderIsCurbsideForACarryOutPickupWithAVehicleAndNotifiesIt()
        {
            var order = new ModelOrder { OrderType = OrderType.CarryOut, OrderFulfillmentType = OrderFulfillmentType.CustomerPickup };
            Assert.False(order.IsCurbSide);

            // Setting a vehicle on a carry-out pickup notifies IsCurbSide before VehicleModel;
            // setting the same value again notifies nothing.
            Assert.Equal(new[] { "IsCurbSide", "VehicleModel" }, Notices(order, () => order.VehicleModel = "Van"));
            Assert.True(order.IsCurbSide);
            Assert.Empty(Notices(order, () => order.VehicleModel = "Van"));

            // Changing the order type alone turns curbside off again.
            order.OrderType = OrderType.Delivery;
            Assert.False(order.IsCurbSide);
            Assert.NotNull(order.Items);
        }

        [Fact]
        public void OrderItemTotalsAndTexts()
        {
            var item = new ModelOrderItem { Name = "Sub", Quantity = 3, Price = 2.50m };
            Assert.Equal(7.50m, item.TotalPrice);
            Assert.Equal("(3) Sub", item.ItemText);
            // With no sub-items the text is null, not an empty string.
            Assert.Null(item.SubItemText);

            item.Items.Add(new ModelOrderItem { Name = "Cheese" });
            item.Items.Add(new ModelOrderItem { Name = "Ham" });

            // Each sub-item name gets a leading space and its own line, with no trailing newline.
            Assert.Equal(" Cheese\n Ham", item.SubItemText);
            // ToString starts with the name, followed by each sub-item on its own line behind an
            // asterisk and a space.
            Assert.StartsWith("Sub\n* Cheese", item.ToString());
        }

        [Fact]
        public void PaymentMethodFromAScannedCardKeepsItsLastFourAndExpiry()
        {
            var nextYear = DateTime.UtcNow.Year + 1;
            var card = new ModelScannedCard { CardNumber = "4111111111111234", ExpirationMonth = 3, ExpirationYear = nextYear, CardType = CardType.Visa };

            var method = new ModelPaymentMethodBase(card);

            Assert.Equal("1234", method.LastFourDigits);
            Assert.Equal($"3/{nextYear}", method.FormatedExDate);
            Assert.False(method.IsExpired);
            Assert.Equal(CardType.Visa, method.CardType);
            // A card number shorter than four digits gives an empty Last4.
            Assert.Equal("", new ModelScannedCard { CardNumber = "12" }.Last4);
        }

        [Fact]
        public void PaymentMethodExpiresAfterItsMonthAndWhenItsExpiryIsMissing()
        {
            var now = DateTime.UtcNow;

            // A card stays valid through its whole expiry month: last December is expired, this
            // month is not, and January of this year counts as expired only once the current month
            // is later.
            Assert.True(new ModelPaymentMethodBase { ExMonth = "12", ExYear = (now.Year - 1).ToString() }.IsExpired);
            Assert.False(new ModelPaymentMethodBase { ExMonth = now.Month.ToString(), ExYear = now.Year.ToString() }.IsExpired);
            Assert.Equal(now.Month > 1, new ModelPaymentMethodBase { ExMonth = "1", ExYear = now.Year.ToString() }.IsExpired);
            // A null card leaves no expiry, and that counts as expired.
            Assert.True(new ModelPaymentMethodBase(null).IsExpired);

            var method = new ModelPaymentMethodBase();
            // Setting ExMonth raises the derived FormatedExDate and IsExpired before ExMonth
            // itself.
            Assert.Equal(new[] { "FormatedExDate", "IsExpired", "ExMonth" }, Notices(method, () => method.ExMonth = "4"));
        }

        [Fact]
        public void FeedbackCollectedFromASurveyCarriesEachRating()
        {
            var survey = new ModelFeedback(new ModelFeedbackResponse
            {
                Id = 7, MerchantId = 3, ShowLocationSelect = true,
                FeedbackQuestions = new List<ModelFeedbackQuestion> { new ModelFeedbackQuestion { Id = 1 }, new ModelFeedbackQuestion { Id = 2 } }
            });
            survey.Questions[0].Rating = 5;
            survey.Questions[1].Rating = 2;
            survey.Comments = "Good";
            survey.LocationId = 12;

            var collected = new ModelFeedbackCollected(survey);

            Assert.Equal(7, collected.FeedbackSurveyId);
            // Each question's rating is paired with its question id, in question order.
            Assert.Equal(new[] { (1, 5), (2, 2) }, collected.FeedbackQuestionResponses.ConvertAll(a => (a.FeedbackQuestionId, a.Value)));
            Assert.Equal(("Good", 12), (collected.Comments, collected.LocationId));
            // ShowLocationSelect from the response becomes ChooseLocation on the survey.
            Assert.True(survey.ChooseLocation);
            Assert.Null(new ModelFeedback(null).Questions);
        }

        [Fact]
        public void ColoursFallBackAlongTheirChains()
        {
            var colors = new ModelApplicationColors { PrimaryApplicationColor = "#C81E18", PrimaryApplicationTextColor = "#FFFFFF" };

            // The background keeps its own default instead of following PrimaryApplicationColor.
            Assert.Equal("#00FFFFFF", colors.PrimaryApplicationBackground);
            // Tagline text falls back to PrimaryApplicationTextColor until LoginHeaderTextColor is
            // set, and from then on follows that.
            Assert.Equal("#FFFFFF", colors.LoginTaglineTextColor);
            // Both buttons fall back to the primary application colour.
            Assert.Equal("#C81E18", colors.LoginButtonColor);
            Assert.Equal("#C81E18", colors.MainStartOrderButtonColor);

            colors.LoginHeaderTextColor = "#211E1F";
            Assert.Equal("#211E1F", colors.LoginTaglineTextColor);
            // With nothing set, LoadingTextColor has no colour to fall back to and is null.
            Assert.Null(new ModelApplicationColors().LoadingTextColor);
        }

        [Fact]
        public void FontsAreRegisteredByNameWithAndroidSizes()
        {
            var fonts = new ModelApplicationFonts();
            var body = new ModelFont("body.ttf", "Body");

            // A new font set holds an empty default font, so its Id, which joins file and name
            // with a dash as body.ttf-Body shows, is nothing but dashes.
            Assert.Equal("", fonts.MenuFont.Id.Trim('-'));
            fonts.AddFont("BodyFont", new ModelFont("old.ttf", "Old"));
            // Adding under a name already used replaces the font, and MenuFont resolves through
            // BodyFont, so it becomes the new body font.
            fonts.AddFont("BodyFont", body);

            Assert.Same(body, fonts.MenuFont);
            Assert.Same(body, fonts.ResolveFont("BodyFont"));
            // An unknown name gives an empty font rather than null.
            Assert.Equal("", fonts.ResolveFont("Unknown").FileName);
            Assert.Equal("body.ttf-Body", body.Id);
            Assert.Equal((18, 16, 62, 20, 12, 10), (fonts.HeaderFontSize, fonts.BodyFontSize, fonts.RewardGaugeTextLoyaltyNameFontSize, fonts.LoginTagLineFontSize, fonts.OrderItemHeaderFontSize, fonts.LocationDistanceFontSize));
        }

        [Fact]
        public void ApplicationNeedsTakeAndroidDefaults()
        {
            var needs = new ModelApplicationNeeds();

            Assert.Equal((65, 195, 70), (needs.ListViewActionButtonHeightRequest, needs.LocationDetailSize, needs.PastOrderCollapsedHeight));
            Assert.False(needs.UseImageForStartOrderButtonMainScreen);
            // The main-screen flag follows UseImageForStartOrderButton until it is set itself;
            // after that its own value wins.
            needs.UseImageForStartOrderButton = true;
            Assert.True(needs.UseImageForStartOrderButtonMainScreen);
            needs.UseImageForStartOrderButtonMainScreen = false;
            Assert.False(needs.UseImageForStartOrderButtonMainScreen);
            Assert.True(new ModelRegistrationValidation().ValidateZip);
        }

        [Fact]
        public void SignUpFormNotifiesOnlyRealChanges()
        {
            var form = new ModelRegister();
            // A new form sets its birth date 18 years before today.
            Assert.Equal(DateTime.Now.AddYears(-18).Date, form.BirthDate.Value.Date);

            Assert.Equal(new[] { "FirstName" }, Notices(form, () => form.FirstName = "Ann"));
            Assert.Empty(Notices(form, () => form.FirstName = "Ann"));
            // The comparison is case-sensitive, so changing Ann to ann counts as a change.
            Assert.Equal(new[] { "FirstName" }, Notices(form, () => form.FirstName = "ann"));
            // Assigning the current birth date back raises nothing.
            Assert.Empty(Notices(form, () => form.BirthDate = form.BirthDate));
        }

        [Fact]
        public void JsonNamesOfTheWireModels()
        {
            // The wire names access_token, .expires and error_description map onto properties with
            // other C# names.
            var session = JsonConvert.DeserializeObject<ModelAuthenticationSession>("{\"access_token\":\"t\",\".expires\":\"2030-01-02T00:00:00\",\"error_description\":\"e\"}");
            Assert.Equal(("t", 2030, "e"), (session.AccessToken, session.ExpirationDate.Year, session.ErrorDescription));

            var game = JObject.FromObject(new ModelGameCompleted { UserId = "u", TxId = "x", PlayTime = 4 });
            Assert.Equal(("u", "x", 4), ((string) game["userid"], (string) game["tx_id"], (int) game["PlayTime"]));

            var action = JsonConvert.DeserializeObject<ModelApplicationWebViewAction>("{\"action\":\"OpenLink\",\"data\":\"https://a.example\"}");
            Assert.Equal((WebViewAction.OpenLink, "https://a.example"), (action.Action, action.Data));

            var push = JObject.FromObject(new ModelRegisterPushRequest { AppIdentifier = "app", Token = "tok", OsType = DeviceOsType.Android });
            // The enum is written as its name, not its number.
            Assert.Equal("Android", (string) push["OsType"]);

            // DisplayDateTime and Rating are left out of the JSON entirely.
            Assert.Null(JObject.FromObject(new ModelNotificationMessage())["DisplayDateTime"]);
            Assert.Null(JObject.FromObject(new ModelFeedbackQuestion())["Rating"]);
        }

        [Fact]
        public void NotificationShowsItsDateInLocalTime()
        {
            var date = new DateTime(2030, 5, 6, 14, 7, 0, DateTimeKind.Utc);

            Assert.Equal(date.ToLocalTime().ToString("MM/dd/yyyy h:mm tt"), new ModelNotificationMessage { Date = date }.DisplayDateTime);
        }

        [Fact]
        public void ApiResponseWithoutAnErrorHasAnEmptyMessage()
        {
            var message = new HttpResponseMessage();

            // Given a result, the error message is an empty string, not null; given a message,
            // that message is kept.
            var response = new ModelApiResponse<int>(message, 5);

            Assert.Equal((message, "", 5), (response.ResponseMessage, response.ErrorMessage, response.Result));
            Assert.Equal("bad", new ModelApiResponse<int>(message, "bad", 0).ErrorMessage);
        }
    }
}
