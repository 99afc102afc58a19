/*
 * Drives the custom Forms controls directly, without renderers: FlipView through its tap gesture,
 * ExtendedButton through its pressed and released events, and ExtendedListView through the cells
 * it templates. Only the animated flip runs on the main looper and is awaited through its
 * FlipChanged event; every other check reads the control's state right after the call.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Common.Mobile.Controls.Controls;
using Common.Mobile.Controls.EventArgs;
using Common.Mobile.Controls.Helpers;
using Common.Mobile.Controls.Models;
using Xamarin.Forms;
using Xunit;

namespace CommonMobile.Tests
{
    public class ControlsTests
    {
        /// <summary>
        /// Single fails the test unless the view carries exactly one tap recognizer, and SendTapped
        /// raises its Tapped event as a real tap would.
        /// </summary>
        private static void Tap(View view) =>
            view.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(view);

        [Theory]
        [InlineData(RotationDirection.Vertical)]
        [InlineData(RotationDirection.Horizontal)]
        public async Task FlipViewTapTurnsToTheBackAndReportsTheBoundCard(RotationDirection direction)
        {
            var card = new ModelGameCard();
            var flipped = new TaskCompletionSource<EventArgsFlipView>();
            var view = await Platform.OnMain(() =>
            {
                var flipView = new FlipView { FrontView = new Label(), BackView = new Label(), BindingContext = card, RotationDirection = direction };
                // TrySetResult rather than SetResult, so a later FlipChanged cannot throw on the
                // looper.
                flipView.FlipChanged += (sender, args) => flipped.TrySetResult((EventArgsFlipView) args);
                Tap(flipView);
                return flipView;
            });

            // The flip has not finished when OnMain returns, so the test waits up to five seconds
            // for the event; its arguments carry the new state and the BindingContext as the
            // selected card.
            var result = await flipped.Task.WaitAsync(TimeSpan.FromSeconds(5));

            Assert.Equal(FlipState.Back, result.FlipState);
            Assert.Same(card, result.SelectedCard);
            Assert.Same(view.BackView, view.Content);
            Assert.False(view.FlipLocked);
            // A vertical rotation turns the view about its Y axis and a horizontal one about X.
            // After one flip, the turned axis reads 180 and the other stays 0.
            Assert.Equal(180d, direction == RotationDirection.Vertical ? view.RotationY : view.RotationX);
            Assert.Equal(0d, direction == RotationDirection.Vertical ? view.RotationX : view.RotationY);
        }

        [Fact]
        public void FlipViewIgnoresTapsWhileLockedOrWithFlipOnTapOff()
        {
            var locked = new FlipView { FrontView = new Label(), BackView = new Label(), FlipLocked = true };
            var noTap = new FlipView { FrontView = new Label(), BackView = new Label(), FlipOnTap = false };

            // These taps run on the test thread, and no wait is needed because the assertions
            // expect no flip to start at all.
            Tap(locked);
            Tap(noTap);

            Assert.Equal(FlipState.Front, locked.FlipState);
            Assert.Equal(FlipState.Front, noTap.FlipState);
            Assert.Same(noTap.FrontView, noTap.Content);
        }

        [Fact]
        public void ExtendedButtonTakesItsTappedColoursOnPressAndRestoresThemOnRelease()
        {
            var button = new ExtendedButton
            {
                BorderColor = Color.Red, BackgroundColor = Color.Blue, TextColor = Color.Black,
                BorderTappedColor = Color.Green, BackgroundTappedColor = Color.Yellow, TextTappedColor = Color.White
            };

            button.SendPressed();
            Assert.Equal((Color.Green, Color.Yellow, Color.White), (button.BorderColor, button.BackgroundColor, button.TextColor));

            button.SendReleased();
            Assert.Equal((Color.Red, Color.Blue, Color.Black), (button.BorderColor, button.BackgroundColor, button.TextColor));
        }

        [Fact]
        public void ExtendedButtonWithoutTappedColoursTurnsWhiteWithBorderColouredText()
        {
            var button = new ExtendedButton { BorderColor = Color.Red, BackgroundColor = Color.Blue, TextColor = Color.Black };

            // With no tapped colours set, a press gives a white background and text in the border
            // colour, here Red; release then restores Blue and Black.
            button.SendPressed();
            Assert.Equal((Color.White, Color.Red), (button.BackgroundColor, button.TextColor));

            button.SendReleased();
            Assert.Equal((Color.Red, Color.Black), (button.BackgroundColor, button.TextColor));
        }

        [Fact]
        public void ExtendedListViewColoursRowsByIndex()
        {
            var list = new ExtendedListView
            {
                RowBackGroundColor = Color.Red, RowAltBackGroundColor = Color.Blue,
                ItemTemplate = new DataTemplate(() => new ViewCell { View = new Label() }),
                ItemsSource = new[] { "a", "b", "c" }
            };

            // TemplatedItems builds the cell for each item. The expected Blue, Red, Blue means
            // indexes 0 and 2 take RowAltBackGroundColor and index 1 takes RowBackGroundColor.
            var colours = Enumerable.Range(0, 3).Select(i => ((ViewCell) list.TemplatedItems[i]).View.BackgroundColor);

            Assert.Equal(new[] { Color.Blue, Color.Red, Color.Blue }, colours);
        }
    }
}
