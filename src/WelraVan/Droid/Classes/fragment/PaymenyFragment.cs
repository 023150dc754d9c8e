/*
 * Shows an order's registration date and id, loads the available payment gateways into a
 * horizontal list and, when a bank is tapped, fetches a payment token and opens the payment page.
 * Order id, date and step number travel in the Arguments bundle set by newInstance and are read in
 * OnCreateView. Each server call subscribes its callback before awaiting Call, and the callbacks
 * switch to the UI thread. Once the payment page is launched, the host Activity, which OnAttach
 * requires to implement PaymentNextState, is told through onBankClick.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using WelraVan.Droid.Classes.adapter;
using WelraVan.Droid.Classes.util;
using SharedProject;

namespace WelraVan.Droid.Classes.fragment
{    
        public class PaymenyFragment : Android.Support.V4.App.Fragment, PaymentAdapter.ViewClickListener
        {
            string _orderId;
            string _regDate;

            private TextView mRegDateTxt;
            private TextView mOrderIdTxt;
            private TextView mRegDateLabel;
            private TextView mOrderIdLabel;
            private TextView mPayText;
            private LinearLayout mPayButton;
            private RecyclerView mRecyclerView;
            private List<PaymentGateWays_Model> mBankList;
            private Context mContext;
            private PaymentAdapter mAdapter;
            private string token;
            static int _currentState;
            private bool networkConnection;
            PaymentNextState newState;
            ProgressDialog _progress;
            /// <summary>
            /// Bundle keys shared by newInstance and OnCreateView; both sides must use the same
            /// names.
            /// </summary>
            private static string ORDERID = "orderid";
            private static string REGISTERDATE = "registerdate";
            private static string CURRENTSTATE = "currentstate";
            public interface PaymentNextState
            {
                void onBankClick();
            }
            /// <summary>
            /// Replaces the listener cast in OnAttach; whichever listener was set last is the one
            /// OpenWebPage calls.
            /// </summary>
            public void setInterface(PaymentNextState state)
            {
                newState = state;
            }
            public override void OnAttach(Activity activity)
            {
                base.OnAttach(activity);
                try
                {
                    // A host that does not implement the interface makes the cast fail, which is
                    // rethrown as a plain Exception naming the activity.
                    newState = (PaymentNextState)activity;
                }
                catch (Exception)
                {
                    throw new Exception(activity.ToString()
                            + " must implement NewState");
                }
            }
            /// <summary>
            /// OnCreateView reads all three keys from Arguments without a null check, so the
            /// fragment needs to come from this factory.
            /// </summary>
            public static PaymenyFragment newInstance(string regdate, string orderId, int currentstate)
            {
                PaymenyFragment fragment = new PaymenyFragment();
                Bundle args = new Bundle();
                args.PutString(ORDERID, orderId);
                args.PutString(REGISTERDATE, regdate);
                args.PutInt(CURRENTSTATE, currentstate);
                fragment.Arguments = args;
                return fragment;
            }

            public override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                _regDate = Arguments.GetString(REGISTERDATE);
                _orderId = Arguments.GetString(ORDERID);
                _currentState = Arguments.GetInt(CURRENTSTATE);
                return inflater.Inflate(Resource.Layout.PaymentFragment, container, false);
            }

            public override void OnViewCreated(View view, Bundle savedInstanceState)
            {
                mRegDateLabel = view.FindViewById<TextView>(Resource.Id.Factor_OrderDateLabel);
                mOrderIdLabel = view.FindViewById<TextView>(Resource.Id.Factor_OrderIdLabel);

                mRegDateTxt = view.FindViewById<TextView>(Resource.Id.Factor_OrderDateTxt);
                mOrderIdTxt = view.FindViewById<TextView>(Resource.Id.Factor_OrderIdTxt);

                mBankList = new List<PaymentGateWays_Model>();

                mRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.payment_recyclerView);
                mPayText = view.FindViewById<TextView>(Resource.Id.PaymentFragment_PayDescTxt);



                // Both values are shown as received; the date string is not parsed or reformatted.
                mRegDateTxt.Text = _regDate;
                mOrderIdTxt.Text = _orderId;


                _progress = new ProgressDialog(Context, Resource.Style.WrapContent_Dialog);
                _progress.SetProgressStyle(ProgressDialogStyle.Spinner); //Spinner,Horizontal
                _progress.Window.SetGravity(GravityFlags.Center);
                _progress.SetIndeterminateDrawable(Context.Resources.GetDrawable(Resource.Drawable.progress_spinner));


                // Gateways are only requested when a connection exists; otherwise a toast appears
                // and the list stays empty. Fonts are set on both paths.
                networkConnection = NetworkConnectionUtil.CheckConnection(Context);
                if (!networkConnection)
                {
                    Toast.MakeText(Context, Resources.GetString(Resource.String.common_networkError), ToastLength.Short).Show(); 
                }
                else { _progress.Show(); GetBankList(); }
                SettingFont();
            }
            public void SettingFont()
            {
                FontUtil.SettingTextViewMobileFont(mRegDateLabel, Context);
                FontUtil.SettingTextViewMobileFont(mOrderIdLabel, Context);
                FontUtil.SettingTextViewMobileFaNumMediumFont(mRegDateTxt, Context);
                FontUtil.SettingTextViewMobileMediumFont(mOrderIdTxt, Context);
                FontUtil.SettingTextViewMobileFont(mPayText, Context);
            }
            private async void GetBankList()
            {
                API_PaymentGateWays gateways = new API_PaymentGateWays();
                gateways.DataCallBack += Gateways_DataCallBack;
                await gateways.Call();
            }
            private void Gateways_DataCallBack(object sender, API_PaymentGateWays.DataRecievdEventArgs e)
            {
                Activity?.RunOnUiThread(() =>
                {
                    _progress.Dismiss();
                    if (e.Status)
                    {
                        // An empty gateway list and a failed call both end in the same logic-error
                        // toast, leaving no bank to tap.
                        if (e.BankList.Count != 0)
                        {
                            mBankList = e.BankList;
                            // The layout manager and adapter are created only once data arrives,
                            // and this fragment registers as the click listener so taps reach
                            // onImageClicked.
                            mRecyclerView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, false));
                            mAdapter = new PaymentAdapter(Activity, mBankList, mRecyclerView);
                            mAdapter.setViewClickListener(this);

                            mRecyclerView.SetAdapter(mAdapter);
                        }
                        else
                            Toast.MakeText(Context, Resources.GetString(Resource.String.common_logicError), ToastLength.Short).Show();
                    }
                    else
                        Toast.MakeText(Context, Resources.GetString(Resource.String.common_logicError), ToastLength.Short).Show();
                });
            }

            /// <summary>
            /// Connectivity is checked again at tap time, since it may have changed after the list
            /// loaded; the stored order id is paired with the tapped bank's name and callback id.
            /// </summary>
            public void onImageClicked(PaymentGateWays_Model bankClicked)
            {
                networkConnection = NetworkConnectionUtil.CheckConnection(Context);
                if (!networkConnection)
                {
                   Toast.MakeText(Context, Resources.GetString(Resource.String.common_networkError), ToastLength.Short).Show(); 
                }
                else
                    GetToken(_orderId, bankClicked.Bankname, bankClicked.Callbackid);
            }
            /// <summary>
            /// The host is notified right after the browser intent is started, not after payment
            /// completes.
            /// </summary>
            public void OpenWebPage(string url)
            {
                Android.Net.Uri webpage = Android.Net.Uri.Parse(url);
                Intent webIntent = new Intent(Intent.ActionView, webpage);
                StartActivity(webIntent);
                newState.onBankClick();
            }

            /// <summary>
            /// No progress dialog is shown for this request; the token callback alone drives the
            /// next step.
            /// </summary>
            private async void GetToken(string orderId ,string bankname , string callbackId)
            {
                API_GetToken gettoken = new API_GetToken(orderId, bankname, callbackId);
                gettoken.DataCallBack += GetToken_CallBack;
                await gettoken.Call();
            }
            private void GetToken_CallBack(object sender, API_GetToken.DataRecievdEventArgs e)
            {
                Activity?.RunOnUiThread(() =>
                {
                    // A failed token request is reported with the network-error text, whatever the
                    // actual cause.
                    if (e.Status)
                    {
                        token = e.Token;
                        // The token fills the placeholder in Welravan_API.PaymentURL through
                        // string.Format and is also kept in the token field.
                        OpenWebPage(string.Format(Welravan_API.PaymentURL, token));

                    }
                    else
                        Toast.MakeText(Context, Resources.GetString(Resource.String.common_networkError), ToastLength.Short).Show();
                });
            }
        }
}
