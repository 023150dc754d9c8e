/*
 * Shows simple alert dialogs over an activity, each with one button whose handler is empty, so a
 * tap only closes the dialog as Android does by default; the broadband variant adds the checked
 * phone number as title.
 */
using Android.App;

namespace WelraVan.Droid.Classes.util
{
    public static class ShowMessageUtil
    {
        public static void ShowError(Activity activity, string message, string button)
        {
            new AlertDialog.Builder(activity)
                .SetMessage(message)
                .SetPositiveButton(button, (sender, e) => { })
                .Show();
        }

        /// <summary>
        /// The phone line's broadband status, titled with the number that was checked.
        /// </summary>
        public static void ShowCheckAdsl(Activity activity, string description, string button, string phone)
        {
            new AlertDialog.Builder(activity)
                .SetTitle(phone)
                .SetMessage(description)
                .SetPositiveButton(button, (sender, e) => { })
                .Show();
        }
    }
}
