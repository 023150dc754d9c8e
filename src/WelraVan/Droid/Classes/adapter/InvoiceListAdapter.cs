/*
 * Shows a list of invoices in a RecyclerView, one row per invoice with its date, total cost in
 * rials and service name. The owning activity fills the adapter through AddContentToList, which
 * replaces the whole list and refreshes the view, and ClearList empties it. OnCreateViewHolder
 * inflates a row, sets its fonts and wires its click handler, while OnBindViewHolder fills the row
 * for a position and alternates the background colour. A tap maps the row view back to its adapter
 * position and passes the matching invoice to the listener given through setViewClickListener, so
 * that listener must be set before rows are tapped.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.Res;
using WelraVan.Droid.Classes.util;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Widget;
using SharedProject;
using SharedProject.Classes;
using static SharedProject.Classes.Enums;
using Android.Views;


namespace WelraVan.Droid.Classes.adapter
{
	class InvoiceListAdapter : RecyclerView.Adapter
	{
		private RecyclerView mRecyclerView;
		private Activity mActivity;
		private List<InvoiceList_Model> mInvoiceList;
		/// <summary>
		/// Position of the last tapped row, overwritten on every click.
		/// </summary>
		private int mPosition;
		/// <summary>
		/// Fixed at construction. When it is Paid, rows are inflated without the cost field's
		/// compound drawable.
		/// </summary>
		private PaymentType mPaymentType;

		public void setViewClickListener (InvoiceListAdapter.ViewClickListener viewClickListener)
		{
			mViewClickListener = viewClickListener;
		}

		private SharedProject.Classes.Calendar.PersianCalendarConvert.DateWork dateCalendar = new SharedProject.Classes.Calendar.PersianCalendarConvert.DateWork();

		private InvoiceListAdapter.ViewClickListener mViewClickListener = null;




		/// <summary>
		/// Starts with an empty list of its own, so no rows appear until AddContentToList is
		/// called.
		/// </summary>
		public InvoiceListAdapter(Activity activity, RecyclerView recyclerview, PaymentType paymentType)
		{
			mInvoiceList = new List<InvoiceList_Model>();
			mActivity = activity;
			mRecyclerView = recyclerview;
			mPaymentType = paymentType;
		}

		/// <summary>
		/// Replaces rather than appends: the old contents are cleared first, so passing the same
		/// list twice still shows each invoice once.
		/// </summary>
		public void AddContentToList (List<InvoiceList_Model> invoiceList)
		{
			ClearList();
			mInvoiceList.AddRange(invoiceList);
			NotifyDataSetChanged();
		}

		public void ClearList()
		{
			mInvoiceList.Clear();
			NotifyDataSetChanged();
		}

		public override int ItemCount
		{
			get
			{
				return mInvoiceList.Count;
			}
		}



		public override RecyclerView.ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType)
		{
			View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.billingDataItemView, parent, false);
			TextView txt_Date = itemView.FindViewById<TextView>(Resource.Id.txt_item_date);
			TextView txt_cost = itemView.FindViewById<TextView>(Resource.Id.txt_item_cost);
			TextView txt_serviceName = itemView.FindViewById<TextView>(Resource.Id.txt_item_serviceName);

			// Passing zero for all four slots removes every compound drawable from the cost text,
			// so paid invoices show the amount alone.
			if (mPaymentType.Equals(PaymentType.Paid))
				txt_cost.SetCompoundDrawablesWithIntrinsicBounds(0, 0, 0, 0);

			//Applying fonts
			FontUtil.SettingTextViewMobileFaNumMediumFont(txt_Date, mActivity.BaseContext);
			FontUtil.SettingTextViewMobileFaNumMediumFont(txt_cost, mActivity.BaseContext);
			FontUtil.SettingTextViewMobileFaNumMediumFont(txt_serviceName, mActivity.BaseContext);

			//Registered the click listener
			itemView.Click += Invoice_Clicked;

			InvoiceListViewHolder holder = new InvoiceListViewHolder(itemView)
			{
				Date = txt_Date,
				Cost = txt_cost,
				ServiceName = txt_serviceName
			};

			return holder;
		}

		/// <summary>
		/// Reports the tapped invoice to the listener; it removes nothing from the list.
		/// </summary>
		private void Invoice_Clicked(object sender, EventArgs e)
		{
			// Recycled views carry no fixed index, so the tapped view is mapped back to its
			// current adapter position before the invoice is looked up.
			mPosition = mRecyclerView.GetChildAdapterPosition((View)sender);
			mViewClickListener.onInvoiceClicked(mInvoiceList[mPosition]);
		}

		public class InvoiceListViewHolder : RecyclerView.ViewHolder
		{
			public View MainView { get; set; }
			public TextView Date { get; set; }
			public TextView Cost { get; set; }
			public TextView ServiceName { get; set; }

			public InvoiceListViewHolder(View view) : base(view)
			{
				MainView = view;
			}
		}

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			InvoiceListViewHolder myHolder = holder as InvoiceListViewHolder;

            // Totalprice is converted to Int32, so a value above Int32.MaxValue or one that is not
            // numeric throws here. The "#,0" format groups thousands, so 1250000 becomes
            // "1,250,000 ریال", and a zero total shows as "0 ریال".
            myHolder.Cost.Text = Convert.ToInt32(mInvoiceList[position].Totalprice).ToString("#,0")+" ریال";
			myHolder.ServiceName.Text = mInvoiceList[position].Servicename;
			myHolder.Date.Text = mInvoiceList[position].Regdate;

			// Even positions get the tinted colour and odd ones white, so rows 0, 2 and 4 stand
			// out from 1, 3 and 5. Both branches set a colour, so a recycled row never keeps its
			// previous stripe.
			if (position % 2 == 0)
			{
				holder.ItemView.SetBackgroundColor(mActivity.Resources.GetColor(Resource.Color.bgColorPasswordDisabled));
			}
			else
				holder.ItemView.SetBackgroundColor(mActivity.Resources.GetColor(Android.Resource.Color.White));

		}


		public interface ViewClickListener
		{
			void onInvoiceClicked(InvoiceList_Model invoiceClicked);

		}

	}
}
