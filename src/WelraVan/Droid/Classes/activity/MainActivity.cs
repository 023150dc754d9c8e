/*
 * Decides at launch whether the user must log in, then hosts the home, buy and support tabs in one
 * container. Guest mode, read once from shared preferences, picks the home fragment and hides the
 * buy tab. The home fragment can also open the buy tab through its callback.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using SharedProject;
using WelraVan.Droid.Classes.fragment;
using Fragment = Android.Support.V4.App.Fragment;

namespace WelraVan.Droid.Classes.activity
{
    /// <summary>
    /// The launcher: sends a new user to the login, else shows the home, buy and support tabs (a
    /// guest gets the guest home and no buy tab).
    /// </summary>
    [Activity(MainLauncher = true)]
    public class MainActivity : AppCompatActivity, HomeFragment.BuyCurrentClicked
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The user database is opened before AccessToken is read, since the token check
            // depends on it.
            UserHolder.CreateOrOpenDatabase(UserHolder.DefaultDbPath, UserHolder.DefaultDbName);
            bool guest = PreferenceManager.GetDefaultSharedPreferences(this).GetBoolean("guest_user", false);
            // Login is needed only with no token and no guest flag; Finish keeps Back from
            // returning to an empty main screen.
            if (string.IsNullOrEmpty(UserHolder.AccessToken) && !guest)
            {
                StartActivity(new Intent(this, typeof(LoginActivity)));
                Finish();
                return;
            }

            SetContentView(Resource.Layout.Main);
            Button buy = FindViewById<Button>(Resource.Id.bottomBar_buy);
            FindViewById<Button>(Resource.Id.bottomBar_home).Click += delegate
            {
                // The guest value read at start decides the home fragment each time the tab is
                // pressed.
                ShowTab(guest ? new HomeGuestFragment() : (Fragment)new HomeFragment());
            };
            buy.Click += delegate { ShowTab(new BuyFragment()); };
            FindViewById<Button>(Resource.Id.bottomBar_support).Click += delegate { ShowTab(new SupportFragment()); };
            FindViewById<ImageButton>(Resource.Id.wifi_btn).Click += delegate
            {
                StartActivity(new Intent(this, typeof(PublicWifiActivity)));
            };
            // Guests cannot buy, so the buy tab is hidden.
            if (guest)
                buy.Visibility = ViewStates.Gone;
            ShowTab(guest ? new HomeGuestFragment() : (Fragment)new HomeFragment());
        }

        private void ShowTab(Fragment fragment)
        {
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.container, fragment).Commit();
        }

        /// <summary>
        /// Called by HomeFragment to jump to the buy tab.
        /// </summary>
        public void onBuyCurrentClick()
        {
            ShowTab(new BuyFragment());
        }
    }
}
