using Android.App;
using Android.OS;
using Android.Support.V7.App;

namespace WelraVan.Droid.Classes.activity
{
    [Activity]
    public class PublicWifiActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_public_wifi);
        }
    }
}
