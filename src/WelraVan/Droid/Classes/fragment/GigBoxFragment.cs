/*
 * Lists gig boxes fetched from API_AvailableServices and moves the flow forward as soon as the
 * user taps one in the list. The step number travels in the Arguments bundle and is read in
 * OnCreate, unlike the static fields of the discount and invoice steps. OnViewCreated wires the
 * RecyclerView to a GigBoxAdapter that reports taps through onGigBoxClicked, then starts the
 * fetch. GigBox_DataCallBack dismisses the spinner and hands the list to the adapter, and the host
 * activity, cast in OnAttach, receives the forward and back step numbers.
 */
using System;
using System.Collections.Generic;

using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Runtime;

using SharedProject;

using WelraVan.Droid;
using WelraVan.Droid.Classes.util;
using WelraVan.Droid.Classes.adapter;

using static SharedProject.Classes.Enums;
using Android.App;

namespace WelraVan.Droid.Classes.fragment
{
    public class GigBoxFragment : Android.Support.V4.App.Fragment, GigBoxAdapter.ViewClickListener
    {

        private TextView mDescriptionTxt;
        private TextView mRemainedDay;
        private TextView mPreviouseTxt;
        private TextView mNextTxt;
        private LinearLayout mNextLinear;
        private LinearLayout mPreviouseLinear;
        private RecyclerView mRecyclerView;
        private GigBoxAdapter mAdapter;
        /// <summary>
        /// Replaced wholesale by the fetched list, which is then handed to the adapter.
        /// </summary>
        private List<GigBox_Model> mServicesList = new List<GigBox_Model>();
        private bool _GigBoxSelected = false;
        /// <summary>
        /// Read from the Arguments bundle, so each instance keeps its own step, also when restored.
        /// </summary>
        private int _currentState;
        GigBoxFragment.GigBoxNextState newState;
        /// <summary>
        /// Set when a row is tapped. The Next button only uses it to warn when nothing has been
        /// chosen yet.
        /// </summary>
        private GigBox_Model _GigBoxClicked;
        bool networkConnection;
        private ProgressDialog _progress;

        /// <summary>
        /// Stores the step in the Arguments bundle, which Android keeps when it recreates the
        /// fragment.
        /// </summary>
        public static GigBoxFragment newInstance(int currentState)
        {
            GigBoxFragment fragment = new GigBoxFragment();
            Bundle args = new Bundle();

            args.PutInt("currentState", currentState);

            fragment.Arguments = args;

            return fragment;
        }

        public void setInterface(GigBoxFragment.GigBoxNextState state)
        {
            newState = state;
        }

