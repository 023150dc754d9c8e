/*
 * Builds the support screen: it inflates the layout, looks up its views, sizes two images from the
 * screen width, applies fonts and routes taps to a dialer, in-app screens or external links.
 * OnCreateView drives the setup in a fixed order, since the sizing and font steps and the listener
 * wiring all dereference view fields that InitializeVariable fills. A single OnClick handles the
 * buttons by view id. The preferences read during creation are used later to block guests from
 * sending messages.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using WelraVan.Droid.Classes.activity;
using WelraVan.Droid.Classes.util;
using Android.Util;
using Android.Preferences;
using Android.Net;

namespace WelraVan.Droid.Classes.fragment
{
    public class SupportFragment : Android.Support.V4.App.Fragment, View.IOnClickListener
    {
        private ImageView mTopImage, mImageView;
        private TextView mTitle, mDevelopedLink, mVersion;
        private ImageButton mInstagram, mTelegram, mWebButton;
        private RelativeLayout mWebSearch;
        private Button mSendMessageBtn, mContactBtn, mFAQBtn;
        private ScrollView mScrollView;

        Intent callIntent;

        ISharedPreferences prefs;

        PackageManager packageManager;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_support, container, false);
            // Loaded before any click can arrive, because OnClick reads prefs for the guest check.
            prefs = PreferenceManager.GetDefaultSharedPreferences(Context);
            InitializeVariable(view);
            SizeSetting();
            FontSetting();
            mContactBtn.SetOnClickListener(this);
            mSendMessageBtn.SetOnClickListener(this);
            mFAQBtn.SetOnClickListener(this);

            return view;
        }

        public void InitializeVariable(View view)
        {
            mTopImage = view.FindViewById<ImageView>(Resource.Id.supportTopImage);
            mTitle = view.FindViewById<TextView>(Resource.Id.supportTitle);
            mContactBtn = view.FindViewById<Button>(Resource.Id.contactBtn);
            mSendMessageBtn = view.FindViewById<Button>(Resource.Id.sendMessageBtn);
            mFAQBtn = view.FindViewById<Button>(Resource.Id.fagBtn);
            mScrollView = view.FindViewById<ScrollView>(Resource.Id.supportLayout);
            mImageView = view.FindViewById<ImageView>(Resource.Id.bottomImage);
            mDevelopedLink = view.FindViewById<TextView>(Resource.Id.developedLink);
            mVersion = view.FindViewById<TextView>(Resource.Id.versionTxtView);
            mInstagram = view.FindViewById<ImageButton>(Resource.Id.instagramBtn);
            mTelegram = view.FindViewById<ImageButton>(Resource.Id.telegramBtn);
            mWebButton = view.FindViewById<ImageButton>(Resource.Id.webBtn);

            // If the package manager is null, the version view keeps whatever text the layout
            // gives it.
            packageManager = Activity.PackageManager;

            if (packageManager != null)
            {
                try
                {
                    // Reads this app's own package info; flag 0 asks for no extra data, only basic
                    // fields such as VersionName.
                    var pinfo = packageManager.GetPackageInfo(Activity.PackageName, 0);
                    mVersion.Text = "Ver." + pinfo.VersionName;
                }
                catch (PackageManager.NameNotFoundException)
                {
                    // Shown without the "Ver." prefix used on the success path.
                    mVersion.Text = "1.1.0";
                }
            }

            mInstagram.SetOnClickListener(this);
            mTelegram.SetOnClickListener(this);
            mWebButton.SetOnClickListener(this);
            // This link has its own Click handler instead of going through the shared OnClick
            // switch.
            mDevelopedLink.Click += (d, e) =>
            {
                Android.Net.Uri uri = Android.Net.Uri.Parse(Address.ValvoVex);
                Intent intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            };
        }
        public void SizeSetting()
        {
            DisplayMetrics metrics = Resources.DisplayMetrics;
            // The top image height follows the screen width; for example, a width of 1080 px gives
            // 1080 / 1.6 = 675 px.
            mTopImage.LayoutParameters.Height = Convert.ToInt16(metrics.WidthPixels / 1.6);

            // Builds fresh parameters, so any layout settings mImageView had before are dropped,
            // not merged.
            LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
            // For example, a width of 1080 px gives 1080 / 2.1 ≈ 514.29, which Convert.ToInt16
            // rounds to a top margin of 514 px.
            layoutParams.TopMargin = Convert.ToInt16(metrics.WidthPixels / 2.1);

            mImageView.LayoutParameters = layoutParams;
        }
        public void FontSetting()
        {
            FontUtil.SettingTextViewMobileBoldFont(mTitle, Context);
            FontUtil.SettingButtonMobileFaNumMediumFont(mSendMessageBtn, Context);
            FontUtil.SettingButtonMobileFaNumMediumFont(mFAQBtn, Context);
            FontUtil.SettingButtonMobileFaNumMediumFont(mContactBtn, Context);
        }

        /// <summary>
        /// Dispatches on the tapped view's id; an id with no matching case does nothing.
        /// </summary>
        public void OnClick(View v)
        {
            switch (v.Id)
            {

                case Resource.Id.contactBtn:
                    // ActionDial opens the dialer with the number filled in but does not place the
                    // call, so no call permission is involved.
                    Android.Net.Uri uri = Android.Net.Uri.Parse("tel:1544");
                    Intent intent = new Intent(Intent.ActionDial, uri);
                    StartActivity(intent);
                    break;

                case Resource.Id.sendMessageBtn:
                    // A missing "guest_user" key counts as false, so users without the flag go
                    // straight to SendMessageActivity. Guests get an error dialog instead.
                    if (prefs.GetBoolean("guest_user", false))
                        ShowMessageUtil.ShowError(Activity, Resources.GetString(Resource.String.guest_title), Resources.GetString(Resource.String.guest_message));
                    else
                        StartActivity(new Intent(Context, typeof(SendMessageActivity)));
                    break;

                case Resource.Id.fagBtn:
                    StartActivity(new Intent(Context, typeof(FaqActivity)));
                    break;

                case Resource.Id.webBtn:
                    // This case and the two below it open the address with ActionView, so the
                    // system picks which app handles it.
                    Android.Net.Uri uriWeb = Android.Net.Uri.Parse(Address.WelraVan);
                    Intent intentWeb = new Intent(Intent.ActionView, uriWeb);
                    StartActivity(intentWeb);
                    break;

                case Resource.Id.instagramBtn:
                    Intent insIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(Address.Instagram));
                    StartActivity(insIntent);
                    break;

                case Resource.Id.telegramBtn:
                    Intent channelIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(Address.TelegramChannel));
                    StartActivity(channelIntent);
                    break;
            }
        }

        public void Call()
        {
            StartActivity(callIntent);
        }

    }
}
