/*
 * Shows the purchase menu, with four buttons for renewing the current service, buying a gig-based
 * or unlimited service, and buying traffic. Every button passes through IsOpenFactor before it
 * opens its purchase screen. IsOpenFactor checks the network and then asks API_InvoiceList for
 * unpaid invoices of the matching FactorType. If any exist, the user is offered the invoice list
 * instead of the purchase screen. The progress dialog and the two intents are built once in
 * OnViewCreated and shared by every click after that.
 */
using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using WelraVan.Droid.Classes.activity;
using WelraVan.Droid.Classes;
using WelraVan.Droid.Classes.util;
using Android.App;
using Android.Util;
using SharedProject.Classes;
using Android.Support.V7.Widget;
using SharedProject;
using Android.Content;
using static SharedProject.Classes.Enums;

namespace WelraVan.Droid.Classes.fragment
{
    public class BuyFragment : Android.Support.V4.App.Fragment
    {


        private Button mBuyTraffic;
        private Button mBuyCurrentService;
        private Button mBuyGigService;
        private Button mBuyUnlimitedService;
        private TextView mTitle;
        private ImageView mImageView;
        private ImageView mTopImage;
        private Android.Support.V7.Widget.Toolbar mToolbar;
        /// <summary>
        /// Holds the result of the most recent connectivity check made in IsOpenFactor.
        /// </summary>
        private bool networkConnection;
        /// <summary>
        /// Created in OnViewCreated, so any click that reaches IsOpenFactor finds it already built.
        /// </summary>
        private ProgressDialog _progress;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager attaches the returned view
            // itself.
            return inflater.Inflate(Resource.Layout.BuyFragment, container, false);

        }


        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // Both intents live for the whole view and are reused on every click. The gig and
            // unlimited buttons share GigIntent, so each click rewrites "title" and "isgigbase"
            // before it is used.
            var intent = new Intent(Activity, typeof(RenewCurrentServiceActivity));
            var GigIntent = new Intent(Activity, typeof(BuyGigBaseActivity));
            mTitle = view.FindViewById<TextView>(Resource.Id.textTitle);
            mBuyCurrentService = view.FindViewById<Button>(Resource.Id.buttonBuyCurrentService);
            mBuyGigService = view.FindViewById<Button>(Resource.Id.buttonBuyGig);
            mBuyUnlimitedService = view.FindViewById<Button>(Resource.Id.buttonBuyUnlimited);
            mBuyTraffic = view.FindViewById<Button>(Resource.Id.buttonBuyTraffic);
            mImageView = view.FindViewById<ImageView>(Resource.Id.imageView2);
            mTopImage = view.FindViewById<ImageView>(Resource.Id.imageViewTop);
            mToolbar = view.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            mToolbar.Visibility = ViewStates.Gone;

            // The dialog is styled here once and then shown and dismissed repeatedly by
            // IsOpenFactor.
            _progress = new ProgressDialog(Context, Resource.Style.Progress_Theme);
            _progress.SetProgressStyle(ProgressDialogStyle.Spinner);
            _progress.Window.SetGravity(GravityFlags.Center);
            _progress.SetIndeterminateDrawable(Context.Resources.GetDrawable(Resource.Drawable.spinner));

            FontUtil.SettingTextViewMobileBoldFont(mTitle, Context);
            FontUtil.SettingButtonMobileFaNumMediumFont(mBuyCurrentService, Context);
            FontUtil.SettingButtonMobileFaNumMediumFont(mBuyGigService, Context);
            FontUtil.SettingButtonMobileFaNumMediumFont(mBuyTraffic, Context);
            FontUtil.SettingButtonMobileFaNumMediumFont(mBuyUnlimitedService, Context);

            // Must run after mTopImage and mImageView are found above, since it resizes both.
            SizeSetting();
            mBuyCurrentService.Click += (d, e) =>
            {
                // Renewal is allowed only when the flag is exactly the string "1". Null or any
                // other value shows the fixed toast instead.
                if (UserHolder.Canrenewcurrentservice == "1")
                {
                    intent.PutExtra("title", Resources.GetString(Resource.String.ActivityTitleServiceRenew));
                    intent.PutExtra("type", 1);
                    IsOpenFactor(FactorType.ChangeService, intent);
                }
                else
                {
                    Toast.MakeText(Activity, "سرویس جاری قابل تمدید نیست", ToastLength.Long).Show();
                }

            };
            mBuyGigService.Click += (d, e) =>
            {
                GigIntent.PutExtra("title", Resources.GetString(Resource.String.ActivityTitleServiceNewGig));
                GigIntent.PutExtra("isgigbase", true);
                IsOpenFactor(FactorType.ChangeService, GigIntent);
            };

