// Stand-in for Mono.Android's Android.Widget: text views, buttons, radio groups, images and lists
// that keep their text, colours and state.
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        public TextView(Context context) : base(context)
        {
        }

        public string Text { get; set; } = "";
        public Color? TextColor { get; private set; }
        public PaintFlags PaintFlags { get; set; } = PaintFlags.AntiAlias;
        public float TextSize { get; set; }

        public void SetTextColor(Color color) => TextColor = color;
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public class CompoundButton : Button
    {
        private bool _checked;

        public CompoundButton(Context context) : base(context)
        {
        }

        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value) return;
                _checked = value;
                (Parent as RadioGroup)?.OnChildChecked(this);
            }
        }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context)
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        public string ImageFile { get; set; }
    }

    public class ListView : ViewGroup
    {
        public ListView(Context context) : base(context)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height, float weight) : base(width, height) => Weight = weight;

            public float Weight { get; set; }
        }
    }

    /// <summary>Keeps one checked child, giving ids to children that have none, as Android does.</summary>
    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context)
        {
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public int CheckedRadioButtonId { get; private set; } = -1;

        public override void AddView(View child)
        {
            // Any child without an id gets one here, whereas Android's group only numbers
            // RadioButton children.
            if (child.Id == -1)
                child.Id = GenerateViewId();
            base.AddView(child);
            if (child is CompoundButton button && button.Checked)
                OnChildChecked(button);
        }

        internal void OnChildChecked(CompoundButton button)
        {
            if (!button.Checked) return;
            // Unchecks every other CompoundButton child, checkboxes included, whereas Android's
            // group tracks only radio buttons.
            for (var i = 0; i < ChildCount; i++)
                if (GetChildAt(i) is CompoundButton other && other != button)
                    other.Checked = false;
            CheckedRadioButtonId = button.Id;
            CheckedChange?.Invoke(this, new CheckedChangeEventArgs(button.Id));
        }

        public class CheckedChangeEventArgs : System.EventArgs
        {
            public CheckedChangeEventArgs(int checkedId) => CheckedId = checkedId;

            public int CheckedId { get; }
        }

        public new class LayoutParams : LinearLayout.LayoutParams
        {
            public LayoutParams(int width, int height, float weight) : base(width, height, weight)
            {
            }
        }
    }
}
