/*
 * Shows one step of a multi-step traffic purchase: the user picks a volume in gigabytes from a
 * number-picker dialog, then moves forward or back. The step number comes from the Arguments
 * bundle set by newInstance. The host Activity, cast in OnAttach to NormalTrafficNextState,
 * receives the next or previous step number, and Next also passes the chosen volume. selectedGig
 * stays 0 until a value is approved in the picker, and Next is refused while it is 0.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using WelraVan.Droid.Classes.util;
using static Android.Support.V4.App.FragmentManager;
using static Android.Widget.NumberPicker;

namespace WelraVan.Droid.Classes.fragment
{
    public class NormalTrafficFragment : Android.Support.V4.App.Fragment, IOnValueChangeListener
    {
        private TextView mBuyDescriptionTxt;
        private TextView mBuyLimitTxt;
        private TextView mRemainedDaysTxt;
        private TextView mPreviouseTxt;
        private TextView mSelectGigTxt;
        private TextView mNextTxt;
        private Button mChooseGigBtn;
        private LinearLayout mNextLinear;
        private LinearLayout mPreviouseLinear;
        NormalTrafficNextState newState;
        /// <summary>
        /// Chosen volume in gigabytes; 0 means nothing has been chosen yet, which blocks Next.
        /// </summary>
        double selectedGig;
        /// <summary>
        /// Read from the Arguments bundle, so each instance keeps its own step, also when restored.
        /// </summary>
        int _currentState;
        /// <summary>
        /// Stores the step under the key currentState. OnCreate reads Arguments without a null
        /// check, so the fragment needs to come from this factory.
        /// </summary>
        public static NormalTrafficFragment newInstance(int currentState)
        {
            NormalTrafficFragment fragment = new NormalTrafficFragment();
            Bundle args = new Bundle();
            args.PutInt("currentState", currentState);
            fragment.Arguments = args;
            return fragment;
        }

        /// <summary>
        /// Callback contract for the host: state is the step to move to and gig is the chosen
        /// volume.
        /// </summary>
        public interface NormalTrafficNextState
        {
            void onNormalNextButtonClick(int state,double gig);
            void onNormalBackButtonClick(int state);
        }
       /// <summary>
       /// Replaces the listener taken from the Activity in OnAttach; whichever listener was set
       /// last receives the clicks.
       /// </summary>
       public void setInterface(NormalTrafficNextState state)
        {
            newState = state; 
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            try
            {

                // The host Activity must implement the interface; a failed cast is rethrown as a
                // plain Exception that names the activity.
                newState = (NormalTrafficNextState)activity;
            }
            catch (Exception)
            {
                throw new Exception(activity.ToString()
                        + " must implement NewState");
            }
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _currentState = Arguments.GetInt("currentState");
          
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.NormalTrafficLayout, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);


            //Initialize vars
            mBuyDescriptionTxt = view.FindViewById<TextView>(Resource.Id.NormalTraffic_BuyTitle_TextView);
            mBuyLimitTxt = view.FindViewById<TextView>(Resource.Id.NormalTraffic_limitDays_TextView);
            mRemainedDaysTxt = view.FindViewById<TextView>(Resource.Id.NormalTraffic_remainedDays_TextView);
            mChooseGigBtn = view.FindViewById<Button>(Resource.Id.NormalTraffic_ChooseGigBtn);
            mNextLinear = view.FindViewById<LinearLayout>(Resource.Id.NormalTraffic_Next);
            mPreviouseLinear = view.FindViewById<LinearLayout>(Resource.Id.NormalTraffic_Previous);
            mNextTxt = view.FindViewById<TextView>(Resource.Id.NormalTraffic_NextTitle);
            mPreviouseTxt = view.FindViewById<TextView>(Resource.Id.NormalTraffic_PreviousTitle);
            mSelectGigTxt = view.FindViewById<TextView>(Resource.Id.NormalTraffic_SelectGigTxt);


            //Font Setting
            FontSetting();
            // The initial label is 0 plus the gig unit, matching the unselected value of
            // selectedGig.
            mChooseGigBtn.Text = "0 " + Resources.GetString(Resource.String.common_Gig);
            // The remaining days come from the shared UserHolder and are placed between two
            // resource strings.
            mRemainedDaysTxt.Text = Resources.GetString(Resource.String.Dialog_receipt_buyDesc) +
                                    SharedProject.UserHolder.RemainedDays +
                                     " " + Resources.GetString(Resource.String.common_day);

            mChooseGigBtn.Click += delegate
            {
                ShowPicker();
            };


            mNextLinear.Click += delegate
            {
                // With nothing selected, a toast appears and the fragment stays on this step;
                // otherwise the host gets the next step and the volume, e.g. from step 2 with 10
                // selected, onNormalNextButtonClick(3, 10).
                if (selectedGig == 0)
                    Toast.MakeText(Context, "لطفا حجم درخواستی را انتخاب کنید", ToastLength.Short).Show();
                else
                    newState.onNormalNextButtonClick(_currentState+1, selectedGig);
            };

            mPreviouseLinear.Click += delegate
            {
                // Back has no check and always sends the current step minus one.
                newState.onNormalBackButtonClick(_currentState - 1);
            };
        }


         
        public void FontSetting()
        {
            FontUtil.SettingTextViewMobileFont(mBuyDescriptionTxt, Context);
            FontUtil.SettingTextViewMobileFaNumMediumFont(mBuyLimitTxt, Context);
            FontUtil.SettingTextViewMobileFont(mRemainedDaysTxt, Context);
            FontUtil.SettingTextViewMobileBoldFont(mSelectGigTxt, Context);
            FontUtil.SettingButtonMobileBoldFont(mChooseGigBtn, Context);
            FontUtil.SettingTextViewMobileFont(mNextTxt, Context);
            FontUtil.SettingTextViewMobileFont(mPreviouseTxt, Context);
        }

        /// <summary>
        /// Rebuilds the options on each call: index 0 is 0, index 1 is 0.5, and indexes 2 to 251
        /// are 1 to 250, each followed by the gig unit, for 252 entries.
        /// </summary>
        public void ShowPicker()
        {
            List<string> gigValues = new List<string>(); 
            gigValues.Add(Convert.ToString(0) + Resources.GetString(Resource.String.common_Gig)); // default value
            gigValues.Add(Convert.ToString(0.5) +Resources.GetString(Resource.String.common_Gig));
            for (int i = 1; i <= 250; i++)
                gigValues.Add(Convert.ToString(i) + Resources.GetString(Resource.String.common_Gig));
            string[] gigValuesArray = gigValues.ToArray();
           
            Dialog d = new Dialog(Activity);
            d.Window.RequestFeature(WindowFeatures.NoTitle);
            d.SetContentView(Resource.Layout.NumberPicker);
            Button b1 = d.FindViewById<Button>(Resource.Id.approveGig);
            Button b2 = d.FindViewById<Button>(Resource.Id.CancleGig);
            NumberPicker numberpicker = d.FindViewById<NumberPicker>(Resource.Id.numberPicker1);
            numberpicker.MinValue = 0;
            // The range covers the whole list so every displayed label has an index; with wrapping
            // off, the wheel stops at the first and last entries.
            numberpicker.MaxValue = gigValues.Count - 1;
            numberpicker.SetDisplayedValues(gigValuesArray);
            numberpicker.WrapSelectorWheel = false;
            numberpicker.SetOnValueChangedListener(this);

            b1.Click += delegate
            {
                // Approve copies the label to the button, then strips the unit and parses the
                // number: index 2, whose label is 1 plus the unit, gives selectedGig 1, and index
                // 0 sets it back to 0.
                mChooseGigBtn.Text = gigValues[numberpicker.Value] ?? "";
                var temp = gigValues[numberpicker.Value].Replace(Resources.GetString(Resource.String.common_Gig),"");
                // Convert.ToString and double.Parse both use the current culture, so the decimal
                // separator written for 0.5 is the one parsed back.
                selectedGig = double.Parse(temp);
                d.Dismiss();
            };
            // Cancel only closes the dialog and keeps the previous selection.
            b2.Click += delegate
            {
                d.Dismiss();
            };
            d.Show();
        }

        /// <summary>
        /// Value changes are not tracked here; the approve handler reads numberpicker.Value
        /// directly.
        /// </summary>
        public void OnValueChange(NumberPicker picker, int oldVal, int newVal)
        {
              
        }
    }
}
