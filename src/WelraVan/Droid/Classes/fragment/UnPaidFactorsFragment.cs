/*
 * Lists unpaid invoices of one kind and lets the user delete them. The kind comes from the
 * "message" argument: "service" loads change-of-service invoices and "gig" loads gig purchases,
 * while any other value loads nothing. OnViewCreated sets up the list adapter with this fragment
 * as its click listener and starts the first load. Clicking an invoice asks for confirmation and
 * deletes it, and every delete answer reloads the list through the same path.
 */
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SharedProject;
using WelraVan.Droid.Classes.adapter;
using WelraVan.Droid.Classes.util;
using static SharedProject.Classes.Enums;

namespace WelraVan.Droid.Classes.fragment
{
    public class UnPaidFactorsFragment : Android.Support.V4.App.Fragment, InvoiceListAdapter.ViewClickListener
    {
        private RecyclerView mRecyclerView;
        private List<InvoiceList_Model> mInvoiceList;
        private InvoiceListAdapter mAdapter;
        private string factorType;
        private View view;
        private bool networkConnection;
        private TextView mNoInvoice;
        ProgressDialog _progress;
        private bool firstView;


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(
            LayoutInflater inflater,
            ViewGroup container,
            Bundle savedInstanceState)
        {
            // The argument is read here, before OnViewCreated calls Get_Invoice, which depends on
            // it.
            factorType = Arguments.GetString("message");
            view = inflater.Inflate(Resource.Layout.activity_unpaidfactors, container, false);
            return view;
        }
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            mInvoiceList = new List<InvoiceList_Model>();
            mRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerViewUnpaid);
            mNoInvoice = view.FindViewById<TextView>(Resource.Id.textViewNoInvoice);

            _progress = new ProgressDialog(Context, Resource.Style.Custom_Progress_Dialog);
            _progress.SetProgressStyle(ProgressDialogStyle.Spinner);
            _progress.Window.SetGravity(GravityFlags.Center);
            _progress.SetIndeterminateDrawable(Context.Resources.GetDrawable(Resource.Drawable.progress));


            // The empty-list message starts hidden and is shown only when a load returns no
            // invoices.
            mNoInvoice.Visibility = ViewStates.Gone;
            mRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            mAdapter = new InvoiceListAdapter(this.Activity, mRecyclerView, PaymentType.UnPaid);
            mAdapter.setViewClickListener(this);
            mRecyclerView.SetAdapter(mAdapter);

            FontUtil.SettingTextViewMobileFaNumMediumFont(mNoInvoice, Context);

            networkConnection = NetworkConnectionUtil.CheckConnection(Context);
            if (!networkConnection)
            {
                if (UserVisibleHint)
                {
                    Toast.MakeText(Context, Resources.GetString(Resource.String.warnad_no_internet), ToastLength.Short).Show();
                }
            }
            else
            {
                // The spinner is shown only while the fragment is visible to the user, but the
                // load callback dismisses it in either case.
                if (UserVisibleHint)
                {
                    _progress.Show();
                }
                Get_Invoice();
            }
        }
        async void Get_Invoice()
        {
            // Values are compared exactly; "Service", for example, matches neither branch, so no
            // request is sent.
            if (factorType.Equals("service"))
            {
                API_InvoiceList getinvoice = new API_InvoiceList(FactorType.ChangeService, PaymentType.UnPaid);
                getinvoice.DataCallBack += GetInvoice_DataCallBack;
                await getinvoice.Call();
            }
            else if (factorType.Equals("gig"))
            {
                API_InvoiceList getinvoice = new API_InvoiceList(FactorType.BuyGIG, PaymentType.UnPaid);
                getinvoice.DataCallBack += GetInvoice_DataCallBack;
                await getinvoice.Call();
            }

        }
        void GetInvoice_DataCallBack(object sender, API_InvoiceList.DataRecievdEventArgs e)
        {
            this.Activity?.RunOnUiThread(() =>
           {
               _progress.Dismiss();

               if (e.Status)
               {
                   // Old rows are cleared before new ones are added, so a reload after a delete
                   // does not duplicate rows.
                   if (e.TotalCount != 0)
                   {
                       mAdapter.ClearList();
                       mAdapter.NotifyDataSetChanged();
                       mAdapter.AddContentToList(e.Data);
                   }
                   else
                   {
                       // With a zero count the list is emptied and the empty message is shown.
                       mAdapter.ClearList();
                       mAdapter.NotifyDataSetChanged();
                       mNoInvoice.Visibility = ViewStates.Visible;
                   }

               }
               else
               {
                   if (UserVisibleHint)
                       Toast.MakeText(Context, Resources.GetString(Resource.String.warn_problem_internet), ToastLength.Short).Show();
               }
           });
        }

        /// <summary>
        /// Called by the adapter when a row is clicked. The negative button does nothing; only the
        /// positive one shows the spinner and deletes the row by its order id.
        /// </summary>
        public void onInvoiceClicked(InvoiceList_Model invoiceClicked)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(Context);
            alert.SetMessage("آیا مایل به حذف فاکتور هستید؟");
            alert.SetNegativeButton("خیر", (senderAlert, args) =>
            {
            });
            alert.SetPositiveButton("بله", (senderAlert, args) =>
            {
                _progress.Show();
                DeleteInvoice(invoiceClicked.Orderid);
            });

            AlertDialog dialog = alert.Create();
            dialog.Show();
        }

        private async void DeleteInvoice(string orderId)
        {
            API_DeleteInvoice deleteInvoice = new API_DeleteInvoice(orderId);
            deleteInvoice.DataCallBack += DeleteInvoice_DataCallBack;
            await deleteInvoice.Call();
        }
        private void DeleteInvoice_DataCallBack(object sender, API_DeleteInvoice.DataRecievdEventArgs e)
        {
            this.Activity?.RunOnUiThread(() =>
          {

              // On success the spinner stays up until the reload below dismisses it in
              // GetInvoice_DataCallBack; the toast shows the server's message.
              if (e.Status)
              {
                  Toast.MakeText(Context, e.Message, ToastLength.Short).Show();
              }
              else
              {
                  _progress.Dismiss();
                  Toast.MakeText(Context, "لطفا مجددا تلاش کنید", ToastLength.Short).Show();
              }

          });
            // The list is reloaded after every delete answer, success or not. This call runs on
            // the callback's thread, not inside RunOnUiThread.
            Get_Invoice();
        }
    }
}
