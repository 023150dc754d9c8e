/*
 * Runs a discount-code step in a multi-step flow. The user types a code, and Send checks it
 * through API_PinCode. On success, a dialog lets the user accept the returned code, and Next then
 * hands it to the host. The factory methods write the step number, gig amount and pin requirement
 * into static fields, so the last factory call decides how every instance behaves. OnAttach and
 * setInterface both set newState, which receives Next and Back. The spinner shown during the
 * request is dismissed in Pincode_DataCallBack on the UI thread.
 */
using System;

using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Support.V4.App;
using Android.Runtime;

using SharedProject;
using SharedProject.Classes.Calendar.PersianCalendarConvert;

using WelraVan.Droid;
using WelraVan.Droid.Classes.util;
using Android.App;
using static SharedProject.Classes.Enums;

namespace WelraVan.Droid.Classes.fragment
{
    public class DiscountFragment : Android.Support.V4.App.Fragment
    {

        private Button mSendCodeBtn;
        private Button mNextstateBtn;
        private Button mPreviouseStateBtn;
        private TextView mTitle;
        private EditText mCodeTxt;
        private TextView mPreviouseTxt;
        private TextView mNextTxt;
        private LinearLayout mNextLinear;
        private LinearLayout mPreviouseLinear;
        /// <summary>
        /// Receives Next and Back. OnAttach sets it from the attaching activity, and setInterface
        /// can replace it afterwards.
        /// </summary>
        private DiscountFragment.DiscountNextState newState;
        /// <summary>
        /// Static, so it is shared by all instances and overwritten by each factory call. Next
        /// sends it plus one and Back minus one, so step 4 gives 5 and 3.
        /// </summary>
        private static int _currentState;
        /// <summary>
        /// Sent with the code only when isFromTraffic is set. API_PinCode receives its ToString()
        /// text as a second argument.
        /// </summary>
        private static double _gig;
        /// <summary>
        /// When true, Next refuses to move on while the code field is empty.
        /// </summary>
        private static Boolean _pinRequire;
        bool networkConnection;
        private ProgressDialog _progress;
        /// <summary>
        /// pinCode, discount and hasPinCode are written only by the confirmation dialog's buttons,
        /// and Next reads them.
        /// </summary>
        string pinCode;
        string discount;
        Boolean hasPinCode = false;

        /// <summary>
        /// Keeps the step in static state rather than in the Arguments bundle, which is left empty.
        /// </summary>
        public static DiscountFragment newInstance(int currentState)
        {
            DiscountFragment fragment = new DiscountFragment();
            Bundle args = new Bundle();
            // Resets the shared flags so that a plain discount step neither sends the gig amount
            // nor insists on a code left over from an earlier traffic step.
            isFromTraffic = false;
            _pinRequire = false;

            _currentState = currentState;

            fragment.Arguments = args;

            return fragment;
        }

        /// <summary>
        /// Marks the step as a traffic discount, so Send also passes the gig amount. It also lets
        /// the caller demand a code before Next.
        /// </summary>
        public static DiscountFragment newTrafficDiscount(int currentState, double gig, Boolean pinRequire)
        {
            DiscountFragment fragment = new DiscountFragment();
            Bundle args = new Bundle();
            isFromTraffic = true;

            _gig = gig;

            _currentState = currentState;
            _pinRequire = pinRequire;

            fragment.Arguments = args;

            return fragment;
        }

        /// <summary>
        /// Static like the other factory fields. It decides which API_PinCode constructor Send
        /// uses.
        /// </summary>
        private static bool isFromTraffic = false;
       
        /// <summary>
        /// Replaces the receiver set in OnAttach. A value set before attach is overwritten when
        /// OnAttach assigns the activity.
        /// </summary>
        public void setInterface(DiscountFragment.DiscountNextState state)
        {
            newState = state;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.fragment_discount, container, false);
        }

        /// <summary>
        /// Looks up the views, builds the progress dialog and wires Send, Next and Back. newState
        /// must be set before the first Next or Back tap.
        /// </summary>
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            mTitle = view.FindViewById<TextView>(Resource.Id.title);
            mCodeTxt = view.FindViewById<EditText>(Resource.Id.code);
            mSendCodeBtn = view.FindViewById<Button>(Resource.Id.send_code);
            mNextLinear = view.FindViewById<LinearLayout>(Resource.Id.linear_next);
            mPreviouseLinear = view.FindViewById<LinearLayout>(Resource.Id.linear_previous);
            mNextTxt = view.FindViewById<TextView>(Resource.Id.txt_next);
            mPreviouseTxt = view.FindViewById<TextView>(Resource.Id.txt_previous);
            // Progress bar
            _progress = new ProgressDialog(Context, Resource.Style.StyledDialog);
            _progress.SetProgressStyle(Android.App.ProgressDialogStyle.Spinner);
            _progress.Window.SetGravity(GravityFlags.Center);

            _progress.SetIndeterminateDrawable(Context.Resources.GetDrawable(Resource.Drawable.ProgressBar));

