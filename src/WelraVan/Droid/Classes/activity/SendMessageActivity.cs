using Android.App;
using Android.OS;
using Android.Support.V7.App;

namespace WelraVan.Droid.Classes.activity
{
    [Activity]
    public class SendMessageActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_send_message);
        }
    }
}
