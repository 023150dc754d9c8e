/*
 * Renews the service the user already has, with no choice of service: the invoice is built from
 * the stored user data. The steps are fragments in one container, each callback choosing the next
 * or previous one, and the bank click ends the activity.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using SharedProject;
using WelraVan.Droid.Classes.fragment;
using static SharedProject.Classes.Enums;
using Fragment = Android.Support.V4.App.Fragment;

namespace WelraVan.Droid.Classes.activity
{
    /// <summary>
    /// Renewal of the current service from its end date: discount code, pre-invoice and invoice,
    /// then the bank.
    /// </summary>
    [Activity]
    public class RenewCurrentServiceActivity : AppCompatActivity, DiscountFragment.DiscountNextState, FactorFragment.FactorNextState, PaymenyFragment.PaymentNextState
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The screen title comes from the "title" extra.
            Title = Intent.GetStringExtra("title");
            SetContentView(Resource.Layout.activity_buy_and_renew);
            ShowStep(DiscountFragment.newInstance(1));
        }

        private void ShowStep(Fragment fragment)
        {
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.container, fragment).Commit();
        }

        public void onDiscountNextButtonClick(int state, string discount, string pincode, Boolean hascode)
        {
            // ServiceType is the stored AdslType and Count the stored charge duration as a number;
            // the pincode is sent only when the user has a code.
            var invoice = new Invoice_Model
            {
                UserID = Convert.ToInt32(UserHolder.UserId),
                FactorType = FactorType.ChangeService.ToString(),
                ServiceType = UserHolder.AdslType,
                Count = Convert.ToDouble(UserHolder.ChargeDuration),
                Pincode = hascode ? pincode : ""
            };
            // The pre-invoice also gets the current bandwidth and traffic to show.
            ShowStep(FactorFragment.newInstance(invoice, discount, UserHolder.BandWid, UserHolder.CurrentServiceTraffic, state));
        }

        /// <summary>
        /// The discount step is the first one here, so going back leaves the activity.
        /// </summary>
        public void onDiscountBackButtonClick(int state) => Finish();

        public void onFactorNextButtonClick(int state, string orderId, string datereg, string price) =>
            ShowStep(PaymenyFragment.newInstance(datereg, orderId, state));

        public void onFactorBackButtonClick(int state) => ShowStep(DiscountFragment.newInstance(state));

        public void onBankClick() => Finish();
    }
}
