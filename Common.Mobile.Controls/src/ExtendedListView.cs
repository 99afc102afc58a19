/*
 * A ListView that alternates the background colors of its rows. SetupContent runs for each cell
 * and picks one of two bindable colors from the parity of the row index. Only ViewCell rows are
 * colored, because only they expose a View whose background can be set.
 */
using Xamarin.Forms;

namespace Common.Mobile.Controls.Controls
{
    public class ExtendedListView : ListView
    {
        public static readonly BindableProperty RowBackGroundColorProperty    = BindableProperty.Create("RowBackGroundColor", typeof(Color), typeof(ExtendedListView), Color.Default);
        public static readonly BindableProperty RowAltBackgroundColorProperty = BindableProperty.Create("RowAltBackGroundColor", typeof(Color), typeof(ExtendedListView), Color.Default);

        public Color RowBackGroundColor
        {
            get => (Color) GetValue(RowBackGroundColorProperty);
            set => SetValue(RowBackGroundColorProperty, value);
        }

        public Color RowAltBackGroundColor
        {
            get => (Color) GetValue(RowAltBackgroundColorProperty);
            set => SetValue(RowAltBackgroundColorProperty, value);
        }

        /// <summary>
        /// With no argument, the list uses the RetainElement caching strategy.
        /// </summary>
        public ExtendedListView()
            : base(ListViewCachingStrategy.RetainElement)
        {
        }

        public ExtendedListView(ListViewCachingStrategy strategy)
            : base(strategy)
        {
        }

        protected override void SetupContent(Cell content, int index)
        {
            base.SetupContent(content, index);

            // Other cell types, such as built-in text cells, keep their own appearance.
            var vCell = content as ViewCell;
            if (vCell == null)
            {
                return;
            }

            // Odd indices get RowBackGroundColor and even ones get RowAltBackGroundColor. The
            // first row (index 0) uses the alternate color and index 1 uses the main one.
            vCell.View.BackgroundColor = index % 2 != 0 ? RowBackGroundColor : RowAltBackGroundColor;
        }
    }
}