        //called when the fragment is first associated with an activity
        public override void OnAttach(Android.App.Activity activity)
        {
            base.OnAttach(activity);

            try
            {
                // If the host does not implement GigBoxNextState, this cast fails and the fragment
                // rethrows naming the activity.
                newState = (GigBoxNextState)activity;
            }
            catch (Exception)
            {
                throw new Exception(activity.ToString() + " must implement NewState");
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Requires a fragment made by newInstance; on any other instance, Arguments is null
            // and this line throws.
            _currentState = Arguments.GetInt("currentState");
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.fragment_gigboxes, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            mRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerview);
            mDescriptionTxt = view.FindViewById<TextView>(Resource.Id.description_text);
            mRemainedDay = view.FindViewById<TextView>(Resource.Id.remained_day);
            mNextLinear = view.FindViewById<LinearLayout>(Resource.Id.linear_next);
            mPreviouseLinear = view.FindViewById<LinearLayout>(Resource.Id.linear_previous);
            mNextTxt = view.FindViewById<TextView>(Resource.Id.txt_next);
            mPreviouseTxt = view.FindViewById<TextView>(Resource.Id.txt_previous);

            // Change RecyclerView Background
            mRecyclerView.SetBackgroundColor(Resources.GetColor(Android.Resource.Color.White));
            // A LinearLayoutManager with its default vertical orientation shows one box per row.
            mRecyclerView.SetLayoutManager(new LinearLayoutManager(this.Activity.BaseContext));

            mAdapter = new GigBoxAdapter(this.Activity, mRecyclerView, this.Activity.BaseContext);
            // Registers this fragment so that the adapter's row taps arrive in onGigBoxClicked.
            mAdapter.setViewClickListener(this);

            mRecyclerView.SetAdapter(mAdapter);

            // Progress bar
            _progress = new ProgressDialog(Context, Resource.Style.StyledDialog);
            _progress.SetProgressStyle(Android.App.ProgressDialogStyle.Spinner);
            _progress.Window.SetGravity(GravityFlags.Center);

            _progress.SetIndeterminateDrawable(Context.Resources.GetDrawable(Resource.Drawable.ProgressBar));

            // Puts the remaining days from UserHolder between two resource strings, giving the
            // title text, then a value such as 12, then the days text.
            mRemainedDay.Text = Resources.GetString(Resource.String.general_forextra_title) + UserHolder.RemainedDays + Resources.GetString(Resource.String.account_remaindays);
            mRemainedDay.SetBackgroundColor(Resources.GetColor(Android.Resource.Color.White));

            mNextLinear.Click += delegate
            {
                // Next only reacts when no box has been chosen; moving forward happens from the
                // list tap itself.
                if (_GigBoxClicked == null)
                {
                    Toast.MakeText(this.Context, Resources.GetString(Resource.String.general_forextra_toast), ToastLength.Short).Show();
                }
            };
            mPreviouseLinear.Click += delegate
            {
                newState.onGigBoxBackButtonClick(_currentState - 1);
            };

            FontSetting();

            // Get Gigaboxes
            networkConnection = NetworkConnectionUtil.CheckConnection(this.Context);
            if (!networkConnection)
            {
                Toast.MakeText(this.Context, Resources.GetString(Resource.String.welcome_connectionerr), ToastLength.Short).Show();

            }
            else
            {
                _progress.Show();
                // GigBox_DataCallBack dismisses the spinner whatever the response status.
                GetGigBoxes();
            
            }

        }


        public void FontSetting()
        {
            FontUtil.SettingTextViewMobileFont(mDescriptionTxt, Context);
            FontUtil.SettingTextViewMobileFaNumMediumFont(mRemainedDay, Context);
            FontUtil.SettingTextViewMobileFont(mNextTxt, Context);
            FontUtil.SettingTextViewMobileFont(mPreviouseTxt, Context);

        }


        private async void GetGigBoxes()
        {
            API_AvailableServices gigBox = new API_AvailableServices(ServiceCategory.listgigbox);
            gigBox.DataCallBack += GigBox_DataCallBack;
            await gigBox.Call();
        }

        private void GigBox_DataCallBack(object sender, API_AvailableServices.DataRecievdEventArgs e)
        {
            _progress.Dismiss();
            Activity?.RunOnUiThread(() =>
            {
                if (e.Status)
                {
                    // The response replaces the list, is added to the adapter, and the whole list
                    // is then redrawn.
                    mServicesList = e.GigBoxes;
                    mAdapter.AddContentToList(mServicesList);
                    mAdapter.NotifyDataSetChanged();
                }
                else
                {
                    Toast.MakeText(Context, Resources.GetString(Resource.String.welcome_service_notget), ToastLength.Short).Show();
                }

            });
        }

        /// <summary>
        /// Called by GigBoxAdapter on a row tap. It records the box and reports the next step at
        /// once, so step 2 sends 3 along with the tapped box.
        /// </summary>
        public void onGigBoxClicked(GigBox_Model gigboxClicked)
        {
            _GigBoxClicked = gigboxClicked;
            newState.onGigBoxNextButtonClick(_currentState + 1, gigboxClicked);
        }

        public interface GigBoxNextState
        {
            void onGigBoxNextButtonClick(int state, GigBox_Model gigBox);
            void onGigBoxBackButtonClick(int state);
        }

    }


}
