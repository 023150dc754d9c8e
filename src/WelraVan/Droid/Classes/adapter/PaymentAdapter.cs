/*
 * Lists payment gateways in a RecyclerView, with each row showing a bank's caption and logo. The
 * list given to the constructor is kept by reference and read directly rather than copied.
 * OnCreateViewHolder inflates a row, sets its font and wires the click handler. OnBindViewHolder
 * sets the caption and loads the logo with Picasso, showing a placeholder drawable. A tap resolves
 * the row's adapter position and hands the matching gateway to the listener given through
 * setViewClickListener.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using WelraVan.Droid.Classes.util;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Views.Animations;
using SharedProject;
using SharedProject.Classes;
using Square.Picasso;
using Android.Content.Res;

namespace WelraVan.Droid.Classes.adapter
{
	class PaymentAdapter : RecyclerView.Adapter
	{
		private List<PaymentGateWays_Model> mBankList;
		private Activity mActivity;
		private RecyclerView mRecyclerView;
		/// <summary>
		/// Scratch field reused by every bind. It holds only the logo URL of the row currently
		/// being bound.
		/// </summary>
		private string bankLogoURL;
		/// <summary>
		/// Position of the last tapped row. It is separate from the position parameter of
		/// OnBindViewHolder.
		/// </summary>
		private int position;

		public PaymentAdapter (Activity activity, List<PaymentGateWays_Model> banklist, RecyclerView recyclerview)
		{
			mBankList = banklist;
			mActivity = activity;
			mRecyclerView = recyclerview;
		}

		public void setViewClickListener(PaymentAdapter.ViewClickListener viewClickListener)
		{
			mViewClickListener = viewClickListener;
		}

		private PaymentAdapter.ViewClickListener mViewClickListener = null;

		public override int ItemCount
		{
			get
			{
				return  mBankList.Count;
			}
		}

		public override void OnBindViewHolder (RecyclerView.ViewHolder holder, int position)
		{
			PaymentHolder myholder = holder as PaymentHolder;
			myholder.BankName.Text = mBankList[position].Bankcaption;
			bankLogoURL = mBankList[position].Banklogo;
			// Lowercases a leading 'H' so a URL starting "Http" loads as "http". An empty or missing
			// logo loads nothing, so the placeholder stays.
			if (string.IsNullOrEmpty(bankLogoURL))
				bankLogoURL = null;
			else if (bankLogoURL.Substring(0, 1).Equals("H"))
			{
				bankLogoURL = "h" + bankLogoURL.Substring(1);
			}
			// The load is asynchronous: the placeholder shows in the row's image view until the
			// logo arrives.
			Picasso.With(mActivity)
					.Load(bankLogoURL)
					.Placeholder(mActivity.Resources.GetDrawable(Resource.Drawable.noAction))
					.Into(myholder.BankLogo);
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.paymentItemView, parent, false);
			TextView txt_BankName = itemView.FindViewById<TextView>(Resource.Id.txt_BankName);
			ImageView img_BankLogo = itemView.FindViewById<ImageView>(Resource.Id.img_BankLogo);

			FontUtil.SettingTextViewMobileMediumFont(txt_BankName, mActivity);
			//Registered the click listener
			itemView.Click += Bank_Gateway_Clicked;

			PaymentHolder holder = new PaymentHolder(itemView)
			{
				BankName = txt_BankName,
				BankLogo = img_BankLogo
			};

			return holder;
		}


		private void Bank_Gateway_Clicked(object sender, EventArgs e)
		{
			// The position is looked up at tap time because a recycled view may now show a
			// different gateway than when it was created.
			position = mRecyclerView.GetChildAdapterPosition((View)sender);
			mViewClickListener.onImageClicked(mBankList[position]);
		}

		public class PaymentHolder : RecyclerView.ViewHolder
		{
			public View mMainView { get; set; }
			public TextView BankName { get; set; }
			public ImageView BankLogo { get; set; }

			public PaymentHolder(View view) : base(view)
			{
				mMainView = view;
			}

		}


		public interface ViewClickListener
		{
			void onImageClicked(PaymentGateWays_Model bankClicked);
		}


	}
}
