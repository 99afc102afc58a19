/*
 * A Button that swaps its colors while it is pressed and puts them back on release. The Pressed
 * handler saves the current colors into private fields and applies the tapped colors, and the
 * Released handler reads those fields back. AllDefault picks the scheme in both handlers: when no
 * tapped color is set, a fixed white-background scheme is used instead. The shared _isPressed flag
 * lets the delayed tail of the Pressed handler tell whether Released has already run.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Common.Mobile.Controls.Controls
{
    public class ExtendedButton : Button
    {
        public static readonly BindableProperty BorderTappedColorProperty = BindableProperty.Create(nameof(BorderTappedColor), typeof(Color), typeof(ExtendedButton), Color.Default, BindingMode.OneWay);
        public static readonly BindableProperty BackgroundTappedColorProperty = BindableProperty.Create(nameof(BackgroundTappedColor), typeof(Color), typeof(ExtendedButton), Color.Default, BindingMode.OneWay);
        public static readonly BindableProperty TextTappedColorProperty = BindableProperty.Create(nameof(TextTappedColor), typeof(Color), typeof(ExtendedButton), Color.Default);

        /// <summary>
        /// Text color saved by the fallback scheme; the three fields below are saved only by the
        /// custom scheme.
        /// </summary>
        private Color _originalColor;
        private Color _originalBorderColor;
        private Color _originalBackgroundColor;
        private Color _originalTextColor;

        /// <summary>
        /// Set on press and cleared on release; read again after the 500 ms delay in the Pressed
        /// handler.
        /// </summary>
        private bool _isPressed;

        /// <summary>
        /// True when none of the three tapped colors has been set, which selects the fallback
        /// scheme.
        /// </summary>
        private bool AllDefault => BorderTappedColor.IsDefault && BackgroundTappedColor.IsDefault && TextTappedColor.IsDefault;

        public Color BorderTappedColor
        {
            // Treats a null stored value as Color.Default instead of unboxing it.
            get => GetValue(BorderTappedColorProperty) == null ? Color.Default : (Color) GetValue(BorderTappedColorProperty);
            set => SetValue(BorderTappedColorProperty, value);
        }

        public Color BackgroundTappedColor
        {
            get => GetValue(BackgroundTappedColorProperty) == null ? Color.Default : (Color) GetValue(BackgroundTappedColorProperty);
            set => SetValue(BackgroundTappedColorProperty, value);
        }

        public Color TextTappedColor
        {
            get => GetValue(TextTappedColorProperty) == null ? Color.Default : (Color) GetValue(TextTappedColorProperty);
            set => SetValue(TextTappedColorProperty, value);
        }

        public ExtendedButton()
        {
            Pressed += async (sender, args) =>
                       {
                           _isPressed = true;
                           // Fallback scheme: white background, and the text takes the border
                           // color. For example, a button with a blue border shows blue text on
                           // white until release.
                           if (AllDefault)
                           {
                               BackgroundColor = Color.White;
                               _originalColor  = TextColor;
                               TextColor       = BorderColor;
                           }
                           else
                           {
                               // The originals are saved before they are overwritten so that
                               // Released can restore them. A tapped color left at Color.Default
                               // is still applied as it is.
                               _originalBorderColor = BorderColor;
                               _originalBackgroundColor = BackgroundColor;
                               _originalTextColor = TextColor;

                               BorderColor = BorderTappedColor;
                               BackgroundColor = BackgroundTappedColor;
                               TextColor = TextTappedColor;
                           }

                           // After 500 ms the handler stops if the button is still held, so the
                           // tapped colors stay until Released. If Released has already run, the
                           // restore below is applied a second time.
                           await Task.Delay(500);

                           if (_isPressed)
                           {
                               return;
                           }

                           _isPressed = false;
                           if (AllDefault)
                           {
                               TextColor = _originalColor;
                               // The fallback restore sets the background to the border color, not
                               // to a saved background.
                               BackgroundColor = BorderColor;
                           }
                           else
                           {
                               BorderColor = _originalBorderColor;
                               BackgroundColor = _originalBackgroundColor;
                               TextColor = _originalTextColor;
                           }
                       };

            Released += (sender, args) =>
                        {
                            // AllDefault is evaluated again at release. Restoring therefore reads
                            // the fields of whichever scheme applies now, and these match what was
                            // saved on press only if the tapped colors did not change in between.
                            _isPressed = false;
                            if (AllDefault)
                            {
                                TextColor       = _originalColor;
                                BackgroundColor = BorderColor;
                            }
                            else
                            {
                                BorderColor = _originalBorderColor;
                                BackgroundColor = _originalBackgroundColor;
                                TextColor = _originalTextColor;
                            }
                        };
        }
    }
}
