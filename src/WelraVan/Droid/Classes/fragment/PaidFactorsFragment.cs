/*
 * Lists paid invoices of one kind in a RecyclerView. The kind arrives in Arguments under the key
 * message: service requests ChangeService invoices, and gig requests BuyGIG invoices. The adapter
 * is attached empty in OnViewCreated. The callback then appends the received rows on the UI
 * thread, or reveals a no-invoice message when the total count is zero.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using WelraVan.Droid.Classes.adapter;
using WelraVan.Droid.Classes.util;
using SharedProject;
using static SharedProject.API_InvoiceList;
using static SharedProject.Classes.Enums;
namespace WelraVan.Droid.Classes.fragment
{
    public class PaidFactorsFragment : Android.Support.V4.App.Fragment, InvoiceListAdapter.ViewClickListener
    {
        private RecyclerView mRecyclerView;
        private List<InvoiceList_Model> mInvoiceList;
        private InvoiceListAdapter mAdapter;
        string factorType;
        private View view;
        private bool networkConnection;
        private TextView mNoInvoice;
        ProgressDialog _progress;
        bool firstView;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Read here so factorType is set before OnViewCreated calls Get_Invoice; the fragment
            // must be created with Arguments holding this key.
            factorType = Arguments.GetString("message");

            view = inflater.Inflate(Resource.Layout.PaidFactorsFragment, container, false);

          


            return view;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);


            networkConnection = NetworkConnectionUtil.CheckConnection(Context);
            mInvoiceList = new List<InvoiceList_Model>();
            mRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.bonusAndNewService_RecyclerView);

            mNoInvoice = view.FindViewById<TextView>(Resource.Id.PaidFactor_NoInvoice);

            _progress = new ProgressDialog(Context, Resource.Style.WrapContent_Dialog);
            _progress.SetProgressStyle(ProgressDialogStyle.Spinner); //Spinner,Horizontal
            _progress.Window.SetGravity(GravityFlags.Center);
            _progress.SetIndeterminateDrawable(Context.Resources.GetDrawable(Resource.Drawable.progress_spinner));

            // The empty-list message starts hidden, and only the callback shows it, when the
            // server reports zero invoices.
            mNoInvoice.Visibility = ViewStates.Gone;

            mRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            // The adapter is set before any data arrives, and results are appended to it rather
            // than replacing it.
            mAdapter = new InvoiceListAdapter(Activity, mRecyclerView, PaymentType.Paid);
            mAdapter.setViewClickListener(this);

            mRecyclerView.SetAdapter(mAdapter);
            FontUtil.SettingTextViewMobileFaNumMediumFont(mNoInvoice, Context);

            if (!networkConnection)
            {
                if (UserVisibleHint)
                    Toast.MakeText(Context, Resources.GetString(Resource.String.common_networkError), ToastLength.Short).Show();
            }
            else {
                // The spinner is shown only when the page is visible, but the request is made
                // either way; the later Dismiss on a dialog that was never shown is a no-op.
                if (UserVisibleHint) { _progress.Show(); }
                Get_Invoice();
            } 
        }

        private async void Get_Invoice()
        {
            // Any value other than service or gig sends no request.
            if (factorType.Equals("service"))
            {
                API_InvoiceList getinvoice = new API_InvoiceList(FactorType.ChangeService, PaymentType.Paid);
                getinvoice.DataCallBack += GetInvoice_DataCallBack;
                await getinvoice.Call();
            }
            else if (factorType.Equals("gig"))
            {
                API_InvoiceList getinvoice = new API_InvoiceList(FactorType.BuyGIG, PaymentType.Paid);
                getinvoice.DataCallBack += GetInvoice_DataCallBack;
                await getinvoice.Call(); 
            }
        }

        private void GetInvoice_DataCallBack(object sender, DataRecievdEventArgs e)
        {
            Activity?.RunOnUiThread(() =>
            {
                _progress.Dismiss();
                if (e.Status)
                {
                    // TotalCount, not the length of Data, decides between filling the list and
                    // showing the empty message.
                    if (e.TotalCount != 0)
                    {
                        mAdapter.AddContentToList(e.Data);
                    }
                    else

                        mNoInvoice.Visibility = ViewStates.Visible;
                }
                else
                {
                    // Unlike the network toast, this error toast appears whether or not the page
                    // is visible.
                    Toast.MakeText(Context,Resources.GetString(Resource.String.common_sorry_Error), ToastLength.Short).Show();
                }
            });
        }

        public void onInvoiceClicked(InvoiceList_Model invoiceClicked)
        {
            
        }
    }
}
