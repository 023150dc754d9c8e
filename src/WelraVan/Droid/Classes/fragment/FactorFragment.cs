/*
 * Shows an invoice preview for a chosen service and, on Next, creates the invoice and passes its
 * order id to the host. newInstance stores the invoice model, bandwidth, gig text and step number
 * in static fields that every instance reads. When the view is created, CreatingPreInvoice asks
 * API_PreInvoice for prices, and PreInvoiceAPI_DataCallBack fills the labels on the UI thread.
 * Next then sends the whole model through API_CreatingInvoice, and InvoiceAPI_DataCallBack
 * forwards the outcome to the host. Both requests show the progress dialog, and their callbacks
 * dismiss it.
 */
using System;

using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Support.V4.App;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Graphics;

using SharedProject;

using WelraVan.Droid;
using WelraVan.Droid.Classes.util;
using static SharedProject.Classes.Enums;
using System.Linq;
using SharedProject.Classes.Calendar.PersianCalendarConvert;
using Java.Util;
using Android.App;

namespace WelraVan.Droid.Classes.fragment
{
    public class FactorFragment : Android.Support.V4.App.Fragment
    {
        private TextView mTitle;
        private TextView mMonth;       
        private TextView mGig;
        private TextView mSpeed;
        private TextView mEndDateLabel;
        private TextView mstartDateLabel;
        private TextView mEndDate;
        private TextView mStartDate;
        private TextView mDiscountLabel;
        private TextView mTaxLabel;
        private TextView mMonthlyPriceLabel;
        private TextView mDiscount;
        private TextView mTax;       
        private TextView mPrice;       
        private TextView mPriceLabel;
        private TextView mMonthlyPrice;     
        private TextView mPreviouseTxt;
        private TextView mNextTxt;
        private LinearLayout mNextLinear;
        private LinearLayout mPreviouseLinear;
        private ImageView mImageView;
        bool networkConnection;
        /// <summary>
        /// Set from the create-invoice response and forwarded to the host on Next.
        /// </summary>
        private string orderId;
        private static string _discount;
        /// <summary>
        /// The bandwidth text is shown as the speed and also picks the service logo.
        /// </summary>
        private static string _bandwith;
        private string registerDate;
        private FactorFragment.FactorNextState newState;

        /// <summary>
        /// Its Miladi2Shamsi calls turn DateTime values into the date strings that are shown on
        /// screen and sent to the host.
        /// </summary>
        DateWork dateCalendar = new DateWork();
        /// <summary>
        /// Today's date as text, captured when the view is created. Next sends it to the host as
        /// the registration date.
        /// </summary>
        private string startDay;
        /// <summary>
        /// Holds today when the invoice's DateType is 1 and end otherwise. It is sent with the
        /// pre-invoice request.
        /// </summary>
        private DayType _dateType;

        /// <summary>
        /// The gig amount text, shown in front of a fixed label.
        /// </summary>
        private static string _gigAmount;
        /// <summary>
        /// The step number: Next reports it plus one and Back minus one.
        /// </summary>
        private static int _currentState;
        ImageSourceUtil serviceLogo = new ImageSourceUtil();

        private ProgressDialog _progress;

        public void setInterface(FactorFragment.FactorNextState state)
        {
            //set the communication interface to the host activity
            newState = state;
        }

        //called when the fragment is first associated with an activity
        public override void OnAttach(Android.App.Activity activity)
        {
            base.OnAttach(activity);

            try
            {
                // If the host activity does not implement FactorNextState, this cast fails and the
                // fragment rethrows with the activity's name in the message.
                newState = (FactorNextState)activity;
            }
            catch (Exception)
            {
                throw new Exception(activity.ToString() + " must implement NewState");
            }
        }

        /// <summary>
        /// Static, holding the invoice from the latest newInstance call. The dates, both requests
        /// and the labels all read it.
        /// </summary>
        private static Invoice_Model invoice = new Invoice_Model();

