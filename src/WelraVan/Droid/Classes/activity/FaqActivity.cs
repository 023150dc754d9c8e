/*
 * Fetches the question-and-answer list once when the screen opens and adds one inflated row per
 * item to a linear layout, or shows a toast when offline or when the request fails.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using SharedProject;
using WelraVan.Droid.Classes.util;

namespace WelraVan.Droid.Classes.activity
{
    /// <summary>
    /// The server's frequently asked questions, each with its answer.
    /// </summary>
    [Activity]
    public class FaqActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_faq);
            if (NetworkConnectionUtil.CheckConnection(this))
                GetFaq();
            else
                Toast.MakeText(this, Resources.GetString(Resource.String.common_networkError), ToastLength.Short).Show();
        }

        private async void GetFaq()
        {
            var faq = new API_GetFAQ();
            // The handler is attached before Call, and RunOnUiThread keeps the view changes on the
            // UI thread.
            faq.DataCallBack += (sender, e) => RunOnUiThread(() =>
            {
                if (!e.Status)
                {
                    Toast.MakeText(this, Resources.GetString(Resource.String.mpt_dataget_error_msg), ToastLength.Short).Show();
                    return;
                }
                var list = FindViewById<LinearLayout>(Resource.Id.linear);
                foreach (var item in e.FaqList)
                {
                    // The row is inflated against the list for its layout parameters but not
                    // attached, since AddView adds it; attaching too would add it twice.
                    View view = LayoutInflater.Inflate(Resource.Layout.adapter_faq, list, false);
                    view.FindViewById<TextView>(Resource.Id.question).Text = item.Question;
                    view.FindViewById<TextView>(Resource.Id.answer).Text = item.Answer;
                    // Rows appear in the order the server sent them.
                    list.AddView(view);
                }
            });
            await faq.Call();
        }
    }
}
