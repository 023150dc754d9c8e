/*
 * Builds the guest home screen: it inflates the layout, binds its views, sizes them from the
 * screen width, applies fonts and, when a connection is present, loads a horizontal promotions
 * slider. Two buttons open the sign-up and service-list addresses in an outside viewer. The
 * check-line panel validates a city code and a phone number, then asks the server for that line's
 * ADSL status. Both server calls subscribe a callback before awaiting Call, and each callback
 * dismisses the shared progress dialog on the UI thread before showing its result. InitializeVar
 * has to run first, since every later step reads the fields it fills.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using WelraVan.Droid.Classes.adapter;
using WelraVan.Droid.Classes.util;
using SharedProject;


namespace WelraVan.Droid.Classes.fragment
{
   public class HomeGuestFragment : Android.Support.V4.App.Fragment
    {
        private Button mSignUpBtn;
        private Button mServiceListBtn;
        private TextView mUserNameTextView;
        private TextView mStatusTextView;
        private TextView mCheckLineTitle;
        private TextView mCodeExample;
        private TextView mPhoneExample;
        private TextView mCheckLineBtnText;
        private RelativeLayout mSlider;
        private EditText mCityCode;
        private EditText mPhoneNumber;
        /// <summary>
        /// City code and number joined by a hyphen, captured in GetUserAdslStatus before the
        /// request is sent.
        /// </summary>
        private string mCheckedLine;
        private CardView mCardView;
        private RelativeLayout mTopLayer;
        private LinearLayout mCheckLine;
        private RecyclerView mRecyclerView;
        private List<Slider_Model> mSliderList;
        private SliderAdapter mAdapter;
        /// <summary>
        /// One spinner dialog shared by the slider load and the line check; each of their callbacks
        /// dismisses it.
        /// </summary>
        ProgressDialog _progress;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return  inflater.Inflate(Resource.Layout.HomePageGuest, container, false);
        }
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // Order matters: InitializeVar creates _progress and finds every view, and both
            // SettingSize and FontSetting dereference those fields.
            InitializeVar(view);
            SettingSize();
            FontSetting();
            // The slider is only requested when a connection is present; offline, the toast
            // appears only while the fragment is marked visible to the user, so a hidden page in a
            // pager stays silent.
            if (NetworkConnectionUtil.CheckConnection(Context))
            {
                _progress.Show();
                GetSliderList();
            }  
            else
            {
                if (UserVisibleHint)
                    Toast.MakeText(Context, Resources.GetString(Resource.String.common_networkError), ToastLength.Short).Show();
            }

        }

        public void InitializeVar(View view)
        {
        
            // Centred spinner with a custom drawable, created here so that OnViewCreated and
            // CheckLine can show it before a request.
            _progress = new ProgressDialog(Context, Resource.Style.WrapContent_Dialog);
            _progress.SetProgressStyle(ProgressDialogStyle.Spinner); //Spinner,Horizontal
            _progress.Window.SetGravity(GravityFlags.Center);
            _progress.SetIndeterminateDrawable(Context.Resources.GetDrawable(Resource.Drawable.progress_spinner));


            mTopLayer = view.FindViewById<RelativeLayout>(Resource.Id.HomeGuest_TopLayer);
            mUserNameTextView = view.FindViewById<TextView>(Resource.Id.HomeGuest_UserName_TextView);
            mStatusTextView = view.FindViewById<TextView>(Resource.Id.HomeGuest_Status_TextView);
            mCodeExample = view.FindViewById<TextView>(Resource.Id.HomeGuest_CheckLine_example1_TextView);
            mPhoneExample = view.FindViewById<TextView>(Resource.Id.HomeGuest_CheckLine_example2_TextView);
            mCheckLineTitle = view.FindViewById<TextView>(Resource.Id.HomeGuest_CheckLine_TitleTextView);
            mSignUpBtn = view.FindViewById<Button>(Resource.Id.HomeGuest_Button_SignUpReq);
            mServiceListBtn = view.FindViewById<Button>(Resource.Id.HomeGuest_Button_SeeServices);
            mCheckLineBtnText = view.FindViewById<TextView>(Resource.Id.checkLineBtnText);
            mSlider = view.FindViewById<RelativeLayout>(Resource.Id.HomeGuest_bonusAndNewService);
            mCardView = view.FindViewById<CardView>(Resource.Id.RelativeLayoutCard);
            mCityCode = view.FindViewById<EditText>(Resource.Id.HomeGuest_CheckLine_cityCode_EditText);
            mPhoneNumber = view.FindViewById<EditText>(Resource.Id.HomeGuest_CheckLine_adslNumber_EditText);
            mRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.bonusAndNewService_RecyclerView);
            mCheckLine = view.FindViewById<LinearLayout>(Resource.Id.checkLineBtn);

            // Handlers are attached each time the view is created; the two buttons differ only in
            // the address they open.
            mCheckLine.Click += CheckLine;
            mSignUpBtn.Click += delegate
            {
                // mSignUpBtn click handler implementation
                OpenUrl(Address.SignUp);
            };
            mServiceListBtn.Click += delegate
            {
                //mServiceListBtn click handler implementation
                OpenUrl(Address.ServiceList);
            };
        }

        public void FontSetting()
        {
            FontUtil.SettingTextViewMobileBoldFont(mStatusTextView, Context);
            FontUtil.SettingTextViewMobileBoldFont(mUserNameTextView, Context);
            FontUtil.SettingTextViewMobileFaNumMediumFont(mCheckLineTitle, Context);
            FontUtil.SettingTextViewMobileFaNumMediumFont(mCodeExample, Context);
            FontUtil.SettingTextViewMobileFaNumMediumFont(mPhoneExample, Context);
            FontUtil.SettingEditTextMobileFaNumMediumFont(mCityCode, Context);
            FontUtil.SettingEditTextMobileFaNumMediumFont(mPhoneNumber, Context);
            FontUtil.SettingTextViewMobileFaNumMediumFont(mCheckLineBtnText, Context);
        }

        /// <summary>
        /// Opens the address with an ACTION_VIEW intent, so the system picks the app that handles
        /// it; with no connection nothing is started and a toast may appear instead.
        /// </summary>
        public void OpenUrl(string url)
        {
            if (NetworkConnectionUtil.CheckConnection(Context))
            {
                Android.Net.Uri parse_url = Android.Net.Uri.Parse(url);
                Android.Content.Intent openUrlIntent = new Android.Content.Intent(Android.Content.Intent.ActionView, parse_url);
                StartActivity(openUrlIntent); 
            }  
            else
            {
                if (UserVisibleHint)
                    Toast.MakeText(Context, Resources.GetString(Resource.String.common_networkError), ToastLength.Short).Show();
            }

        }

        private void CheckLine(object sender, EventArgs e)
        {
            // Fields are checked in order, city code first, and only the first empty one is
            // reported; a value made only of spaces is not empty and passes.
            if (mCityCode.Text.Equals(""))
            {
                Toast.MakeText(Context, Resource.String.HomeGuest_cityCode_empty, ToastLength.Long).Show();
                return;
            }
            else if (mPhoneNumber.Text.Equals(""))
            {
                Toast.MakeText(Context, Resource.String.HomeGuest_phoneNumber_empty, ToastLength.Long).Show();
                return;
            }
            else
            {
                // Progress is shown before the call and dismissed in AdslStatus_DataCallBack,
                // whatever the result.
                if (NetworkConnectionUtil.CheckConnection(Context))
                {
                    _progress.Show();
                    GetUserAdslStatus();

                }  
                else
                {
                    if (UserVisibleHint)
                        Toast.MakeText(Context, Resources.GetString(Resource.String.common_networkError), ToastLength.Short).Show();
                }
             
              
            } 
        }

        /// <summary>
        /// All sizes derive from the screen width in pixels. For a width of 1080: top layer
        /// 1080/1.7 = 635.29, giving 635; each button 540 wide with top margin 1080/2.3 = 469.57,
        /// giving 470; button height 1080/3.8 = 284.21, giving 284.
        /// </summary>
        public void SettingSize()
        {
            DisplayMetrics metrics = Resources.DisplayMetrics;
            // Convert.ToInt16 rounds the double to the nearest whole number, halves going to even,
            // rather than truncating, and throws on values outside the short range.
            mTopLayer.LayoutParameters.Height = Convert.ToInt16(metrics.WidthPixels / (1.7));

            // This single LayoutParams instance is later assigned to both buttons, so they share
            // width and top margin, and changing it affects both.
            LinearLayout.LayoutParams param = new LinearLayout.LayoutParams(metrics.WidthPixels / 2, LinearLayout.LayoutParams.WrapContent);
            param.TopMargin = Convert.ToInt16(metrics.WidthPixels / (2.3));

            mSignUpBtn.SetHeight(Convert.ToInt16(metrics.WidthPixels / (3.8)));
            mServiceListBtn.SetHeight(Convert.ToInt16(metrics.WidthPixels / (3.8)));

            TypedValue value = new TypedValue();

            // Reads the Slider_size dimension as a raw float divisor, with resolveRefs true
            // following references; the slider container and the card both get the screen width
            // divided by it.
            Resources.GetValue(Resource.Dimension.Slider_size, value, true);
            float sliderSize = value.Float;

            mSlider.LayoutParameters.Height = Convert.ToInt16(metrics.WidthPixels / sliderSize);

            mCardView.LayoutParameters.Height = Convert.ToInt16(metrics.WidthPixels / sliderSize);


            //btn padding
            mSignUpBtn.SetPadding(0, Convert.ToInt16(metrics.WidthPixels / 9), 0, 10);
            // Same as the sign-up button: top padding uses integer division, so 1080 / 9 gives 120
            // pixels, and the bottom padding is a fixed 10 pixels.
            mServiceListBtn.SetPadding(0, Convert.ToInt16(metrics.WidthPixels / 9), 0, 10);
            mSignUpBtn.LayoutParameters = param;
            mServiceListBtn.LayoutParameters = param; 
        }
        private async void GetSliderList()
        {
            // The handler is subscribed before Call so it is in place when the result event fires.
            API_1544Promotions getSlider = new API_1544Promotions();
            getSlider.DataCallBack += GetSlider_DataCallBack;
            await getSlider.Call();
        }

        private async void GetUserAdslStatus()
        {
            // Example: city code 021 and number 1234567 give 021-1234567 for display, while the
            // request receives 0211234567 with no separator.
            mCheckedLine = mCityCode.Text + "-" + mPhoneNumber.Text;
            SharedProject.API.API_UserAdslStatus userinfo = new SharedProject.API.API_UserAdslStatus(mCityCode.Text + mPhoneNumber.Text);
            userinfo.DataCallBack += AdslStatus_DataCallBack;
            await userinfo.Call(); 
        }

        /// <summary>
        /// The callback may arrive off the UI thread, so all view work is posted to it; it shows
        /// the line that was checked, even if the edit texts have changed since the request.
        /// </summary>
        private void AdslStatus_DataCallBack(object sender, SharedProject.API.API_UserAdslStatus.DataRecievdEventArgs e)
        {
            Activity?.RunOnUiThread(() =>
            {
                _progress.Dismiss();

                // On success the server's description is shown together with the checked line; on
                // failure only a generic sorry message appears, with no detail from the reply.
                if (e.Status)
                {
                    ShowMessageUtil.ShowCheckAdsl(Activity, e.Description, "OK", mCheckedLine);
                }
                else
                {
                    ShowMessageUtil.ShowError(Activity, Resources.GetString(Resource.String.common_sorry_Error), "OK");
                }
            });
        }
        private void GetSlider_DataCallBack(object sender, API_1544Promotions.DataRecievdEventArgs e)
        {
            // Activity?. skips all of the UI work if the fragment is no longer attached when the
            // response arrives.
            Activity?.RunOnUiThread(() =>
            {
                _progress.Dismiss();
                if (e.Status)
                {
                    // Each success builds a new horizontal layout manager and a new adapter over
                    // the received list, replacing whatever the RecyclerView held.
                    mSliderList = e.SliderList;

                    mRecyclerView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, false));
                    mAdapter = new SliderAdapter(Activity, mSliderList, mRecyclerView);

                 
                    mRecyclerView.SetAdapter(mAdapter);
               

                }
                else
                {
                    // Load failures show a toast only while the fragment is visible to the user.
                    if (UserVisibleHint)
                        Toast.MakeText(Context, Resources.GetString(Resource.String.common_sorry_Error), ToastLength.Short).Show();
                }
            });
        }
    }
}
