/*
 * Sets a view's typeface from one of four family names in AppGlobal.Fonts, with every public
 * method passing its view and a chosen family to the one private helper. The Context parameters
 * are never read, so any context, or null, works. Buttons and EditTexts share the helper because
 * both derive from TextView.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;
using SharedProject.Classes;

namespace WelraVan.Droid.Classes.util
{
    /// <summary>
    /// Sets the app's typefaces, found by the family names in AppGlobal.Fonts.
    /// </summary>
    public static class FontUtil
    {
        private static void SetFont(TextView view, string familyName)
        {
            // Always the Normal style, so the weight comes from the family picked, not from a
            // style flag.
            view.Typeface = Typeface.Create(familyName, TypefaceStyle.Normal);
        }

        public static void SettingTextViewMobileFont(TextView view, Context context) => SetFont(view, AppGlobal.Fonts.ReqularFaNum);

        /// <summary>
        /// The plain Medium methods apply MediumEnNum, unlike the FaNumMedium ones, which apply
        /// MediumFaNum.
        /// </summary>
        public static void SettingTextViewMobileMediumFont(TextView view, Context context) => SetFont(view, AppGlobal.Fonts.MediumEnNum);

        public static void SettingTextViewMobileFaNumMediumFont(TextView view, Context context) => SetFont(view, AppGlobal.Fonts.MediumFaNum);

        public static void SettingTextViewMobileBoldFont(TextView view, Context context) => SetFont(view, AppGlobal.Fonts.BoldFaNum);

        public static void SettingButtonMobileFont(Button view, Context context) => SetFont(view, AppGlobal.Fonts.ReqularFaNum);

        public static void SettingButtonMobileMediumFont(Button view, Context context) => SetFont(view, AppGlobal.Fonts.MediumEnNum);

        public static void SettingButtonMobileFaNumMediumFont(Button view, Context context) => SetFont(view, AppGlobal.Fonts.MediumFaNum);

        public static void SettingButtonMobileBoldFont(Button view, Context context) => SetFont(view, AppGlobal.Fonts.BoldFaNum);

        public static void SettingEditTextMobileFont(EditText view, Context context) => SetFont(view, AppGlobal.Fonts.ReqularFaNum);

        public static void SettingEditTextMobileFaNumMediumFont(EditText view, Context context) => SetFont(view, AppGlobal.Fonts.MediumFaNum);
    }
}
