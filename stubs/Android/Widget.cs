// Stand-in for Mono.Android's widgets: texts, images, progress bars, layouts, the number picker and
// toasts, keeping their state for the host example to print.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    public class TextView : View
    {
        public TextView(Context context) : base(context) { }

        public string Text { get; set; } = "";
        public Color TextColor { get; private set; }
        public Typeface Typeface { get; set; }

        public int Length() => Text.Length;

        public void SetTextColor(Color color) => TextColor = color;

        /// <summary>
        /// Android's setHeight fixes the text view's own minimum and maximum height, not its layout
        /// parameters.
        /// </summary>
        public void SetHeight(int pixels) => LayoutParameters.Height = pixels;

        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public class RadioButton : Button
    {
        public RadioButton(Context context) : base(context) { }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        public Drawable Drawable { get; private set; }

        public void SetImageDrawable(Drawable drawable) => Drawable = drawable;
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }

        public int Max { get; set; } = 100;
        public int Progress { get; set; }
        public int SecondaryProgress { get; set; }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
    }

    public class NumberPicker : LinearLayout
    {
        private string[] displayedValues;
        private IOnValueChangeListener listener;
        private int value;

        public NumberPicker(Context context) : base(context) { }

        public int MinValue { get; set; }
        public int MaxValue { get; set; }
        public bool WrapSelectorWheel { get; set; }

        /// <summary>Setting it from the host is the user's pick, so the listener hears of it.</summary>
        public int Value
        {
            get => value;
            set
            {
                int old = this.value;
                // Android's setValue calls no change listener; here it fires on every set, even
                // when the value stays the same.
                this.value = Math.Max(MinValue, Math.Min(MaxValue, value));
                listener?.OnValueChange(this, old, this.value);
            }
        }

        public void SetDisplayedValues(string[] values) => displayedValues = values;

        public string[] GetDisplayedValues() => displayedValues;

        public void SetOnValueChangedListener(IOnValueChangeListener onValueChangedListener) => listener = onValueChangedListener;

        public interface IOnValueChangeListener
        {
            void OnValueChange(NumberPicker picker, int oldVal, int newVal);
        }
    }

    public class Toast : Java.Lang.Object
    {
        private readonly Context context;
        private readonly string text;

        private Toast(Context context, string text)
        {
            this.context = context;
            this.text = text;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(context, text);

        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context, context.Resources.GetString(resId));

        public void Show() => context.Device.Toast(text);
    }
}
