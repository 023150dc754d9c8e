using System.Collections.Generic;

namespace WelraVan.Droid.Classes.fragment
{
    /// <summary>
    /// Lists the user's unpaid invoices of one kind and lets a tapped invoice be deleted after a
    /// confirmation.
    /// </summary>
    public class UnPaidFactorsFragment : Android.Support.V4.App.Fragment, WelraVan.Droid.Classes.adapter.InvoiceListAdapter.ViewClickListener
    {
        private Android.Support.V7.Widget.RecyclerView mRecyclerView;
        private System.Collections.Generic.List<SharedProject.InvoiceList_Model> mInvoiceList;
        private WelraVan.Droid.Classes.adapter.InvoiceListAdapter mAdapter;
        private string factorType;
        private Android.Views.View view;
        private bool networkConnection;
        private Android.Widget.TextView mNoInvoice;
        Android.App.ProgressDialog _progress;
        private bool firstView;


        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override Android.Views.View OnCreateView(
            Android.Views.LayoutInflater inflater,
            Android.Views.ViewGroup container,
            Android.OS.Bundle savedInstanceState)
        {
            // The "message" argument chooses the invoice kind; Arguments must be set before the
            // view is created or this line throws.
            factorType = Arguments.GetString("message");
            view = inflater.Inflate(Resource.Layout.activity_unpaidfactors, container, false);
            return view;
        }
        public override void OnViewCreated(Android.Views.View view, Android.OS.Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            mInvoiceList = new List<SharedProject.InvoiceList_Model>();
            mRecyclerView = view.FindViewById<Android.Support.V7.Widget.RecyclerView>(Resource.Id.recyclerViewUnpaid);
            mNoInvoice = view.FindViewById<Android.Widget.TextView>(Resource.Id.textViewNoInvoice);

            _progress = new Android.App.ProgressDialog(Context, Resource.Style.Custom_Progress_Dialog);
            _progress.SetProgressStyle(Android.App.ProgressDialogStyle.Spinner);
            _progress.Window.SetGravity(Android.Views.GravityFlags.Center);
            _progress.SetIndeterminateDrawable(Context.Resources.GetDrawable(Resource.Drawable.progress));


            mNoInvoice.Visibility = Android.Views.ViewStates.Gone;
            mRecyclerView.SetLayoutManager(new Android.Support.V7.Widget.LinearLayoutManager(Context));
            mAdapter = new WelraVan.Droid.Classes.adapter.InvoiceListAdapter(this.Activity, mRecyclerView, SharedProject.Classes.Enums.PaymentType.UnPaid);
            mAdapter.setViewClickListener(this);
            mRecyclerView.SetAdapter(mAdapter);

            WelraVan.Droid.Classes.util.FontUtil.SettingTextViewMobileFaNumMediumFont(mNoInvoice, Context);

            networkConnection = WelraVan.Droid.Classes.util.NetworkConnectionUtil.CheckConnection(Context);
            if (!networkConnection)
            {
                if (UserVisibleHint)
                {
                    Android.Widget.Toast.MakeText(Context, Resources.GetString(Resource.String.warnad_no_internet), Android.Widget.ToastLength.Short).Show();
                }
            }
            else
            {
                // The spinner only shows while the page is visible, but the list still loads in
                // the background.
                if (UserVisibleHint)
                {
                    _progress.Show();
                }
                Get_Invoice();
            }
        }
        async void Get_Invoice()
        {
            // Only "service" and "gig" start a request; any other value loads nothing and leaves
            // the list empty.
            if (factorType.Equals("service"))
            {
                SharedProject.API_InvoiceList getinvoice = new SharedProject.API_InvoiceList(SharedProject.Classes.Enums.FactorType.ChangeService, SharedProject.Classes.Enums.PaymentType.UnPaid);
                getinvoice.DataCallBack += GetInvoice_DataCallBack;
                await getinvoice.Call();
            }
            else if (factorType.Equals("gig"))
            {
                SharedProject.API_InvoiceList getinvoice = new SharedProject.API_InvoiceList(SharedProject.Classes.Enums.FactorType.BuyGIG, SharedProject.Classes.Enums.PaymentType.UnPaid);
                getinvoice.DataCallBack += GetInvoice_DataCallBack;
                await getinvoice.Call();
            }

        }
        void GetInvoice_DataCallBack(object sender, SharedProject.API_InvoiceList.DataRecievdEventArgs e)
        {
            this.Activity?.RunOnUiThread(() =>
           {
               _progress.Dismiss();

               if (e.Status)
               {
                   // A zero total count clears the list and shows the empty-state text instead of
                   // the adapter.
                   if (e.TotalCount != 0)
                   {
                       // The old rows are cleared before the new ones are added, so reloading
                       // after a delete does not duplicate entries.
                       mAdapter.ClearList();
                       mAdapter.NotifyDataSetChanged();
                       mAdapter.AddContentToList(e.Data);
                   }
                   else
                   {
                       mAdapter.ClearList();
                       mAdapter.NotifyDataSetChanged();
                       mNoInvoice.Visibility = Android.Views.ViewStates.Visible;
                   }

               }
               else
               {
                   if (UserVisibleHint)
                       Android.Widget.Toast.MakeText(Context, Resources.GetString(Resource.String.warn_problem_internet), Android.Widget.ToastLength.Short).Show();
               }
           });
        }

        public void onInvoiceClicked(SharedProject.InvoiceList_Model invoiceClicked)
        {
            Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(Context);
            alert.SetMessage("آیا مایل به حذف فاکتور هستید؟");
            alert.SetNegativeButton("خیر", (senderAlert, args) =>
            {
            });
            alert.SetPositiveButton("بله", (senderAlert, args) =>
            {
                // The progress dialog stays open through the delete and the reload that follows;
                // the reload callback closes it.
                _progress.Show();
                DeleteInvoice(invoiceClicked.Orderid);
            });

            Android.App.AlertDialog dialog = alert.Create();
            dialog.Show();
        }

        private async void DeleteInvoice(string orderId)
        {
            SharedProject.API_DeleteInvoice deleteInvoice = new SharedProject.API_DeleteInvoice(orderId);
            deleteInvoice.DataCallBack += DeleteInvoice_DataCallBack;
            await deleteInvoice.Call();
        }
        /// <summary>
        /// The list is reloaded whether or not the delete worked; on failure the dialog is closed
        /// here, and the reload callback closes it again.
        /// </summary>
        private void DeleteInvoice_DataCallBack(object sender, SharedProject.API_DeleteInvoice.DataRecievdEventArgs e)
        {
            this.Activity?.RunOnUiThread(() =>
          {

              if (e.Status)
              {
                  Android.Widget.Toast.MakeText(Context, e.Message, Android.Widget.ToastLength.Short).Show();
              }
              else
              {
                  _progress.Dismiss();
                  Android.Widget.Toast.MakeText(Context, "لطفا مجددا تلاش کنید", Android.Widget.ToastLength.Short).Show();
              }

          });
            // This runs right after the UI work is queued, not after it finishes.
            Get_Invoice();
        }
    }
}
