/*
 * Adapter for the gig boxes on sale: a tap reports the gig box to the listener. Callers replace
 * the whole list through AddContentToList. A tapped view's current position picks the box handed
 * to the listener, which must be set through setViewClickListener before a row can be tapped.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using WelraVan.Droid.Classes.util;
using SharedProject;

namespace WelraVan.Droid.Classes.adapter
{
	/// <summary>
	/// Adapter for the gig boxes on sale; a tap reports the gig box to the listener.
	/// </summary>
	class GigBoxAdapter : RecyclerView.Adapter
	{
		private List<GigBox_Model> mGigBoxList;
		private Activity mActivity;
		private RecyclerView mRecyclerView;
		private Context mContext;
		/// <summary>
		/// Null until setViewClickListener is called; GigBox_Clicked calls it on every tap.
		/// </summary>
		private GigBoxAdapter.ViewClickListener mViewClickListener = null;

		public GigBoxAdapter(Activity activity, RecyclerView recyclerview, Context context)
		{
			mGigBoxList = new List<GigBox_Model>();
			mActivity = activity;
			mRecyclerView = recyclerview;
			mContext = context;
		}

		public void setViewClickListener(GigBoxAdapter.ViewClickListener viewClickListener)
		{
			mViewClickListener = viewClickListener;
		}

		/// <summary>
		/// The list is replaced, not appended to, so a second load does not double the rows.
		/// </summary>
		public void AddContentToList(List<GigBox_Model> gigBoxList)
		{
			mGigBoxList.Clear();
			mGigBoxList.AddRange(gigBoxList);
			NotifyDataSetChanged();
		}

		public override int ItemCount
		{
			get
			{
				return mGigBoxList.Count;
			}
		}

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			GigBoxHolder myholder = holder as GigBoxHolder;
			myholder.Title.Text = mGigBoxList[position].Title;
			// The price is turned into an integer and grouped with the current culture's
			// separator, e.g. 150000 shows as 150,000 followed by the toman word.
			myholder.Price.Text = Convert.ToInt32(mGigBoxList[position].price).ToString("#,##") + " " + mActivity.Resources.GetString(Resource.String.text_toman);
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.adapter_gig_base, parent, false);
			TextView txt_Title = itemView.FindViewById<TextView>(Resource.Id.name);
			TextView txt_Price = itemView.FindViewById<TextView>(Resource.Id.price);

			FontUtil.SettingTextViewMobileFont(txt_Title, mContext);
			FontUtil.SettingTextViewMobileFaNumMediumFont(txt_Price, mContext);
			// The handler is attached once when a view is created, not on each bind, so recycled
			// views do not collect extra handlers.
			itemView.Click += GigBox_Clicked;

			return new GigBoxHolder(itemView) { Title = txt_Title, Price = txt_Price };
		}

		private void GigBox_Clicked(object sender, EventArgs e)
		{
			// The position is looked up at tap time, since a recycled view may now show a
			// different row.
			int position = mRecyclerView.GetChildAdapterPosition((View)sender);
			mViewClickListener.onGigBoxClicked(mGigBoxList[position]);
		}

		public class GigBoxHolder : RecyclerView.ViewHolder
		{
			public TextView Title { get; set; }
			public TextView Price { get; set; }

			public GigBoxHolder(View view) : base(view)
			{
			}
		}

		public interface ViewClickListener
		{
			void onGigBoxClicked(GigBox_Model gigboxClicked);
		}
	}
}
