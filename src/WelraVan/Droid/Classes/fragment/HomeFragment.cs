/*
 * Runs the home screen of an Android support-library fragment. It shows the user's name, online
 * status, usage and days-left progress bars for the current service and an optional gigbox plan,
 * and a horizontal slider list. OnViewCreated looks up the views, applies fonts and
 * screen-width-based sizes, then starts the profile and slider requests. A successful profile
 * result chains the account request, and the gigbox request too when flagged. Each API object
 * reports through its DataCallBack event, and every handler switches to the UI thread before
 * touching views. The handlers share the _progress spinner, which several of them dismiss, and the
 * remainedCredit and round fields.
 */
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using WelraVan.Droid.Classes.activity;
using WelraVan.Droid.Classes.adapter;
using Java.Text;
using Java.Util;
using Newtonsoft.Json;
using SharedProject;
using SharedProject.Classes;
using static SharedProject.Classes.Enums;
using System;
using System.Collections.Generic;
using System.Text;
using Android.Support.V4.App;
using Android.Animation;
using WelraVan.Droid.Classes.util;
using static Android.Views.View;

using Application = Android.App.Application;
using Fragment = Android.Support.V4.App.Fragment;
using Android.Support.V7.Widget;
using Android.Support.V4.Widget;
namespace WelraVan.Droid.Classes.fragment
{
    public class HomeFragment : Fragment
    {
        /// <summary>
        /// Lets a caller supply the buy-current listener directly. OnAttach replaces it whenever
        /// the host activity itself implements BuyCurrentClicked.
        /// </summary>
        public void setInterface(BuyCurrentClicked state)
        {
            this.buycurrentClicked = state;
        }
        /// <summary>
        /// Tries to use the host activity as the buy-current listener. If the activity does not
        /// implement the interface, the cast throws, the exception is swallowed, and any listener
        /// set through setInterface stays in place.
        /// </summary>
        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            try
            {
                buycurrentClicked = (BuyCurrentClicked)activity;
            }
            catch (Exception e)
            {
            }
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        /// <summary>
        /// Root view inflated in OnCreateView. The refresh handler clears it.
        /// </summary>
        View view;
        /// <summary>
        /// Animator for the current-service usage bar, replaced on every account result.
        /// </summary>
        ObjectAnimator animation;
        private Button mBuyCurrentServiceBtn, mBuyTrafficServiceBtn;
        private ScrollView mScrollView;
        private ProgressBar mCurrenMegProgressBar, mCurrentDayProgressBar, mGigBoxProgressBar, mGigBoxDayProgressBar;
        private TextView mCurrentServiceName, mCurrentProgressTitle, mRemainedMegabyteTextView,
            mCurrentProgressDayTitle, mCurrentRemainedDayTextView, mUserNameTextView, mStatusTextView, mCurrentGigBoxName, mGigBoxProgressTitle, mGigBoxRemainedGigText, mGigBoxDayProgressTitle, mGigBoxRemainedDayText;
        private CardView mGigBoxCard, mCurrentCard;
        private RelativeLayout mLastCard, mTopLayer;
        private LinearLayout mProgressbarLayout, mCurrentDayLayout, mGigBoxLayout, mGigBoxDayLayout;
        private SwipeRefreshLayout mSwipeRefreshLayout;
        private RecyclerView mRecyclerView;
        private List<Slider_Model> mSliderList;
        private Context mContext;
        private SliderAdapter mAdapter;
        /// <summary>
        /// Spinner dialog shared by the whole screen: shown on load and on the buy-traffic click,
        /// dismissed by the profile, gigbox, slider and invoice callbacks.
        /// </summary>
        private ProgressDialog _progress;
        private Handler handler = new Handler();
        bool firstView = true;
        bool isOnStop = false;
        /// <summary>
        /// Remaining traffic as a percentage of the total, for example 25 for a quarter left. The
        /// account and gigbox handlers both overwrite it, so it holds whichever result arrived
        /// last.
        /// </summary>
        float remainedCredit;
        /// <summary>
        /// remainedCredit rounded up and clamped to 0..100. It is shared by both usage bars and
        /// scaled by 10 to fit their Max of 1000.
        /// </summary>
        int round;
        /// <summary>
        /// Intent for the traffic purchase screen. IsOpenFactor starts it only when no unpaid
        /// gigbox invoices exist.
        /// </summary>
        Intent gigintent;
        private BuyCurrentClicked buycurrentClicked;
        /// <summary>
        /// The intent is built here, where Context is already available, so the buy-traffic click
        /// can reuse it. The layout is inflated with attachToRoot false because the fragment
        /// manager adds the returned view itself.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            gigintent = new Intent(Context, typeof(BuyTrafficActivity));
            view = inflater.Inflate(Resource.Layout.Home_fragment, container, false);
            return view;
        }
        /// <summary>
        /// InitializeVar must run first because SettingFont and SettingSize use the view fields it
        /// fills in.
        /// </summary>
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            InitializeVar(view);
            SettingFont();
            SettingSize();
            // Without a connection, no requests are sent, so the spinner opened in InitializeVar
            // is closed here.
            if (NetworkConnectionUtil.CheckConnection(Context))
            {
                GetUserInfo();
                GetSliderList();
            }
            else
            {
                _progress.Dismiss();
                if (UserVisibleHint)
                    Toast.MakeText(Context, Resources.GetString(Resource.String.mpt_network_error_msg), ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Creates the spinner and looks up every view. It then sets placeholder texts and hides
        /// both cards until their data arrives, and wires the refresh and button handlers.
        /// </summary>
        public void InitializeVar(View view)
        {

            _progress = new ProgressDialog(Context, Resource.Style.ProgressLoading);

            _progress.SetProgressStyle(ProgressDialogStyle.Spinner);
            _progress.Window.SetGravity(GravityFlags.Center);
            _progress.SetIndeterminateDrawable(Context.Resources.GetDrawable(Resource.Drawable.custom_progress_spinner));
            // The spinner only appears when the fragment is the one visible to the user, so an
            // off-screen page in a pager does not pop a dialog.
            if (UserVisibleHint)
                _progress.Show();
            else
                _progress.Dismiss();

            mSliderList = new List<Slider_Model>();
            mSwipeRefreshLayout = view.FindViewById<SwipeRefreshLayout>(Resource.Id.swep);
            mTopLayer = view.FindViewById<RelativeLayout>(Resource.Id.main_faceLayout);
            mGigBoxCard = view.FindViewById<CardView>(Resource.Id.card_gigbox);
            mCurrentCard = view.FindViewById<CardView>(Resource.Id.card_current);
            mLastCard = view.FindViewById<RelativeLayout>(Resource.Id.last_card);
            mProgressbarLayout = view.FindViewById<LinearLayout>(Resource.Id.mainlayout_meg);
            mCurrentServiceName = view.FindViewById<TextView>(Resource.Id.current_plan_title);
            mCurrentDayLayout = view.FindViewById<LinearLayout>(Resource.Id.mainlayout_day);
            mGigBoxLayout = view.FindViewById<LinearLayout>(Resource.Id.gigbox_layout_meg);
            mGigBoxDayLayout = view.FindViewById<LinearLayout>(Resource.Id.gigbox_layout_day);

            mUserNameTextView = view.FindViewById<TextView>(Resource.Id.txt_username);
            mStatusTextView = view.FindViewById<TextView>(Resource.Id.txt_status);

            mBuyCurrentServiceBtn = view.FindViewById<Button>(Resource.Id.buy_current_btn);
            mBuyTrafficServiceBtn = view.FindViewById<Button>(Resource.Id.btn_buy_gigbox);


            mCurrenMegProgressBar = view.FindViewById<ProgressBar>(Resource.Id.progress_meg);
            mCurrentProgressTitle = view.FindViewById<TextView>(Resource.Id.mepbar_title_meg);
            mRemainedMegabyteTextView = view.FindViewById<TextView>(Resource.Id.txt_remained_mb);
            mScrollView = view.FindViewById<ScrollView>(Resource.Id.scrollView);

            mCurrentProgressDayTitle = view.FindViewById<TextView>(Resource.Id.mepbar_title_day);
            mCurrentDayProgressBar = view.FindViewById<ProgressBar>(Resource.Id.progress_day);
            mCurrentRemainedDayTextView = view.FindViewById<TextView>(Resource.Id.txt_remained_day);


            mCurrentGigBoxName = view.FindViewById<TextView>(Resource.Id.gigbox_name);
            mGigBoxProgressTitle = view.FindViewById<TextView>(Resource.Id.mepbar_title_gigbox);
            mGigBoxProgressBar = view.FindViewById<ProgressBar>(Resource.Id.progress_gigbox);
            mGigBoxRemainedGigText = view.FindViewById<TextView>(Resource.Id.txt_remained_gigbox);

            mGigBoxDayProgressTitle = view.FindViewById<TextView>(Resource.Id.gigbox_mepbar_title_day);
            mGigBoxDayProgressBar = view.FindViewById<ProgressBar>(Resource.Id.progress_day_gigbox);
            mGigBoxRemainedDayText = view.FindViewById<TextView>(Resource.Id.txt_remained_day_gigbox);

            mRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerview_slider);

            mCurrentServiceName.Text = Resources.GetString(Resource.String.title_home_current_service_name);
            // Placeholder titles stay in place until the account or gigbox callback replaces them.
            mCurrentGigBoxName.Text = "گیگ باکس:";
            mGigBoxDayProgressTitle.Text = "0% \n از \n 0%";
            mGigBoxProgressTitle.Text = "0% MB \n از \n 0%";
            mCurrentProgressDayTitle.Text = "0% \n از \n 0%";
            mCurrentProgressTitle.Text = "0% MB \n از \n 0%";
            // Both cards stay hidden. The account callback reveals the current card, and the
            // profile callback reveals the gigbox card only when the user has one.
            mGigBoxCard.Visibility = ViewStates.Gone;
            mCurrentCard.Visibility = ViewStates.Gone;

            // The usage bars use 0..1000 so that a percentage is drawn as round * 10.
            // SecondaryProgress equal to Max fills the background track completely.
            mCurrenMegProgressBar.Max = 1000;
            mCurrenMegProgressBar.SecondaryProgress = 1000;
            mGigBoxProgressBar.Max = 1000;
            mGigBoxProgressBar.SecondaryProgress = 1000;
            // The day bars start at 0..100. The callbacks then reset Max to the plan's length in
            // days.
            mCurrentDayProgressBar.Max = 100;
            mCurrentDayProgressBar.SecondaryProgress = 100;
            mGigBoxDayProgressBar.Max = 100;
            mGigBoxDayProgressBar.SecondaryProgress = 100;
            // Pull-to-refresh repeats the initial requests. The spinner is not shown again, and
            // the refresh indicator is cleared by UserAcc_DataCallBack or by a failed profile
            // result.
            mSwipeRefreshLayout.Refresh += delegate
            {
                firstView = true;
                view = null;
                GetUserInfo();
                GetSliderList();
            };
            // Hands the purchase of the current service to the host activity through the
            // BuyCurrentClicked listener.
            mBuyCurrentServiceBtn.Click += delegate
            {
                buycurrentClicked.onBuyCurrentClick();
            };
            // Shows the spinner while IsOpenFactor checks for unpaid gigbox invoices, and that
            // method's callback dismisses it.
            mBuyTrafficServiceBtn.Click += delegate
                 {
                     if (UserVisibleHint)
                         _progress.Show();
                     IsOpenFactor(FactorType.BuyGIG, gigintent);
                 };
        }
        /// <summary>
        /// Sizes everything from the screen width in pixels. With a width of 1080, the top layer
        /// becomes 1080/1.7 ≈ 635, the buttons 1080/3.8 ≈ 284 high with 120 top padding, and the
        /// button width 540 with a 1080/2.3 ≈ 470 top margin. Convert.ToInt16 rounds each value to
        /// the nearest integer.
        /// </summary>
        public void SettingSize()
        {
            DisplayMetrics displaymetrics = Resources.DisplayMetrics;
            int width = ConvertPixelsToDp(displaymetrics.WidthPixels);
            mTopLayer.LayoutParameters.Height = Convert.ToInt16(displaymetrics.WidthPixels / 1.7);
            mBuyTrafficServiceBtn.SetHeight(Convert.ToInt16(displaymetrics.WidthPixels / 3.8));
            mBuyCurrentServiceBtn.SetHeight(Convert.ToInt16(displaymetrics.WidthPixels / 3.8));

            LinearLayout.LayoutParams lp =
            new LinearLayout.LayoutParams(displaymetrics.WidthPixels / 2, LinearLayout.LayoutParams.WrapContent);
            lp.TopMargin = Convert.ToInt16(displaymetrics.WidthPixels / 2.3);


            TypedValue outValue = new TypedValue();
            // Both resource values are read as raw floats through TypedValue.Float and used as
            // divisors of the screen width, not resolved as dimensions.
            Resources.GetValue(Resource.Dimension.progressbar_layout_size, outValue, true);
            float floatDimension = outValue.Float;


            TypedValue outValuedialog = new TypedValue();
            Resources.GetValue(Resource.Dimension.last_card_height, outValuedialog, true);
            float floatDimensiondialog = outValuedialog.Float;


            // Each circular progress container gets the same width and height, so it stays square
            // at width / progressbar_layout_size.
            mProgressbarLayout.LayoutParameters.Height = Convert.ToInt16(displaymetrics.WidthPixels / floatDimension);
            mProgressbarLayout.LayoutParameters.Width = Convert.ToInt16(displaymetrics.WidthPixels / floatDimension);

            mCurrentDayLayout.LayoutParameters.Height = Convert.ToInt16(displaymetrics.WidthPixels / floatDimension);
            mCurrentDayLayout.LayoutParameters.Width = Convert.ToInt16(displaymetrics.WidthPixels / floatDimension);

            mGigBoxLayout.LayoutParameters.Height = Convert.ToInt16(displaymetrics.WidthPixels / floatDimension);
            mGigBoxLayout.LayoutParameters.Width = Convert.ToInt16(displaymetrics.WidthPixels / floatDimension);

            mGigBoxDayLayout.LayoutParameters.Height = Convert.ToInt16(displaymetrics.WidthPixels / floatDimension);
            mGigBoxDayLayout.LayoutParameters.Width = Convert.ToInt16(displaymetrics.WidthPixels / floatDimension);
            mLastCard.LayoutParameters.Height = Convert.ToInt16(displaymetrics.WidthPixels / floatDimensiondialog);
            mBuyCurrentServiceBtn.SetPadding(0, Convert.ToInt16(displaymetrics.WidthPixels / 9), 0, 10);
            mBuyTrafficServiceBtn.SetPadding(0, Convert.ToInt16(displaymetrics.WidthPixels / 9), 0, 10);
            // Both buttons receive the same LayoutParams instance, so they share its half-screen
            // width and top margin.
            mBuyCurrentServiceBtn.LayoutParameters = lp;
            mBuyTrafficServiceBtn.LayoutParameters = lp;
        }
        /// <summary>
        /// Divides pixels by the display density and truncates the result. For example, 1080 px at
        /// density 3.0 gives 360 dp.
        /// </summary>
        private int ConvertPixelsToDp(double pixelValue)
        {

            return (int)(pixelValue / Resources.DisplayMetrics.Density);
        }

        #region Set Fonts
        /// <summary>
        /// Titles and percentage labels get the bold font, remaining-amount labels the medium font,
        /// and the two buttons the button font.
        /// </summary>
        public void SettingFont()
        {
            FontUtil.SettingTextViewMobileBoldFont(mStatusTextView, Context);
            FontUtil.SettingTextViewMobileBoldFont(mUserNameTextView, Context);
            FontUtil.SettingTextViewMobileBoldFont(mCurrentProgressTitle, Context);
            FontUtil.SettingTextViewMobileBoldFont(mCurrentProgressDayTitle, Context);
            FontUtil.SettingTextViewMobileBoldFont(mCurrentGigBoxName, Context);
            FontUtil.SettingTextViewMobileBoldFont(mCurrentServiceName, Context);
            FontUtil.SettingTextViewMobileBoldFont(mGigBoxProgressTitle, Context);
            FontUtil.SettingTextViewMobileBoldFont(mGigBoxDayProgressTitle, Context);

            FontUtil.SettingTextViewMobileMediumFont(mRemainedMegabyteTextView, Context);
            FontUtil.SettingTextViewMobileMediumFont(mGigBoxRemainedGigText, Context);
            FontUtil.SettingTextViewMobileMediumFont(mCurrentRemainedDayTextView, Context);
            FontUtil.SettingTextViewMobileMediumFont(mGigBoxRemainedDayText, Context);
            FontUtil.SettingTextViewMobileMediumFont(mRemainedMegabyteTextView, Context);
            FontUtil.SettingTextViewMobileBoldFont(mCurrentProgressDayTitle, Context);
            FontUtil.SettingTextViewMobileMediumFont(mCurrentRemainedDayTextView, Context);
            FontUtil.SettingButtonMobileFont(mBuyCurrentServiceBtn, Context);
            FontUtil.SettingButtonMobileFont(mBuyTrafficServiceBtn, Context);
        }
        #endregion
        /// <summary>
        /// Each request method builds a new API object, subscribes the handler before awaiting
        /// Call, and receives its result only through the DataCallBack event. Because a fresh
        /// object is used on every refresh, handlers never stack up on a reused one.
        /// </summary>
        private async void GetUserInfo()
        {
            API_Profile userinfo = new API_Profile(UserHolder.UserName);
            userinfo.DataCallBack += Userinfo_DataCallBack;
            await userinfo.Call();
        }
        /// <summary>
        /// Requested only from a successful profile result.
        /// </summary>
        private async void GetUserAccount()
        {
            API_Acc userAccount = new API_Acc(UserHolder.UserName);
            userAccount.DataCallBack += UserAcc_DataCallBack;
            await userAccount.Call();
        }
        /// <summary>
        /// Requested only when the profile result reports a gigbox.
        /// </summary>
        private async void GetUserGigBox()
        {
            API_UserGigbox getgigbox = new API_UserGigbox();
            getgigbox.DataCallBack += GetUserGigBox_DataCallBack;
            await getgigbox.Call();
        }
        private async void GetSliderList()
        {
            API_1544Promotions getSlider = new API_1544Promotions();
            getSlider.DataCallBack += GetSlider_DataCallBack;
            await getSlider.Call();
        }
        /// <summary>
        /// Profile result. On success it fills the name and service title and starts the account
        /// request. It also starts the gigbox request when HasGigBox is the string "1".
        /// </summary>
        private void Userinfo_DataCallBack(object sender, API_Profile.DataRecievdEventArgs e)
        {
            Activity?.RunOnUiThread(() =>
            {
                if (e.Status)
                {
                    mUserNameTextView.Text = UserHolder.FullName;
                    mCurrentServiceName.Text = Resources.GetString(Resource.String.title_home_current_service_name) + UserHolder.ProdGoodTitle;
                    GetUserAccount();
                    if (UserHolder.HasGigBox == "1")
                    {
                        mGigBoxCard.Visibility = ViewStates.Visible;
                        GetUserGigBox();
                    }
                    else
                    {
                        // Without a gigbox request, no gigbox callback will close the spinner, so
                        // it is closed here.
                        _progress.Dismiss();
                    }
                }
                else
                {
                    // The account request that would stop the pull-to-refresh indicator is not
                    // sent, so it is stopped here.
                    mSwipeRefreshLayout.Refreshing = false;
                    if (UserVisibleHint)
                        Toast.MakeText(Context, Resources.GetString(Resource.String.mpt_dataget_error_msg), ToastLength.Short).Show();
                }
            });
        }
        /// <summary>
        /// Parses the API's numeric strings to decimal and formats percentages back to strings for
        /// both usage handlers.
        /// </summary>
        ConverterUtils converter = new ConverterUtils();
        /// <summary>
        /// Formats remainedCredit with at most two decimals and a dot separator, because of the US
        /// symbols. For example, 33.333 becomes "33.33" and 25 becomes "25".
        /// </summary>
        public string ConvertDoubleToString()
        {
            DecimalFormat df = new DecimalFormat("#.##", new DecimalFormatSymbols(Locale.Us));
            return df.Format(remainedCredit);
        }
        /// <summary>
        /// Account result. It always stops the pull-to-refresh indicator first, then on success
        /// fills the current card's status, day bar and usage bar.
        /// </summary>
        private void UserAcc_DataCallBack(object sender, API_Acc.DataRecievdEventArgs e)
        {
            Activity?.RunOnUiThread(() =>
            {
                mSwipeRefreshLayout.Refreshing = false;
                if (e.Status)
                {
                    decimal _currentCredit = 0;
                    decimal _remainedCredit = 0;
                    mCurrentCard.Visibility = ViewStates.Visible;
                    // The dates are parsed with the current culture's rules. The day bar's Max is
                    // the number of days from RenewDate to DateEnd, for example 30 for a 30-day
                    // renewal period.
                    DateTime EndDate = Convert.ToDateTime(UserHolder.DateEnd);
                    DateTime RenewDate = Convert.ToDateTime(UserHolder.RenewDate);

                    double totalCurrentDays = EndDate.Subtract(RenewDate).TotalDays;
                    mCurrentDayProgressBar.Max = Convert.ToInt16(totalCurrentDays);
                    mCurrentDayProgressBar.SecondaryProgress = Convert.ToInt16(totalCurrentDays);
                    if (e.IsOnline == "1")
                    {
                        mStatusTextView.SetTextColor(Resources.GetColor(Resource.Color.greenlight));
                        mStatusTextView.Text = Resources.GetString(Resource.String.text_home_status_online);
                    }
                    else
                    {
                        mStatusTextView.Text = Resources.GetString(Resource.String.text_home_status_offline);
                        mStatusTextView.SetTextColor(Resources.GetColor(Resource.Color.red));
                    }
                    // The title shows the days remaining from the response. The bar below animates
                    // to UserHolder.RemainedDays instead.
                    mCurrentProgressDayTitle.Text = e.RemainedDays + "روز " + "\nاز\n" + totalCurrentDays + "روز";
                    _remainedCredit = converter.ConvertStringToDecimal(e.RemainedCredit);
                    _currentCredit = converter.ConvertStringToDecimal(UserHolder.AmountTraffic);
                    try
                    {
                        // A zero total traffic gives 0% rather than dividing. For example, 2500
                        // remaining of 10000 gives 0.25 × 100 = 25.
                        if (_currentCredit != 0)
                        {
                            remainedCredit = (float)(_remainedCredit / _currentCredit);
                            remainedCredit *= 100;
                        }
                        else
                        {
                            remainedCredit = 0;
                        }
                    }
                    catch (Java.Lang.ArithmeticException ex)
                    {
                        remainedCredit = 0;
                    }
                    var s = converter.ConvertFloatToString(remainedCredit);
                    // The percentage goes to a string and back through a US-format parser, then is
                    // rounded up. So 24.1 becomes 25, 100.4 becomes 101 and is clamped to 100, and
                    // a negative value becomes 0.
                    round = (int)Math.Ceiling(Convert.ToDecimal(NumberFormat.GetInstance(new Locale("en", "US")).Parse(s)));
                    if (round >= 100) round = 100;
                    if (round < 0) round = 0;
                    // Animates from 0 on every load, to round * 10 on the 0..1000 scale. For
                    // example, 25% ends at 250.
                    animation = ObjectAnimator.OfInt(mCurrenMegProgressBar, "progress", 0, round * 10);
                    animation.SetDuration(500);
                    animation.SetInterpolator(new Android.Views.Animations.DecelerateInterpolator());
                    animation.Start();
                    var animation2 = ObjectAnimator.OfInt(mCurrentDayProgressBar, "progress", 0, Convert.ToInt16(UserHolder.RemainedDays));
                    animation2.SetDuration(500);
                    animation2.SetInterpolator(new Android.Views.Animations.DecelerateInterpolator());
                    animation2.Start();
                    // Shows the clamped percentage and, on the next line, the remaining credit
                    // string exactly as the response gave it.
                    mCurrentProgressTitle.Text = round + "% MB " + "\n\r" + e.RemainedCredit;
                }
                else
                {
                    if (UserVisibleHint)
                        Toast.MakeText(Context, Resources.GetString(Resource.String.mpt_dataget_error_msg), ToastLength.Short).Show();
                }

            });
        }
        /// <summary>
        /// Gigbox result. Total days run from StartDate to EndDate, and remaining days from today's
        /// midnight to EndDate. For example, a plan from the 1st to the 31st gives 30 total, and on
        /// the 21st, 10 remaining.
        /// </summary>
        private void GetUserGigBox_DataCallBack(object sender, API_UserGigbox.DataRecievdEventArgs e)
        {
            Activity?.RunOnUiThread(() =>
            {
                if (e.Status)
                {
                    double TotalGigboxDays = (Convert.ToDateTime(e.EndDate) - Convert.ToDateTime(e.StartDate)).TotalDays;
                    double RemainedGigboxDays = (Convert.ToDateTime(e.EndDate) - DateTime.Now.Date).TotalDays;
                    mCurrentGigBoxName.Text = "گیگ باکس:" + e.TotalCredit + "مگابایت" + TotalGigboxDays + "روزه";
                    mGigBoxDayProgressTitle.Text = " " + RemainedGigboxDays + "روز\nاز\n" + TotalGigboxDays + "روز";
                    mGigBoxDayProgressBar.Max = Convert.ToInt16(TotalGigboxDays);
                    mGigBoxDayProgressBar.SecondaryProgress = Convert.ToInt16(TotalGigboxDays);
                    // Remaining credit is TotalCredit minus Usage. For example, 5000 total and
                    // 1250 used gives 3750 remaining, or 75%.
                    decimal _remainedCredit = converter.ConvertStringToDecimal(e.TotalCredit) - converter.ConvertStringToDecimal(e.Usage);
                    decimal _currentCredit = converter.ConvertStringToDecimal(e.TotalCredit);
                    try
                    {
                        if (_currentCredit != 0)
                        {
                            remainedCredit = (float)(_remainedCredit / _currentCredit) * 100;
                        }
                        else
                        {
                            remainedCredit = 0;
                        }
                    }
                    catch (Java.Lang.ArithmeticException ex)
                    {
                        remainedCredit = 0;
                    }
                    var s = converter.ConvertFloatToString(remainedCredit);
                    // Uses the same round-up and 0..100 clamp as the account handler, so 74.2
                    // shows as 75.
                    round = (int)Math.Ceiling(Convert.ToDecimal(NumberFormat.GetInstance(new Locale("en", "US")).Parse(s)));
                    if (round >= 100) round = 100;
                    if (round < 0) round = 0;
                    ObjectAnimator animation = ObjectAnimator.OfInt(mGigBoxProgressBar, "progress", 0, round * 10);
                    animation.SetDuration(500);
                    animation.SetInterpolator(new Android.Views.Animations.DecelerateInterpolator());
                    animation.Start();
                    var animation2 = ObjectAnimator.OfInt(mGigBoxDayProgressBar, "progress", 0, Convert.ToInt16(RemainedGigboxDays));
                    animation2.SetDuration(500);
                    animation2.SetInterpolator(new Android.Views.Animations.DecelerateInterpolator());
                    animation2.Start();
                    // The remaining amount uses the "#.##" pattern, so 3750 prints as "3750" and a
                    // remaining amount of exactly zero prints as an empty string.
                    mGigBoxProgressTitle.Text = round + "% MB " + "\n\r" + _remainedCredit.ToString("#.##");
                    _progress.Dismiss();
                }
                else
                {
                    if (UserVisibleHint)
                    {
                        Toast.MakeText(Context, Resources.GetString(Resource.String.mpt_dataget_error_msg), ToastLength.Short).Show();
                        _progress.Dismiss();
                    }
                }

            });
        }
        /// <summary>
        /// Implemented by the host activity to handle the buy-current-service button.
        /// </summary>
        public interface BuyCurrentClicked
        {
            void onBuyCurrentClick();
        }

        /// <summary>
        /// Looks up unpaid invoices of the given type before opening a purchase screen. If any
        /// exist, it shows an alert whose button opens the gigbox invoice list. Otherwise it starts
        /// the given intent. The handler is attached before Call so the result is not missed.
        /// </summary>
        private async void IsOpenFactor(FactorType FactorType, Intent intent)
        {
            API_InvoiceList getinvoices = new API_InvoiceList(FactorType, PaymentType.UnPaid);
            getinvoices.DataCallBack += delegate (object sender, API_InvoiceList.DataRecievdEventArgs e)
            {
                Activity?.RunOnUiThread(() =>
                {
                    // The spinner shown by the button click is closed first, whatever the result.
                    _progress.Dismiss();
                    if (e.Status)
                    {
                        if (e.TotalCount > 0)
                        {
                            AlertDialog.Builder builder = new AlertDialog.Builder(Context);
                            builder.SetMessage(Resources.GetString(Resource.String.mpt_unpaid_alert_msg));
                            builder.SetPositiveButton(Resources.GetString(Resource.String.mpt_unpaid_alert_button), (senderAlert, args) =>
                            {
                                Intent intent1 = new Intent(Activity, typeof(InvoiceListActivity));
                                // The extras are fixed to the gigbox invoice list whichever factor
                                // type was passed in.
                                intent1.PutExtra("invoicetype", "gig");
                                intent1.PutExtra("invoiceListTitle", Resources.GetString(Resource.String.mpt_gigbox_invoicelist_title));
                                StartActivity(intent1);
                            });
                            AlertDialog alert = builder.Create();
                            alert.Show();
                        }
                        else
                        {
                            StartActivity(intent);
                        }
                    }
                    else
                    {
                        if (UserVisibleHint)
                            Toast.MakeText(Context, Resources.GetString(Resource.String.mpt_dataget_error_msg), ToastLength.Short).Show();
                    }
                });
            };
            await getinvoices.Call();
        }
        /// <summary>
        /// Slider result. It closes the spinner, and on success replaces the list and installs a
        /// new horizontal layout manager and adapter. Every refresh therefore rebuilds the adapter
        /// rather than updating it.
        /// </summary>
        private void GetSlider_DataCallBack(object sender, API_1544Promotions.DataRecievdEventArgs e)
        {
            Activity?.RunOnUiThread(() =>
            {
                _progress.Dismiss();
                if (e.Status)
                {
                    mSliderList = e.SliderList;
                    mRecyclerView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, false));
                    mAdapter = new SliderAdapter(Activity, mSliderList, mRecyclerView);
                    mRecyclerView.SetAdapter(mAdapter);

                }
                else
                {
                    if (UserVisibleHint)
                        Toast.MakeText(Context, Resources.GetString(Resource.String.mpt_dataget_error_msg), ToastLength.Short).Show();
                }

            });
        }
    }
}
