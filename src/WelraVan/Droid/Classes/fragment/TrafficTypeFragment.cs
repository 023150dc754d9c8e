using System;

namespace WelraVan.Droid.Classes.fragment
{
    /// <summary>
    /// First step of the traffic purchase flow: the user picks Normal or GigBox traffic.
    /// </summary>
    public class TrafficTypeFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// The host activity implements this to move to the next step with the chosen type.
        /// </summary>
        public interface NextState
        {
            void onNextButtonClick(int state, SharedProject.Classes.Enums.TrafficType traffictype);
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
            var bundle = new Android.OS.Bundle();

            bundle.PutInt("currentState", currentState);

            fragment.Arguments = bundle;

            return fragment;
        }

        public void setInterface(NextState state) => newState = state;

        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _currentState = Arguments.GetInt("currentState");
        }

        public override Android.Views.View OnCreateView(
            Android.Views.LayoutInflater inflater,
            Android.Views.ViewGroup container,
            Android.OS.Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.activity_traffictype, container, false);
        }
        public override void OnViewCreated(Android.Views.View view, Android.OS.Bundle savedInstanceState)
        {
            // Normal is the default, so Next works even if no radio button is touched.
            _trafficType = SharedProject.Classes.Enums.TrafficType.Normal;
            SharedProject.Classes.GetPersianDate getPersian = new SharedProject.Classes.GetPersianDate();

            mNextBtn = view.FindViewById<Android.Widget.LinearLayout>(Resource.Id.linearLayoutNext);
            mNextStateTxt = view.FindViewById<Android.Widget.TextView>(Resource.Id.textViewNext);
            mRemaineDay = view.FindViewById<Android.Widget.TextView>(Resource.Id.textViewRemainedDay);
            mTodaylabel = view.FindViewById<Android.Widget.TextView>(Resource.Id.textViewTodayLabel);
            mServiceName = view.FindViewById<Android.Widget.TextView>(Resource.Id.textViewServiceName);
            mServiceLabel = view.FindViewById<Android.Widget.TextView>(Resource.Id.textViewServiceNameLabel);
            mNormalBtn = view.FindViewById<Android.Widget.RadioButton>(Resource.Id.radioBtnNormal);
            mGigBoxBtn = view.FindViewById<Android.Widget.RadioButton>(Resource.Id.radioBtnGigbox);
            mNormalDescription = view.FindViewById<Android.Widget.TextView>(Resource.Id.textViewNormalDescription);
            mGigBoxDescription = view.FindViewById<Android.Widget.TextView>(Resource.Id.textViewGigboxDescription);
            mServiceLogo = view.FindViewById<Android.Widget.ImageView>(Resource.Id.imageViewServiceLogo);

            // Remaining days come from the logged-in user's cached data; the date in brackets is
            // today in the Persian calendar.
            mRemaineDay.Text = String.Format("{0} {1} ({2})", SharedProject.UserHolder.RemainedDays, Resources.GetString(Resource.String.text_prefactor_page_rem), getPersian.Today());
            mNormalDescription.SetBackgroundColor(Resources.GetColor(Android.Resource.Color.White));
            mGigBoxDescription.SetBackgroundColor(Resources.GetColor(Android.Resource.Color.White));

            // The today label is hidden here, so it does not show even though a font is set on it.
            mTodaylabel.Visibility = Android.Views.ViewStates.Gone;
            mNormalDescription.Text = Resources.GetString(Resource.String.text_trafficpage_normal_desc);
            mGigBoxDescription.Text = Resources.GetString(Resource.String.text_trafficpage_gig_desc);
            mNormalBtn.Text = Resources.GetString(Resource.String.text_trafficpage_normal);
            mGigBoxBtn.Text = Resources.GetString(Resource.String.text_trafficpage_gig);
            mServiceName.Text = SharedProject.UserHolder.ProdGoodTitle;

            WelraVan.Droid.Classes.util.ImageSourceUtil serviceLogo = new WelraVan.Droid.Classes.util.ImageSourceUtil();
            // The logo follows the user's own bandwidth, not the type chosen here.
            mServiceLogo.SetImageDrawable(Resources.GetDrawable(serviceLogo.GetImageResource(SharedProject.UserHolder.BandWid)));





            mNormalBtn.Click += RadioButtonClick;
            mGigBoxBtn.Click += RadioButtonClick;
            mNextBtn.Click += NextClicked;

            SettingFont();
        }

        public void SettingFont()
        {
            WelraVan.Droid.Classes.util.FontUtil.SettingTextViewMobileFont(mNormalDescription, Context);
            WelraVan.Droid.Classes.util.FontUtil.SettingTextViewMobileBoldFont(mRemaineDay, Context);
            WelraVan.Droid.Classes.util.FontUtil.SettingTextViewMobileFont(mNormalDescription, Context);
            WelraVan.Droid.Classes.util.FontUtil.SettingTextViewMobileFont(mServiceName, Context);
            WelraVan.Droid.Classes.util.FontUtil.SettingTextViewMobileFont(mServiceLabel, Context);
            WelraVan.Droid.Classes.util.FontUtil.SettingTextViewMobileFont(mTodaylabel, Context);
            WelraVan.Droid.Classes.util.FontUtil.SettingTextViewMobileFont(mGigBoxDescription, Context);

            WelraVan.Droid.Classes.util.FontUtil.SettingButtonMobileMediumFont(mNormalBtn, Context);
            WelraVan.Droid.Classes.util.FontUtil.SettingButtonMobileMediumFont(mGigBoxBtn, Context);

            WelraVan.Droid.Classes.util.FontUtil.SettingTextViewMobileFont(mNextStateTxt, Context);
        }

        /// <summary>
        /// Both radio buttons share this handler, which tells them apart by view id; any other id
        /// leaves the selection unchanged.
        /// </summary>
        private void RadioButtonClick(object sender, EventArgs e)
        {
            Android.Widget.RadioButton mRadioBtn = (Android.Widget.RadioButton)sender;

            switch (mRadioBtn.Id)
            {
                case Resource.Id.radioBtnNormal:
                    _trafficType = SharedProject.Classes.Enums.TrafficType.Normal;
                    break;
                case Resource.Id.radioBtnGigbox:
                    _trafficType = SharedProject.Classes.Enums.TrafficType.GigBox;
                    break;
            }
        }
        private void NextClicked(object sender, EventArgs e)
        {
            // Passes the current step plus one together with the selected type.
            newState.onNextButtonClick(_currentState + 1, _trafficType);
        }
        /// <summary>
        /// The host activity must implement NextState, otherwise attaching throws.
        /// </summary>
        public override void OnAttach(Android.App.Activity activity)
        {
            base.OnAttach(activity);

            try
            {
                newState = (NextState)activity;
            }
            catch (System.Exception)
            {
                throw new System.Exception(activity.ToString() + " must implement NewState");
            }
        }

        private Android.Widget.LinearLayout mNextBtn;
        private TrafficTypeFragment.NextState newState;
        private Android.Widget.RadioButton mNormalBtn, mGigBoxBtn;
        private Android.Widget.TextView mRemaineDay, mTodaylabel, mServiceName, mServiceLabel, mNormalDescription, mGigBoxDescription, mNextStateTxt;
        private int today = -1;
        private int _currentState;
        private Android.Widget.ImageView mServiceLogo;
        private SharedProject.Classes.Enums.TrafficType _trafficType;
    }
}