        /// <summary>
        /// Everything goes into static fields and the Arguments bundle stays empty. A recreated
        /// fragment therefore reads whatever the last newInstance call stored in this process.
        /// </summary>
        public static FactorFragment newInstance(Invoice_Model invoice_model, string discount, string bandwidth, string gigamout, int currentState)
        {
        FactorFragment fragment = new FactorFragment();
        Bundle args = new Bundle();

            _discount = discount;
            invoice = invoice_model;
            _bandwith = bandwidth;
            _gigAmount = gigamout;
            _currentState = currentState;

            fragment.Arguments = args;


        return fragment;
    }


public override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);

    }

    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {

            return inflater.Inflate(Resource.Layout.fragment_serviceinformation, container, false);
    }

        /// <summary>
        /// Builds the screen and asks for the pre-invoice straight away, so every recreation of the
        /// view sends a new request.
        /// </summary>
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
           
            // Captured once per view creation. It is both the start date shown for DateType 1 and
            // the date passed on Next.
            startDay = dateCalendar.Miladi2Shamsi(DateTime.Now);

            mTitle = view.FindViewById<TextView>(Resource.Id.service_title);
            mImageView = view.FindViewById<ImageView>(Resource.Id.layout_title);
            mMonth = view.FindViewById<TextView>(Resource.Id.service_month);
            mGig = view.FindViewById<TextView>(Resource.Id.service_gig);
            mSpeed = view.FindViewById<TextView>(Resource.Id.service_speed);
            mEndDateLabel = view.FindViewById<TextView>(Resource.Id.label_dateend);
            mstartDateLabel = view.FindViewById<TextView>(Resource.Id.label_etesaldate);

            mEndDate = view.FindViewById<TextView>(Resource.Id.service_dateend);
            mStartDate = view.FindViewById<TextView>(Resource.Id.service_dateconnect);
            mDiscountLabel = view.FindViewById<TextView>(Resource.Id.label_discount);
            mTaxLabel = view.FindViewById<TextView>(Resource.Id.label_tax);
            mMonthlyPriceLabel = view.FindViewById<TextView>(Resource.Id.label_monthlyprice);

            mDiscount = view.FindViewById<TextView>(Resource.Id.price_discount);
            mTax = view.FindViewById<TextView>(Resource.Id.price_tax);
            mMonthlyPrice = view.FindViewById<TextView>(Resource.Id.price_monthly);
            mPrice = view.FindViewById<TextView>(Resource.Id.price);
            mPriceLabel = view.FindViewById<TextView>(Resource.Id.label_price);

            mNextLinear = view.FindViewById<LinearLayout>(Resource.Id.linear_next);
            mPreviouseLinear = view.FindViewById<LinearLayout>(Resource.Id.linear_previous);
            mNextTxt = view.FindViewById<TextView>(Resource.Id.txt_next);
            mPreviouseTxt = view.FindViewById<TextView>(Resource.Id.txt_previous);

            // Maps the model's numeric DateType to the DayType sent in the pre-invoice request. A
            // value of 1 gives today, and any other value gives end, which matches the start dates
            // chosen later in PreInvoiceAPI_DataCallBack.
            _dateType = invoice.DateType == 1 ? DayType.today : DayType.end;


            // Progress bar
            _progress = new ProgressDialog(Context, Resource.Style.StyledDialog);
            _progress.SetProgressStyle(Android.App.ProgressDialogStyle.Spinner);
            _progress.Window.SetGravity(GravityFlags.Center);

            _progress.SetIndeterminateDrawable(Context.Resources.GetDrawable(Resource.Drawable.ProgressBar));

            // Next makes an invoice request while connected; the progress dialog keeps further taps
            // off until the answer arrives.
            mNextLinear.Click += delegate {
                // Checked again at tap time, since the connection may differ from when the view
                // was built.
                networkConnection = NetworkConnectionUtil.CheckConnection(this.Context);
                if (!networkConnection)
                {
                    Toast.MakeText(this.Context, Resources.GetString(Resource.String.welcome_connectionerr), ToastLength.Short).Show();
                }

                else
                {
                    _progress.Show();
                    // InvoiceAPI_DataCallBack dismisses the spinner for both outcomes.
                    Creating_Invoice();
                }
            };

            mPreviouseLinear.Click += delegate {
                // Back needs no network and leaves the static invoice untouched.
                newState.onFactorBackButtonClick(_currentState - 1);
            };
          

            FontSetting();

            // Without a connection, only a toast is shown and the labels keep their layout text.
            networkConnection = NetworkConnectionUtil.CheckConnection(this.Context);
            if (!networkConnection)
            {
                Toast.MakeText(this.Context, Resources.GetString(Resource.String.welcome_connectionerr), ToastLength.Short).Show();
            }

            else
            {
                _progress.Show();
                // Sending API
                CreatingPreInvoice();
            }

        }


        public void FontSetting()
    {
        FontUtil.SettingTextViewMobileBoldFont(mTitle, Context);
        FontUtil.SettingTextViewMobileFont(mGig, Context);
        FontUtil.SettingTextViewMobileFont(mSpeed, Context);
        FontUtil.SettingTextViewMobileFont(mMonth, Context);
        FontUtil.SettingTextViewMobileFont(mstartDateLabel, Context);
        FontUtil.SettingTextViewMobileFont(mEndDateLabel, Context);
        FontUtil.SettingTextViewMobileFaNumMediumFont(mStartDate, Context);
        FontUtil.SettingTextViewMobileFaNumMediumFont(mEndDate, Context);
        FontUtil.SettingTextViewMobileFont(mDiscountLabel, Context);
        FontUtil.SettingTextViewMobileFont(mTaxLabel, Context);
        FontUtil.SettingTextViewMobileFont(mMonthlyPriceLabel, Context);
        FontUtil.SettingTextViewMobileFaNumMediumFont(mDiscount, Context);
        FontUtil.SettingTextViewMobileFaNumMediumFont(mTax, Context);
        FontUtil.SettingTextViewMobileFaNumMediumFont(mMonthlyPrice, Context);
        FontUtil.SettingTextViewMobileBoldFont(mPrice, Context);
        FontUtil.SettingTextViewMobileFont(mPriceLabel, Context);
        FontUtil.SettingTextViewMobileFont(mNextTxt, Context);
        FontUtil.SettingTextViewMobileFont(mPreviouseTxt, Context);
    }

    /// <summary>
    /// An async void method, so the results come through PreInvoiceAPI_DataCallBack. The month
    /// count is sent as text, and the pincode comes from the invoice model.
    /// </summary>
    private async void CreatingPreInvoice()
    {
            API_PreInvoice preInvoiceAPI = new API_PreInvoice(CalcType.ChangeService, invoice.ServiceType, Convert.ToString(invoice.Count), _dateType , invoice.Pincode);
            preInvoiceAPI.DataCallBack += PreInvoiceAPI_DataCallBack;
            await preInvoiceAPI.Call();
        }

        /// <summary>
        /// Sends the whole invoice model. The answer arrives in InvoiceAPI_DataCallBack.
        /// </summary>
        private async void Creating_Invoice()
        {
            API_CreatingInvoice invoiceAPI = new API_CreatingInvoice(invoice);
            invoiceAPI.DataCallBack += InvoiceAPI_DataCallBack;
            await invoiceAPI.Call();
        }


    /// <summary>
    /// Updates the views on the UI thread. When Activity is null, the update is skipped and the
    /// labels stay as laid out.
    /// </summary>
    private void PreInvoiceAPI_DataCallBack(object sender, API_PreInvoice.DataRecievdEventArgs e)
    {
        Activity?.RunOnUiThread(() =>
        {
            _progress.Dismiss();      
                if (!e.Status)
                {
                    Toast.MakeText(this.Context, Resources.GetString(Resource.String.welcome_service_notget), ToastLength.Short).Show();
                }
                else
                {
                    mSpeed.Text = _bandwith + " " + Resources.GetString(Resource.String.general_mgpsoffer);
                    // ImageSourceUtil picks the logo drawable from the bandwidth text.
                    mImageView.SetImageDrawable(Resources.GetDrawable(serviceLogo.GetImageResource(_bandwith)));

                    // DateType 1 starts today. Any other value starts at the user's current expiry
                    // date from UserHolder.
                    mStartDate.Text = invoice.DateType == 1 ? startDay : dateCalendar.Miladi2Shamsi(Convert.ToDateTime(UserHolder.ExpireDate));
                    // The end date is the start plus Count months, so Count 3 with DateType 1
                    // gives today plus three months. Count passes through Convert.ToInt16, so it
                    // must fit in a short.
                    mEndDate.Text = invoice.DateType == 1 ? dateCalendar.Miladi2Shamsi(DateTime.Now.AddMonths(Convert.ToInt16(invoice.Count))) :
                                                              dateCalendar.Miladi2Shamsi(Convert.ToDateTime(UserHolder.ExpireDate).AddMonths(Convert.ToInt16(invoice.Count)));
                    mGig.Text = _gigAmount + " " + Resources.GetString(Resource.String.general_for);
                    mMonth.Text = invoice.Count + " " + Resources.GetString(Resource.String.account_month);

                    // The "#,##" format groups thousands: 1500000 becomes "1,500,000" under a
                    // culture that uses commas.
                    mMonthlyPrice.Text = " " + Convert.ToInt32(e.Price).ToString("#,##") + " " + Resources.GetString(Resource.String.toman);

                    mTitle.Text = e.ServiceName;

                    mPrice.Text = " " + Convert.ToInt32(e.TotalCost).ToString("#,##") + " " +  Resources.GetString(Resource.String.toman);
                
                        // A null or empty discount counts as zero. The "#,##" format would render
                        // 0 as an empty string, so zero gets a fixed literal instead.
                        int tempDiscount = string.IsNullOrEmpty(e.Discount) ? 0 : Convert.ToInt32(e.Discount);
                        if (tempDiscount == 0)
                            mDiscount.Text = "صفر";
                        else mDiscount.Text = " " + tempDiscount.ToString("#,##") + "ریال ";
                
                        // Tax is whatever remains of the total after subtracting the monthly price
                        // times the month count and the discount. For example, a total of 350000,
                        // price 100000, count 3 and discount 0 gives 50000.
                        var tempTax = Convert.ToInt32(e.TotalCost) - (Convert.ToInt32(e.Price) * Convert.ToInt32(invoice.Count)) - tempDiscount;
                    mTax.Text = " " + tempTax.ToString("#,##") + " " + Resources.GetString(Resource.String.toman);
                }

        });
    }

    /// <summary>
    /// Only a successful create moves the flow forward. A failure shows a toast and keeps the user
    /// on this step.
    /// </summary>
    private void InvoiceAPI_DataCallBack(object sender, API_CreatingInvoice.DataRecievdEventArgs e)
    {
        Activity?.RunOnUiThread(() =>
        {
            _progress.Dismiss();
            if (!e.Status)
            {

                    Toast.MakeText(Context, Resources.GetString(Resource.String.welcome_service_notget), ToastLength.Short).Show();

            }
            else
            {
                    orderId = e.Orderid;
                     // Passes the order id, today's date text and the formatted total-price text
                     // rather than a number.
                     newState.onFactorNextButtonClick(_currentState + 1, orderId, startDay, mPrice.Text);
                }
        });
    }

    private async void Get_Invoice()
    {
            //" درحال دریافت اطلاعات قبل از ایجاد فاکتور
            API_InvoiceList getinvoice = new API_InvoiceList(FactorType.ChangeService, PaymentType.UnPaid);
            getinvoice.DataCallBack += GetInvoice_DataCallBack;
            await getinvoice.Call();
        }

        private void GetInvoice_DataCallBack(object sender, API_InvoiceList.DataRecievdEventArgs e)
        {

            Activity?.RunOnUiThread(() =>
            {
                if (e.Status)
                {
                    // Narrows the returned unpaid change-service invoices to the one whose Orderid
                    // matches orderId.
                    if (e.TotalCount != 0)
                    {
                        var results = from s in e.Data
                                      where s.Orderid == orderId
                                      select s;
                        
                        foreach (var o in results)
                        {
                        }
                    }

                }
                else
                {
                    ShowMessageUtil.ShowError(Activity, Resources.GetString(Resource.String.welcome_service_notget), Resources.GetString(Resource.String.payment_return));
                }
            });
        }

        /// <summary>
        /// Implemented by the host activity. The price argument is display text taken from the
        /// total label.
        /// </summary>
        public interface FactorNextState
        {
            void onFactorNextButtonClick(int state, string orderId, string datereg, string price);
            void onFactorBackButtonClick(int state);
        }
    }


}