            mBuyUnlimitedService.Click += (d, e) =>
            {
                GigIntent.PutExtra("title", Resources.GetString(Resource.String.ActivityTitleServiceNew));
                GigIntent.PutExtra("isgigbase", false);
                IsOpenFactor(FactorType.ChangeService, GigIntent);
            };
            mBuyTraffic.Click += (d, e) =>
            {
                // Built per click with the application context, unlike the two shared intents.
                var intentbuySTC = new Intent(Android.App.Application.Context, typeof(BuyTrafficActivity));

                IsOpenFactor(FactorType.BuyGIG, intentbuySTC);
            };
        }


        public void SizeSetting()
        {
            DisplayMetrics dm = Resources.DisplayMetrics;
            // Height scales with screen width. For example, 1080 px wide gives 1080 / 1.7 =
            // 635.29, which Convert.ToInt16 rounds to 635.
            mTopImage.LayoutParameters.Height = Convert.ToInt16(dm.WidthPixels / 1.7);

            // Replaces the image's existing layout params with MatchParent in both directions, so
            // only the top margin set below positions it.
            LinearLayout.LayoutParams paramsImage = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
            // Same width-based scaling: 1080 px gives 1080 / 1.9 = 568.42, which rounds to 568.
            paramsImage.TopMargin = Convert.ToInt16(dm.WidthPixels / 1.9);

            mImageView.LayoutParameters = paramsImage;
        }

        /// <summary>
        /// Returns to the click handler without waiting. The outcome is handled only inside the
        /// DataCallBack below.
        /// </summary>
        private async void IsOpenFactor(FactorType FactorType, Intent intent)
        {
            networkConnection = NetworkConnectionUtil.CheckConnection(Context);
            if (!networkConnection)
            {
                // Messages and the spinner appear only while the fragment is the one visible to
                // the user.
                if (UserVisibleHint)
                {
                    Toast.MakeText(Context, Resources.GetString(Resource.String.MessageNoWebConnection), ToastLength.Short).Show();
                }
            }
            else
            {
                if (UserVisibleHint)
                    _progress.Show();
                var getinvoices = new API_InvoiceList(FactorType, PaymentType.UnPaid);
                // Subscribed before Call so the result is not missed. The callback is marshalled
                // to the UI thread. If the fragment is detached and Activity is null, nothing
                // inside runs, including the Dismiss.
                getinvoices.DataCallBack += (sender, e) =>
                {
                    Activity?.RunOnUiThread(() =>
                    {
                        // Called even when Show was skipped because the fragment was not visible.
                        _progress.Dismiss();
                        if (e.Status)
                        {
                            // Any unpaid invoice of this type blocks the purchase. The alert only
                            // offers a button that opens the invoice list.
                            if (e.TotalCount > 0)
                            {
                                AlertDialog.Builder alert = new AlertDialog.Builder(Context);
                                alert.SetMessage(Resources.GetString(Resource.String.AlertMessageUnpaidFactor));

                                alert.SetPositiveButton(Resources.GetString(Resource.String.AlertButtonListOfUnpaidInvoices), (senderAlert, args) =>
                                {
                                    var intentbutton = new Intent(Activity, typeof(InvoiceListActivity));
                                    // ChangeService maps to "service", and every other type, here
                                    // BuyGIG, maps to "gig". The list title follows the same
                                    // choice.
                                    intentbutton.PutExtra("invoicetype", FactorType == FactorType.ChangeService ? "service" : "gig");
                                    intentbutton.PutExtra("invoiceListTitle", FactorType == FactorType.ChangeService ? Resources.GetString(Resource.String.ActivityTitleInvoicelistService) : Resources.GetString(Resource.String.ActivityTitleInvoicelistGig));
                                    StartActivity(intentbutton);

                                });

                                Dialog a = alert.Create();
                                a.Show();
                            }
                            else
                            {
                                // No unpaid invoices, so the purchase screen passed in by the
                                // clicked button opens.
                                StartActivity(intent);
                            }
                        }
                        else
                        {
                            // A failed status shows an error toast, and no screen is opened.
                            if (UserVisibleHint)
                                Toast.MakeText(Context, Resources.GetString(Resource.String.AlertMesagechackFactorError), ToastLength.Short).Show();
                        }

                    });
                };
                await getinvoices.Call();
            }


        }
    }
}
