/*
 * Shows one of two views in a single content slot and swaps between them with a two-stage rotation
 * whenever the flip state changes. A tap toggles the state unless taps are turned off or an
 * animation is running. The state-change handler turns the control edge-on at 90 degrees, swaps
 * Content, then finishes the turn to 0 or 180 degrees. The back view is given its own 180-degree
 * rotation on the same axis so it reads correctly when the container ends at 180. A lock flag is
 * held while the animation runs, and listeners are told once it finishes.
 */
using System;
using Common.Mobile.Controls.EventArgs;
using Common.Mobile.Controls.Helpers;
using Common.Mobile.Controls.Models;
using Xamarin.Forms;

namespace Common.Mobile.Controls.Controls
{
    /// <summary>
    /// A flip view.
    /// </summary>
    public class FlipView : ContentView
    {
        private static object _lockObject = new object();

        /// <summary>
        /// When the previous value was null, the new view goes straight into Content. Otherwise it
        /// only appears on the next flip to the front.
        /// </summary>
        public static readonly BindableProperty FrontViewProperty =
            BindableProperty.Create(nameof(FrontView), typeof(View), typeof(FlipView), null, BindingMode.TwoWay,
                propertyChanged: FrontViewChanged);

        public View FrontView
        {
            get { return (View) GetValue(FrontViewProperty); }
            set { SetValue(FrontViewProperty, value); }
        }

        /// <summary>
        /// Not shown until a flip to the back. Each non-null assignment gives it a 180-degree
        /// counter-rotation on the axis chosen by RotationDirection.
        /// </summary>
        public static readonly BindableProperty BackViewProperty =
            BindableProperty.Create(nameof(BackView), typeof(View), typeof(FlipView), null, BindingMode.TwoWay,
                propertyChanged: BackViewChanged);

        public View BackView
        {
            get { return (View) GetValue(BackViewProperty); }
            set { SetValue(BackViewProperty, value); }
        }

        /// <summary>
        /// Only gates taps. Setting FlipState directly still starts a flip.
        /// </summary>
        public static readonly BindableProperty FlipOnTapProperty =
            BindableProperty.Create(nameof(FlipOnTap), typeof(bool), typeof(FlipView), true);

        public bool FlipOnTap
        {
            get { return (bool) GetValue(FlipOnTapProperty); }
            set { SetValue(FlipOnTapProperty, value); }
        }

        /// <summary>
        /// Flip holds this true for the whole animation and OnTapped ignores taps while it is set.
        /// A change of FlipState that does not come from a tap does not check it.
        /// </summary>
        public static readonly BindableProperty FlipLockedProperty =
            BindableProperty.Create(nameof(FlipLocked), typeof(bool), typeof(FlipView), false, BindingMode.TwoWay);

        public bool FlipLocked
        {
            get { return (bool) GetValue(FlipLockedProperty); }
            set { SetValue(FlipLockedProperty, value); }
        }

        /// <summary>
        /// Every change runs Flip. The value is already stored when Flip reads it, so it names the
        /// side being turned to.
        /// </summary>
        public static readonly BindableProperty FlipStateProperty =
            BindableProperty.Create(nameof(FlipState), typeof(FlipState), typeof(FlipView), FlipState.Front,
                BindingMode.TwoWay, propertyChanged: FlipStateChanged);

        public FlipState FlipState
        {
            get { return (FlipState) GetValue(FlipStateProperty); }
            set { SetValue(FlipStateProperty, value); }
        }

        /// <summary>
        /// Total length of one flip in milliseconds, split evenly between the two rotation halves.
        /// </summary>
        public static readonly BindableProperty AnimationDurationProperty =
            BindableProperty.Create(nameof(AnimationDuration), typeof(int), typeof(View), 250);

        public int AnimationDuration
        {
            get { return (int) GetValue(AnimationDurationProperty); }
            set { SetValue(AnimationDurationProperty, value); }
        }

        /// <summary>
        /// Vertical rotates about the Y axis and any other value about the X axis. A change
        /// re-applies the back view's counter-rotation.
        /// </summary>
        public static readonly BindableProperty RotationDirectionProperty =
   BindableProperty.Create(nameof(RotationDirection), typeof(RotationDirection), typeof(FlipView),
       RotationDirection.Vertical, BindingMode.TwoWay, propertyChanged: RotationDirectionChanged);