            mSendCodeBtn.Click += SendPinCode;
            mNextLinear.Click += delegate
            {
                // When a PIN is required, an empty field stops here with a toast.
                if (_pinRequire)
                {
                    if (mCodeTxt.Text.Equals(""))
                    {
                        Toast.MakeText(this.Context, Resources.GetString(Resource.String.welcome_pincode_validate), ToastLength.Short).Show();
                        return;
                    }
                }
                // discount and pinCode stay null and hasPinCode stays false unless the positive
                // button of the confirmation dialog was pressed.
                newState.onDiscountNextButtonClick(_currentState + 1, discount, pinCode, hasPinCode);
            };
            mPreviouseLinear.Click += delegate
            {
                // Back sends the previous step number and leaves the entered code and any accepted
                // discount alone.
                newState.onDiscountBackButtonClick(_currentState - 1);
            };

            FontSetting();
        }

        public void FontSetting()
        {
            FontUtil.SettingEditTextMobileFont(mCodeTxt, Context);
            FontUtil.SettingTextViewMobileMediumFont(mTitle, Context);
            FontUtil.SettingButtonMobileMediumFont(mSendCodeBtn, Context);
            FontUtil.SettingTextViewMobileFont(mNextTxt, Context);
            FontUtil.SettingTextViewMobileFont(mPreviouseTxt, Context);

        }

        /// <summary>
        /// An async void event handler, so callers cannot await it. The result arrives through
        /// Pincode_DataCallBack.
        /// </summary>
        private async void SendPinCode(object sender, EventArgs e)
        {
            // An empty field stops here with a toast. With no connection, a different toast is
            // shown and nothing is sent.
            if (mCodeTxt.Text.Equals(""))
            {
                Toast.MakeText(this.Context, Resources.GetString(Resource.String.welcome_pincode_required), ToastLength.Short).Show();
                return;
            }
            else if (!NetworkConnectionUtil.CheckConnection(Context))
            {

                Toast.MakeText(this.Context, Resources.GetString(Resource.String.welcome_connectionerr), ToastLength.Short).Show();
            }
            else
            {
                // The spinner stays up until Pincode_DataCallBack dismisses it.
                _progress.Show();
                if (!isFromTraffic) {
                    // Inserts a dash after the first character, so "A1234" becomes "A-1234" and a
                    // one-character "A" becomes "A-".
                    API_PinCode pincode = new API_PinCode(mCodeTxt.Text.Substring(0, 1) + "-" + mCodeTxt.Text.Substring(1, mCodeTxt.Length() - 1));
                    pincode.DataCallBack += Pincode_DataCallBack;
                    await pincode.Call();
                }
                else if (isFromTraffic) {
                    // Builds the same dashed code as the plain branch, plus the gig amount as
                    // text.
                    API_PinCode pincode = new API_PinCode(mCodeTxt.Text.Substring(0, 1) + "-" + mCodeTxt.Text.Substring(1, mCodeTxt.Length() - 1), _gig.ToString());
                    pincode.DataCallBack += Pincode_DataCallBack;
                    await pincode.Call();
                }

            }
        }

        //called when the fragment is first associated with an activity
        public override void OnAttach(Android.App.Activity activity)
        {
            base.OnAttach(activity);

            try
            {
                // If the host activity does not implement DiscountNextState, this cast fails and
                // the fragment rethrows with the activity's name in the message.
                newState = (DiscountNextState)activity;
            }
            catch (Exception)
            {
                throw new Exception(activity.ToString() + " must implement NewState");
            }
        }

        private void Pincode_DataCallBack(object sender, API_PinCode.DataRecievdEventArgs e)
        {
            // When the fragment is detached, Activity is null and the whole update is skipped.
            Activity?.RunOnUiThread(() =>
                {
                    _progress.Dismiss();
                    // On success, the returned code becomes the dialog title, and its expiry date
                    // is appended to the message text.
                    if (e.Status)
                    {

                        var builder = new Android.App.AlertDialog.Builder(Activity);
                        builder.SetTitle(e.PinCode);
                        builder.SetMessage(Resources.GetString(Resource.String.confirmpincode_validdate) + e.ExpireDate);
                        builder.SetNegativeButton(Resources.GetString(Resource.String.confirmpincode_invalid), (senderAlert, args) =>
                        {
                            // Declining only clears hasPinCode; pinCode and discount keep any
                            // values accepted earlier.
                            hasPinCode = false;
                        });
                        builder.SetPositiveButton(Resources.GetString(Resource.String.confirmpincode_valid), (senderAlert, args) => 
                        {
                            // Accepting stores the server's code and discount so that Next
                            // forwards them.
                            pinCode = e.PinCode;
                            discount = e.Discount;
                            hasPinCode = true;
                        });
                        Dialog dialog = builder.Create();
                        dialog.Show();

                    }
                    else
                    {

                        // A failed check shows the same string that labels the dialog's decline
                        // button.
                        Toast.MakeText(this.Context, GetString(Resource.String.confirmpincode_invalid), ToastLength.Short).Show();
                    }

                });
        }

        /// <summary>
        /// Implemented by the host activity. The state argument is the step to show next.
        /// </summary>
        public interface DiscountNextState
        {
            void onDiscountNextButtonClick(int state, string discount, string pincode, Boolean hascode);

            void onDiscountBackButtonClick(int state);
        }

    }


}
