/*
 * Loads the public Wi-Fi spots once when opened and hands them to a list adapter; when offline or
 * on failure it only shows a toast.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Widget;
using SharedProject;
using WelraVan.Droid.Classes.adapter;
using WelraVan.Droid.Classes.util;

namespace WelraVan.Droid.Classes.activity
{
    /// <summary>
    /// The provider's public Wi-Fi spots.
    /// </summary>
    [Activity]
    public class PublicWifiActivity : AppCompatActivity
    {
        private PublicWifiAdapter mAdapter;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_public_wifi);
            var recyclerView = FindViewById<RecyclerView>(Resource.Id.recyclerView);
            recyclerView.SetLayoutManager(new LinearLayoutManager(this));
            // The adapter starts empty and is filled when the server answers.
            mAdapter = new PublicWifiAdapter(this, recyclerView);
            recyclerView.SetAdapter(mAdapter);
            if (NetworkConnectionUtil.CheckConnection(this))
                GetSpots();
            else
                Toast.MakeText(this, Resources.GetString(Resource.String.common_networkError), ToastLength.Short).Show();
        }

        private async void GetSpots()
        {
            var wifi = new API_PublicWifi();
            // The handler is attached before Call, and the adapter is updated on the UI thread.
            wifi.DataCallBack += (sender, e) => RunOnUiThread(() =>
            {
                if (e.Status)
                    mAdapter.AddContentToList(e.PublicWifi);
                else
                    Toast.MakeText(this, Resources.GetString(Resource.String.mpt_dataget_error_msg), ToastLength.Short).Show();
            });
            await wifi.Call();
        }
    }
}