        public RotationDirection RotationDirection
        {
            get { return (RotationDirection) GetValue(RotationDirectionProperty); }
            set { SetValue(RotationDirectionProperty, value); }
        }

        /// <summary>
        /// Raised only after both rotation halves have completed.
        /// </summary>
        public event EventHandler FlipChanged;

        public FlipView()
        {
            var tapGesture = new TapGestureRecognizer {Command = new Command(OnTapped)};
            GestureRecognizers.Add(tapGesture);
        }

        private async void Flip()
        {
            // The default of 250 gives two 125 ms rotations.
            var animationDuration = (uint)System.Math.Round(AnimationDuration / 2d);
            
            FlipLocked = true;
            // Front means the back side is turning away: the container goes to 90 and back to 0.
            // Coming from 180, that is 180 to 90 and then 90 to 0.
            if (FlipState == FlipState.Front)
            {
                if (RotationDirection == RotationDirection.Vertical)
                {
                    // At 90 degrees the control is edge-on, so the Content swap that follows is
                    // not visible.
                    await this.RotateYTo(90d, animationDuration);
                }
                else
                {
                    await this.RotateXTo(90d, animationDuration);
                }

                Content = FrontView;

                if (RotationDirection == RotationDirection.Vertical)
                {
                    await this.RotateYTo(0d, animationDuration);
                }
                else
                {
                    await this.RotateXTo(0d, animationDuration);
                }
            }
            else
            {
                if (RotationDirection == RotationDirection.Vertical)
                {
                    await this.RotateYTo(90d, animationDuration);
                }
                else
                {
                    await this.RotateXTo(90d, animationDuration);
                }

                // The container ends at 180, which mirrors it. The back view's own 180-degree
                // rotation from SetBackviewRotation cancels that mirroring.
                Content = BackView;

                if (RotationDirection == RotationDirection.Vertical)
                {
                    await this.RotateYTo(180d, animationDuration);
                }
                else
                {
                    await this.RotateXTo(180d, animationDuration);

                }
            }

            // Unlocks only after both awaited halves finish. SelectedCard is null whenever
            // BindingContext is not a ModelGameCard.
            FlipLocked = false;
            FlipChanged?.Invoke(this, new EventArgsFlipView(){FlipState = FlipState, SelectedCard = BindingContext as ModelGameCard});
        }

        /// <summary>
        /// Zeroes the unused axis so that switching direction leaves no 180 on the old axis. It
        /// needs a non-null BackView, which both callers check first.
        /// </summary>
        private void SetBackviewRotation()
        {
            if (this.RotationDirection == RotationDirection.Vertical)
            {
                BackView.RotationX = 0d;
                BackView.RotationY = 180d;
                return;
            }
            BackView.RotationY = 0d;
            BackView.RotationX = 180d;
        }

        private void OnTapped()
        {
            if (!FlipOnTap)
                return;


            if (FlipLocked)
                return;

            // Only changes the state. Flip runs through FlipStateChanged.
            FlipState = FlipState == FlipState.Front ? FlipState.Back : FlipState.Front;
        }

        private static void FrontViewChanged(BindableObject obj, object oldValue, object newValue)
        {
            if (!(obj is FlipView elem)) return;
            if (oldValue == null)
                elem.Content = (View) newValue;
        }

        private static void BackViewChanged(BindableObject obj, object oldValue, object newValue)
        {
            if (!(obj is FlipView elem) || newValue == null) return;
            elem.SetBackviewRotation();
        }

        /// <summary>
        /// Flip is async void, so this returns as soon as the first rotation starts.
        /// </summary>
        private static void FlipStateChanged(BindableObject obj, object oldValue, object newValue)
        {
            (obj as FlipView)?.Flip();
        }

        private static void RotationDirectionChanged(BindableObject obj, object oldValue, object newValue)
        {
            // Skips when there is no back view yet, because SetBackviewRotation dereferences it.
            if (!(obj is FlipView elem) || elem?.BackView == null)
                return;
            elem.SetBackviewRotation();
        }
    }
}
