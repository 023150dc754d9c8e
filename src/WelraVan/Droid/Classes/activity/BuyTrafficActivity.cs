/*
 * Runs a traffic purchase as a chain of fragments in one container, each step's callback choosing
 * the next or previous one. The traffic type chosen first decides between a typed amount and a gig
 * box. The amount and the box are held here until the discount step turns them into an invoice.
 * Back buttons rebuild earlier steps from that stored state, not from the fragments.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using SharedProject;
using WelraVan.Droid.Classes.fragment;
using WelraVan.Droid.Classes.util;
using static SharedProject.Classes.Enums;
using Fragment = Android.Support.V4.App.Fragment;

namespace WelraVan.Droid.Classes.activity
{
    /// <summary>
    /// Traffic purchase: traffic type, then an amount (normal) or a gig box, discount code,
    /// pre-invoice and invoice, then the bank.
    /// </summary>
    [Activity]
    public class BuyTrafficActivity : AppCompatActivity, TrafficTypeFragment.NextState, NormalTrafficFragment.NormalTrafficNextState,
        GigBoxFragment.GigBoxNextState, DiscountFragment.DiscountNextState, TrafficPreFactorFragment.FactorNextState, PaymenyFragment.PaymentNextState
    {
        /// <summary>
        /// Set by the type step; decides which amount step AmountStep builds.
        /// </summary>
        private TrafficType trafficType;
        /// <summary>
        /// Gigabytes to buy: the typed amount for normal traffic, or the box's GigAmount parsed to
        /// a number.
        /// </summary>
        private double gig;
        /// <summary>
        /// Null means normal traffic; otherwise the box picked.
        /// </summary>
        private GigBox_Model gigBox;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_buy_and_renew);
            ShowStep(TrafficTypeFragment.newInstance(1));
        }

        private void ShowStep(Fragment fragment)
        {
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.container, fragment).Commit();
        }

        /// <summary>
        /// Used both going forward from the type step and going back from the discount step.
        /// </summary>
        private Fragment AmountStep(int state) =>
            trafficType == TrafficType.Normal ? (Fragment)NormalTrafficFragment.newInstance(state) : GigBoxFragment.newInstance(state);

        /// <summary>
        /// A pin is asked for only when a box is picked and its Requirepin is "1"; normal traffic
        /// never needs one.
        /// </summary>
        private DiscountFragment DiscountStep(int state) =>
            DiscountFragment.newTrafficDiscount(state, gig, gigBox != null && gigBox.Requirepin == "1");

        public void onNextButtonClick(int state, TrafficType traffictype)
        {
            trafficType = traffictype;
            ShowStep(AmountStep(state));
        }

        public void onNormalNextButtonClick(int state, double gig)
        {
            this.gig = gig;
            // Clearing the box means a box picked before going back cannot turn a normal purchase
            // into a box purchase.
            gigBox = null;
            ShowStep(DiscountStep(state));
        }

        public void onNormalBackButtonClick(int state) => ShowStep(TrafficTypeFragment.newInstance(state));

        public void onGigBoxNextButtonClick(int state, GigBox_Model gigBox)
        {
            this.gigBox = gigBox;
            gig = new ConverterUtils().ConvertStringToDouble(gigBox.GigAmount);
            ShowStep(DiscountStep(state));
        }

        public void onGigBoxBackButtonClick(int state) => ShowStep(TrafficTypeFragment.newInstance(state));

        /// <summary>
        /// A gig box is bought once; normal traffic by the gigabyte, at the per-gig price.
        /// </summary>
        public void onDiscountNextButtonClick(int state, string discount, string pincode, Boolean hascode)
        {
            // For 5 typed gigabytes the invoice is ServiceType "1gig_base_price" with Count 5; for
            // a box it is the box's ServiceID with Count 1.
            var invoice = new Invoice_Model
            {
                UserID = Convert.ToInt32(UserHolder.UserId),
                FactorType = FactorType.BuyGIG.ToString(),
                ServiceType = gigBox == null ? "1gig_base_price" : gigBox.ServiceID,
                Count = gigBox == null ? gig : 1,
                Pincode = hascode ? pincode : ""
            };
            // CalcType tells the pre-invoice which way to price, and gig is passed so the amount
            // can be shown.
            ShowStep(TrafficPreFactorFragment.newInstance(invoice, gigBox == null ? CalcType.NormalGIG : CalcType.GIGBOX, discount, UserHolder.BandWid, state, gig));
        }

        public void onDiscountBackButtonClick(int state) => ShowStep(AmountStep(state));

        public void onFactorNextButtonClick(int state, string orderId, string datereg, string price) =>
            ShowStep(PaymenyFragment.newInstance(datereg, orderId, state));

        /// <summary>
        /// Back from the pre-invoice rebuilds the discount step from the stored gig and box.
        /// </summary>
        public void onFactorBackButtonClick(int state) => ShowStep(DiscountStep(state));

        public void onBankClick() => Finish();
    }
}
