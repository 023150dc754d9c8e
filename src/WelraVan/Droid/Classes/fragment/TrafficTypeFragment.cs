/*
 * Lets the user choose between normal and GigBox traffic and reports the choice to the host.
 * newInstance puts the step number in the bundle and OnCreate reads it back, while OnAttach binds
 * the host activity as the NextState callback. OnViewCreated fills the service name, logo and
 * remaining days from UserHolder, sets the choice to normal and wires the radio buttons and the
 * Next button. Each radio click updates the stored type, and Next passes the step raised by one
 * along with that type.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using SharedProject;
using SharedProject.Classes;
using WelraVan.Droid.Classes.util;
using static SharedProject.Classes.Enums;

namespace WelraVan.Droid.Classes.fragment
{
    public class TrafficTypeFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Implemented by the host activity; state is the step number to show next.
        /// </summary>
        public interface NextState
        {
            void onNextButtonClick(int state, TrafficType traffictype);
        }

        /// <summary>
        /// New Instance of Fragment with the current state
        /// </summary>
        /// <param name="currentState">current step of the purchase flow</param>
        /// <returns>New TrafficTypeFragment instance</returns>
        public static TrafficTypeFragment newInstance(int currentState)
        {
            // The step number is kept in the bundle, so each instance keeps its own, also when
            // restored.
            var fragment = new TrafficTypeFragment();
            var bundle = new Bundle();

            bundle.PutInt("currentState", currentState);

            fragment.Arguments = bundle;

            return fragment;
        }

        /// <summary>
        /// Replaces the callback set in OnAttach, so the later of the two receives Next clicks.
        /// </summary>
        public void setInterface(NextState state) => newState = state;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The step is read back from the bundle written by newInstance; GetInt gives 0 if the
            // key is absent.
            _currentState = Arguments.GetInt("currentState");
        }

        public override View OnCreateView(
            LayoutInflater inflater,
            ViewGroup container,
            Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.activity_traffictype, container, false);
        }
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            // Each time the view is built the choice starts as normal, whatever was chosen before,
            // until a radio button is clicked.
            _trafficType = TrafficType.Normal;
            GetPersianDate getPersian = new GetPersianDate();

            mNextBtn = view.FindViewById<LinearLayout>(Resource.Id.linearLayoutNext);
            mNextStateTxt = view.FindViewById<TextView>(Resource.Id.textViewNext);
            mRemaineDay = view.FindViewById<TextView>(Resource.Id.textViewRemainedDay);
            mTodaylabel = view.FindViewById<TextView>(Resource.Id.textViewTodayLabel);
            mServiceName = view.FindViewById<TextView>(Resource.Id.textViewServiceName);
            mServiceLabel = view.FindViewById<TextView>(Resource.Id.textViewServiceNameLabel);
            mNormalBtn = view.FindViewById<RadioButton>(Resource.Id.radioBtnNormal);
            mGigBoxBtn = view.FindViewById<RadioButton>(Resource.Id.radioBtnGigbox);
            mNormalDescription = view.FindViewById<TextView>(Resource.Id.textViewNormalDescription);
            mGigBoxDescription = view.FindViewById<TextView>(Resource.Id.textViewGigboxDescription);
            mServiceLogo = view.FindViewById<ImageView>(Resource.Id.imageViewServiceLogo);

            // Shows the remaining days, the label and today's date from GetPersianDate in
            // brackets; for example, 12 days gives "12 label (date)".
            mRemaineDay.Text = String.Format("{0} {1} ({2})", UserHolder.RemainedDays, Resources.GetString(Resource.String.text_prefactor_page_rem), getPersian.Today());
            mNormalDescription.SetBackgroundColor(Resources.GetColor(Android.Resource.Color.White));
            mGigBoxDescription.SetBackgroundColor(Resources.GetColor(Android.Resource.Color.White));

            // The today label is hidden because the date is already part of the remaining-days
            // text.
            mTodaylabel.Visibility = ViewStates.Gone;
            mNormalDescription.Text = Resources.GetString(Resource.String.text_trafficpage_normal_desc);
            mGigBoxDescription.Text = Resources.GetString(Resource.String.text_trafficpage_gig_desc);
            mNormalBtn.Text = Resources.GetString(Resource.String.text_trafficpage_normal);
            mGigBoxBtn.Text = Resources.GetString(Resource.String.text_trafficpage_gig);
            mServiceName.Text = UserHolder.ProdGoodTitle;

            ImageSourceUtil serviceLogo = new ImageSourceUtil();
            // The logo is picked from the user's bandwidth held in UserHolder.
            mServiceLogo.SetImageDrawable(Resources.GetDrawable(serviceLogo.GetImageResource(UserHolder.BandWid)));





            // Both radio buttons share one handler, which tells them apart by view id.
            mNormalBtn.Click += RadioButtonClick;
            mGigBoxBtn.Click += RadioButtonClick;
            mNextBtn.Click += NextClicked;

            SettingFont();
        }

        public void SettingFont()
        {
            FontUtil.SettingTextViewMobileFont(mNormalDescription, Context);
            FontUtil.SettingTextViewMobileBoldFont(mRemaineDay, Context);
            FontUtil.SettingTextViewMobileFont(mNormalDescription, Context);
            FontUtil.SettingTextViewMobileFont(mServiceName, Context);
            FontUtil.SettingTextViewMobileFont(mServiceLabel, Context);
            FontUtil.SettingTextViewMobileFont(mTodaylabel, Context);
            FontUtil.SettingTextViewMobileFont(mGigBoxDescription, Context);

            FontUtil.SettingButtonMobileMediumFont(mNormalBtn, Context);
            FontUtil.SettingButtonMobileMediumFont(mGigBoxBtn, Context);

            FontUtil.SettingTextViewMobileFont(mNextStateTxt, Context);
        }

        private void RadioButtonClick(object sender, EventArgs e)
        {
            RadioButton mRadioBtn = (RadioButton)sender;

            // Ids other than the two radio buttons leave the choice unchanged.
            switch (mRadioBtn.Id)
            {
                case Resource.Id.radioBtnNormal:
                    _trafficType = TrafficType.Normal;
                    break;
                case Resource.Id.radioBtnGigbox:
                    _trafficType = TrafficType.GigBox;
                    break;
            }
        }
        private void NextClicked(object sender, EventArgs e)
        {
            // The type sent is the last one clicked, or normal if none was clicked.
            newState.onNextButtonClick(_currentState + 1, _trafficType);
        }
        public override void OnAttach(Android.App.Activity activity)
        {
            // Runs before OnViewCreated. The host must implement NextState; otherwise the failed
            // cast is rethrown as a plain Exception naming the activity.
            base.OnAttach(activity);

            try
            {
                newState = (NextState)activity;
            }
            catch (Exception)
            {
                throw new Exception(activity.ToString() + " must implement NewState");
            }
        }

        private LinearLayout mNextBtn;
        private TrafficTypeFragment.NextState newState;
        private RadioButton mNormalBtn, mGigBoxBtn;
        private TextView mRemaineDay, mTodaylabel, mServiceName, mServiceLabel, mNormalDescription, mGigBoxDescription, mNextStateTxt;
        private int today = -1;
        private int _currentState;
        private ImageView mServiceLogo;
        private TrafficType _trafficType;
    }
}
