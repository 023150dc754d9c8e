/*
 * Shows one of two invoice fragments in a container, switched by two buttons, starting on the
 * unpaid one. Each fragment gets the invoice kind from the launching intent.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using WelraVan.Droid.Classes.fragment;
using Fragment = Android.Support.V4.App.Fragment;

namespace WelraVan.Droid.Classes.activity
{
    /// <summary>
    /// The invoices of one kind ("invoicetype": service or gig), unpaid and paid behind two tabs.
    /// </summary>
    [Activity]
    public class InvoiceListActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_invoice_list);
            FindViewById<TextView>(Resource.Id.title).Text = Intent.GetStringExtra("invoiceListTitle");
            // Each click makes a new fragment, so its arguments can be set before it is committed.
            FindViewById<Button>(Resource.Id.unpaidinvoice_btn).Click += delegate { ShowTab(new UnPaidFactorsFragment()); };
            FindViewById<Button>(Resource.Id.paidinvoice_btn).Click += delegate { ShowTab(new PaidFactorsFragment()); };
            ShowTab(new UnPaidFactorsFragment());
        }

        private void ShowTab(Fragment fragment)
        {
            // The invoice kind travels under the key "message", which is where the fragments look
            // for it.
            var args = new Bundle();
            args.PutString("message", Intent.GetStringExtra("invoicetype"));
            fragment.Arguments = args;
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.container, fragment).Commit();
        }
    }
}
