/*
 * Holds the options of a segmented picker together with the bindable selection and colours that
 * the platform renderer reads. The renderer colours the segment whose index equals SelectedSegment
 * and reports changes through ValueChanged.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Common.Mobile.Controls.Controls
{
    /// <summary>
    /// A row of mutually exclusive options. SelectedSegment is the index of the chosen option in
    /// Children; the platform renderer raises ValueChanged when it moves.
    /// </summary>
    public class SegmentedControl : View
    {
        /// <summary>
        /// No range check is made: with three children, a SelectedSegment of -1 or 3 matches no
        /// index, so the Android renderer gives no segment SelectedTextColor.
        /// </summary>
        public static readonly BindableProperty SelectedSegmentProperty = BindableProperty.Create(nameof(SelectedSegment), typeof(int), typeof(SegmentedControl), 0);
        public static readonly BindableProperty TintColorProperty = BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(SegmentedControl), Color.Blue);
        public static readonly BindableProperty SelectedTextColorProperty = BindableProperty.Create(nameof(SelectedTextColor), typeof(Color), typeof(SegmentedControl), Color.White);

        /// <summary>
        /// ValueChanged is a public field, not an event, so assigning it with = replaces any
        /// handler already attached.
        /// </summary>
        public EventHandler ValueChanged;

        public IList<SegmentedControlOption> Children { get; set; } = new List<SegmentedControlOption>();

        public int SelectedSegment
        {
            get => (int) GetValue(SelectedSegmentProperty);
            set => SetValue(SelectedSegmentProperty, value);
        }

        public Color TintColor
        {
            get => (Color) GetValue(TintColorProperty);
            set => SetValue(TintColorProperty, value);
        }

        public Color SelectedTextColor
        {
            get => (Color) GetValue(SelectedTextColorProperty);
            set => SetValue(SelectedTextColorProperty, value);
        }
    }
}
