/*
 * Shows a traffic purchase pre-invoice and turns it into a real invoice. newInstance stores the
 * invoice, calculation type, bandwidth, gig amount and step number in static fields, so every
 * instance reads the values from the latest call. OnAttach binds the host activity as the
 * FactorNextState callback. OnViewCreated finds the views, checks the network and requests the
 * pre-invoice, whose answer fills the price, discount and tax fields. The Next button creates the
 * invoice and hands the order id, start date and displayed total to the host with the step raised
 * by one, while Back asks the host for the step below.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using SharedProject;
using SharedProject.Classes.Calendar.PersianCalendarConvert;
using WelraVan.Droid.Classes.util;
using static SharedProject.Classes.Enums;

namespace WelraVan.Droid.Classes.fragment
{
    public class TrafficPreFactorFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Callbacks the host uses to move between purchase steps; state is the step number to show
        /// next.
        /// </summary>
        public interface FactorNextState
        {
            void onFactorNextButtonClick(int state, string orderId, string datereg, string price);

            void onFactorBackButtonClick(int state);
        }

        /// <summary>
        /// Replaces the callback set in OnAttach, so whichever of the two is set last receives the
        /// button events.
        /// </summary>
        public void setInterface(FactorNextState state) => newState = state;


        public override void OnAttach(Android.App.Activity activity)
        {
            base.OnAttach(activity);

            try
            {
                // The host activity must implement FactorNextState; a failed cast is rethrown as a
                // plain Exception naming the activity, so attaching to any other activity fails at
                // once.
                newState = (FactorNextState)activity;
            }
            catch (Exception)
            {
                throw new Exception(activity.ToString() + " must implement NewState");
            }
        }

        /// <summary>
        /// New Instance of Fragment with invoice data
        /// </summary>
        /// <returns>New TrafficPreFactorFragment instance</returns>
        public static TrafficPreFactorFragment newInstance(
            Invoice_Model invoice_model,
            CalcType calType,
            string discount,
            string bandwidth,
            int currentState,
            double gigAmount)
        {
            var fragment = new TrafficPreFactorFragment();
            var bundle = new Bundle();

            // These values go into static fields while the bundle stays empty, so they are shared
            // by every instance and are not restored from Arguments.
            _discount = discount;
            invoice = invoice_model;
            _bandwith = bandwidth;
            _gigAmount = gigAmount;
            _currentState = currentState;
            _caltype = calType;


            fragment.Arguments = bundle;

            return fragment;
        }



        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(
            LayoutInflater inflater,
            ViewGroup container,
            Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.activity_trafficprefactor, container, false);
        }
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // The start date is taken once, when the view is created, as a Shamsi date string; it
            // is the datereg later handed to onFactorNextButtonClick.
            startDay = dateCalendar.Miladi2Shamsi(DateTime.Now);
            mRemainedDay = view.FindViewById<TextView>(Resource.Id.textViewRemainedDay);
            mServiceName = view.FindViewById<TextView>(Resource.Id.textViewServiceName);
            mServiceLabel = view.FindViewById<TextView>(Resource.Id.textViewServiceNameLabel);
            mServiceLogo = view.FindViewById<ImageView>(Resource.Id.imageViewServiceLogo);
            mTitle = view.FindViewById<TextView>(Resource.Id.textViewTitle);
            mImageView = view.FindViewById<ImageView>(Resource.Id.imageViewSearch);
            mDiscountLabel = view.FindViewById<TextView>(Resource.Id.textViewDiscountLabel);
            mTaxLabel = view.FindViewById<TextView>(Resource.Id.textViewTaxLabel);
            mMonthlyPriceLabel = view.FindViewById<TextView>(Resource.Id.textViewMonthlyPriceLabel);
            mDiscount = view.FindViewById<TextView>(Resource.Id.textViewDiscount);
            mTax = view.FindViewById<TextView>(Resource.Id.textViewTax);
            mMonthlyPrice = view.FindViewById<TextView>(Resource.Id.textViewMonthlyPrice);
            mPrice = view.FindViewById<TextView>(Resource.Id.textViewPrice);
            mNextLinear = view.FindViewById<LinearLayout>(Resource.Id.linearLayoutNext);
            mPreviouseLinear = view.FindViewById<LinearLayout>(Resource.Id.linearLayoutPrev);
            mNextTxt = view.FindViewById<TextView>(Resource.Id.textViewNext);
            mPreviouseTxt = view.FindViewById<TextView>(Resource.Id.textViewPrev);

            // The logo is chosen from the bandwidth string given to newInstance.
            mServiceLogo.SetImageDrawable(Resources.GetDrawable(serviceLogo.GetImageResource(_bandwith)));
            mImageView.SetImageDrawable(Resources.GetDrawable(Resource.Drawable.search));


            // One spinner dialog is shared by the pre-invoice request and the invoice request, and
            // each of their callbacks dismisses it.
            _progress = new ProgressDialog(Context, Resource.Style.Custom_Progress_Dialog);
            _progress.SetProgressStyle(ProgressDialogStyle.Spinner);
            _progress.Window.SetGravity(GravityFlags.Center);
            _progress.SetIndeterminateDrawable(Context.Resources.GetDrawable(Resource.Drawable.progress));



            mNextLinear.Click += delegate
            {
                // Connectivity is checked again on every tap, since it may have changed after the
                // view opened; the warning toast appears only while the fragment is visible to the
                // user.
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
                    // The progress dialog keeps further taps off until the invoice answer arrives.
                    _progress.Show();
                    Creating_Invoice();
                }
            };

            mPreviouseLinear.Click += delegate
            {

                // The back step is the current step minus one, and no request is made.
                newState.onFactorBackButtonClick(_currentState - 1);
            };

            FontSetting();

            // The pre-invoice is requested as soon as the view exists; without a connection the
            // price fields keep their layout defaults and the dialog is not shown.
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
                _progress.Show();
                Creating_PreInvoice();
            }


        }

        public void FontSetting()
        {
            FontUtil.SettingTextViewMobileBoldFont(mTitle, Context);
            FontUtil.SettingTextViewMobileFont(mServiceName, Context);
            FontUtil.SettingTextViewMobileFaNumMediumFont(mRemainedDay, Context);
            FontUtil.SettingTextViewMobileFont(mServiceLabel, Context);
            FontUtil.SettingTextViewMobileFont(mDiscountLabel, Context);
            FontUtil.SettingTextViewMobileFont(mTaxLabel, Context);
            FontUtil.SettingTextViewMobileFont(mMonthlyPriceLabel, Context);
            FontUtil.SettingTextViewMobileFaNumMediumFont(mDiscount, Context);
            FontUtil.SettingTextViewMobileFaNumMediumFont(mTax, Context);
            FontUtil.SettingTextViewMobileFaNumMediumFont(mMonthlyPrice, Context);
            FontUtil.SettingTextViewMobileBoldFont(mPrice, Context);
            FontUtil.SettingTextViewMobileFont(mNextTxt, Context);
            FontUtil.SettingTextViewMobileFont(mPreviouseTxt, Context);
        }


        /// <summary>
        /// Builds the pre-invoice request. For the GIGBOX calculation type the amount is the gig
        /// amount from newInstance; otherwise it is the invoice count as a string. For example,
        /// _gigAmount 5 sends "5" whatever invoice.Count holds. The answer arrives through
        /// PreInvoiceAPI_DataCallBack.
        /// </summary>
        async void Creating_PreInvoice()
        {
            string count = converter.ConvertDoubleToString(invoice.Count);

            API_PreInvoice invoiceAPI = new API_PreInvoice(_caltype == CalcType.GIGBOX ?
                                                                                       _gigAmount.ToString() : count, _caltype, invoice.Pincode);
            invoiceAPI.DataCallBack += PreInvoiceAPI_DataCallBack;
            await invoiceAPI.Call();


        }
        void PreInvoiceAPI_DataCallBack(object sender, API_PreInvoice.DataRecievdEventArgs e)
        {
            // The views are touched only through RunOnUiThread; if the fragment is detached,
            // Activity is null and the whole update, dismissing the dialog included, is skipped.
            this.Activity?.RunOnUiThread(() =>
             {
                 _progress.Dismiss();

                 if (!e.Status)
                 {
                     Toast.MakeText(Context, Resources.GetString(Resource.String.warn_problem_internet), ToastLength.Short).Show();
                 }
                 else
                 {

                     // The "#,##" format groups thousands, so 1250000 becomes "1,250,000",
                     // followed by the currency text.
                     mMonthlyPrice.Text = " " + Convert.ToInt32(e.Price).ToString("#,##") + " " + Resources.GetString(Resource.String.text_toman);
                     mTitle.Text = e.Volume + " " + Resources.GetString(Resource.String.text_prefactor_page_title);
                     mServiceName.Text = e.ServiceName;
                     mRemainedDay.Text = UserHolder.RemainedDays + " " + Resources.GetString(Resource.String.text_prefactor_page_rem) + "(" + dateCalendar.Miladi2Shamsi(Convert.ToDateTime(UserHolder.ExpireDate)) + ")";
                     mPrice.Text = " " + Convert.ToInt32(e.TotalCost).ToString("#,##") + " " + Resources.GetString(Resource.String.text_toman);
                     // A missing or empty discount counts as zero.
                     int discount = String.IsNullOrEmpty(e.Discount) ? 0 : Convert.ToInt32(e.Discount);

                     // The "#,##" format turns 0 into an empty string, so a zero discount gets a
                     // fixed word instead of a number.
                     if (discount == 0)
                         mDiscount.Text = "صفر";
                     else
                         mDiscount.Text = " " + discount.ToString("#,##") + " " + Resources.GetString(Resource.String.text_toman);

                     // The tax is what remains of the total after subtracting the unit price times
                     // the volume and the discount. For example, total 110000, price 20000, volume
                     // "5" and discount 0 give 110000 − 100000 − 0 = 10000.
                     double Tax = (Convert.ToInt32(e.TotalCost)) - ((Convert.ToInt32(e.Price) * converter.ConvertStringToDouble(e.Volume))) - (discount);
                     mTax.Text = " " + Convert.ToInt32(Tax).ToString("#,##") + " " + Resources.GetString(Resource.String.text_toman);

                 }

             });
        }
        /// <summary>
        /// Creates the invoice from the static invoice model; the answer comes back to
        /// InvoiceAPI_DataCallBack.
        /// </summary>
        async void Creating_Invoice()
        {
            API_CreatingInvoice invoiceAPI = new API_CreatingInvoice(invoice);
            invoiceAPI.DataCallBack += InvoiceAPI_DataCallBack;
            await invoiceAPI.Call();
        }
        void InvoiceAPI_DataCallBack(object sender, API_CreatingInvoice.DataRecievdEventArgs e)
        {
            this.Activity?.RunOnUiThread(() =>
            {
                _progress.Dismiss();
                if (!e.Status)
                {
                    Toast.MakeText(Context, Resources.GetString(Resource.String.warn_problem_internet), ToastLength.Short).Show();

                }
                else
                {
                    // On success the host gets the next step, the new order id, the start date
                    // taken in OnViewCreated and the total exactly as shown on screen, with its
                    // separators and currency text.
                    orderId = e.Orderid;
                    newState.onFactorNextButtonClick(_currentState + 1, orderId, startDay, mPrice.Text);
                }



            });






        }


        private TextView mTitle, mRemainedDay, mServiceName, mServiceLabel, mDiscountLabel, mTaxLabel, mMonthlyPriceLabel, mDiscount, mTax, mPrice, mMonthlyPrice, mPreviouseTxt, mNextTxt;
        private LinearLayout mNextLinear, mPreviouseLinear;
        ImageView mImageView, mServiceLogo;
        private string orderId;
        DateWork dateCalendar = new DateWork();
        ImageSourceUtil serviceLogo = new ImageSourceUtil();
        ConverterUtils converter = new ConverterUtils();
        /// <summary>
        /// Static, so these are written by newInstance and shared by all instances of the fragment.
        /// </summary>
        static string _discount, _bandwith;
        TrafficPreFactorFragment.FactorNextState newState;
        string startDay;
        /// <summary>
        /// Static like the fields above: the step, calculation type and gig amount come from the
        /// most recent newInstance call.
        /// </summary>
        private static int _currentState;
        private static CalcType _caltype;
        private static double _gigAmount;
        private bool networkConnection;
        ProgressDialog _progress;



        /// <summary>
        /// Also static and replaced on each newInstance call; Creating_Invoice sends whichever
        /// model was stored last.
        /// </summary>
        private static Invoice_Model invoice = new Invoice_Model();
    }
}
