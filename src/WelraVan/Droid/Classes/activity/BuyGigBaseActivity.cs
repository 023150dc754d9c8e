/*
 * Shows the services fetched from the server as a list; a tap on one hides the list and walks the
 * discount, pre-invoice and payment fragments in one container. The picked service is kept in the
 * activity, so onGigBoxClicked has to run before the discount step's callback builds the invoice
 * from it. Each step's callback here replaces the fragment in the container with the next or
 * previous step, and the bank click ends the activity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SharedProject;
using WelraVan.Droid.Classes.adapter;
using WelraVan.Droid.Classes.fragment;
using WelraVan.Droid.Classes.util;
using static SharedProject.Classes.Enums;
using Fragment = Android.Support.V4.App.Fragment;

namespace WelraVan.Droid.Classes.activity
{
    /// <summary>
    /// A new service, gig-based or unlimited by the "isgigbase" extra: the list of services, then
    /// for the one picked a discount code, pre-invoice and invoice from today, then the bank.
    /// </summary>
    [Activity]
    public class BuyGigBaseActivity : AppCompatActivity, GigBoxAdapter.ViewClickListener, DiscountFragment.DiscountNextState,
        FactorFragment.FactorNextState, PaymenyFragment.PaymentNextState
    {
        private RecyclerView mRecyclerView;
        private GigBoxAdapter mAdapter;
        /// <summary>
        /// The services on screen, in the same order as the adapter rows; a tapped row is matched
        /// back to one of these by ServiceID.
        /// </summary>
        private List<UserServices_Model> mServices = new List<UserServices_Model>();
        /// <summary>
        /// The service the user tapped, set by onGigBoxClicked and read when the discount step
        /// moves on.
        /// </summary>
        private UserServices_Model mService;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_buy_gigbase);
            FindViewById<TextView>(Resource.Id.title).Text = Intent.GetStringExtra("title");
            mRecyclerView = FindViewById<RecyclerView>(Resource.Id.recyclerView);
            mRecyclerView.SetLayoutManager(new LinearLayoutManager(this));
            mAdapter = new GigBoxAdapter(this, mRecyclerView, this);
            mAdapter.setViewClickListener(this);
            mRecyclerView.SetAdapter(mAdapter);
            // Without a connection the list is never requested and stays empty; only a toast is
            // shown.
            if (NetworkConnectionUtil.CheckConnection(this))
                GetServices();
            else
                Toast.MakeText(this, Resources.GetString(Resource.String.common_networkError), ToastLength.Short).Show();
        }

        /// <summary>
        /// Gig-based services come from the whole list, since only All and Unlimited fill it.
        /// </summary>
        private async void GetServices()
        {
            bool gigBase = Intent.GetBooleanExtra("isgigbase", false);
            var services = new API_AvailableServices(gigBase ? ServiceCategory.All : ServiceCategory.Unlimited);
            // The handler is attached before Call so the answer is not missed; RunOnUiThread moves
            // the list and toast work onto the UI thread.
            services.DataCallBack += (sender, e) => RunOnUiThread(() =>
            {
                if (!e.Status)
                {
                    Toast.MakeText(this, Resources.GetString(Resource.String.welcome_service_notget), ToastLength.Short).Show();
                    return;
                }
                // For unlimited services every returned item is kept; for gig-based ones only
                // items with IsGigBase equal to "1", so a list of 5 with 2 such items shows 2
                // rows.
                mServices = e.Services.Where(s => !gigBase || s.IsGigBase == "1").ToList();
                // Rows carry the ServiceID so a tap can find the full service in mServices.
                mAdapter.AddContentToList(mServices.Select(s => new GigBox_Model { ServiceID = s.ServiceID, Title = s.Title, price = s.Price }).ToList());
            });
            await services.Call();
        }

        private void ShowStep(Fragment fragment)
        {
            // The list is hidden so the step in the container is what the user sees; Replace drops
            // whatever step was there before.
            mRecyclerView.Visibility = ViewStates.Gone;
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.container, fragment).Commit();
        }

        public void onGigBoxClicked(GigBox_Model gigboxClicked)
        {
            // First matches on ServiceID.
            mService = mServices.First(s => s.ServiceID == gigboxClicked.ServiceID);
            ShowStep(DiscountFragment.newInstance(1));
        }

        public void onDiscountNextButtonClick(int state, string discount, string pincode, Boolean hascode)
        {
            // The invoice is for the picked service. Count is its duration turned into a number,
            // and the pincode is sent only when the user said they have a code.
            var invoice = new Invoice_Model
            {
                UserID = Convert.ToInt32(UserHolder.UserId),
                DateType = 1,
                FactorType = FactorType.ChangeService.ToString(),
                ServiceType = mService.ServiceID,
                Count = Convert.ToDouble(mService.duration),
                Pincode = hascode ? pincode : ""
            };
            // The invoice goes on with the typed discount and the service's bandwidth and gig
            // amount; state is passed through unchanged.
            ShowStep(FactorFragment.newInstance(invoice, discount, mService.Bandwid, mService.GigAmount, state));
        }

        /// <summary>Back from the discount step shows the list of services again.</summary>
        public void onDiscountBackButtonClick(int state)
        {
            // Clearing the container's views and showing the list again returns the user to
            // choosing a service.
            FindViewById<ViewGroup>(Resource.Id.container).RemoveAllViews();
            mRecyclerView.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// The payment step gets the registration date and order id from the pre-invoice.
        /// </summary>
        public void onFactorNextButtonClick(int state, string orderId, string datereg, string price) =>
            ShowStep(PaymenyFragment.newInstance(datereg, orderId, state));

        /// <summary>
        /// Going back from the pre-invoice rebuilds a fresh discount step.
        /// </summary>
        public void onFactorBackButtonClick(int state) => ShowStep(DiscountFragment.newInstance(state));

        /// <summary>
        /// After the bank is opened this activity closes.
        /// </summary>
        public void onBankClick() => Finish();
    }
}
