/*
 * Shows public Wi-Fi locations in a RecyclerView with a logo, title, province and city, and
 * address per row. Contents arrive through AddContentToList, which replaces whatever was shown,
 * and ClearList empties the list; both refresh the view. OnCreateViewHolder inflates a row, gives
 * it a white background and sets fonts, and OnBindViewHolder fills it. When data is empty, binding
 * falls back to fixed text or a bundled icon. Rows register no click handler.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using WelraVan.Droid.Classes.util;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Animation;
using Android.Views.Animations;
using SharedProject;
using SharedProject.Classes;
using Square.Picasso;

namespace WelraVan.Droid.Classes.adapter
{
	class PublicWifiAdapter : RecyclerView.Adapter
	{
		private List<PublicWifi_Model> mPublicWifiList;
		private Activity mActivity;
		private RecyclerView mRecyclerView;
		/// <summary>
		/// Scratch field reused by every bind; it holds only the logo URL of the row being bound.
		/// </summary>
		private string logoUrl;


		public PublicWifiAdapter(Activity activity, RecyclerView recyclerview)
		{
			mPublicWifiList = new List<PublicWifi_Model>();
			mActivity = activity;
			mRecyclerView = recyclerview;
		}

		/// <summary>
		/// Clears before adding, so each call shows exactly the given list and nothing left from
		/// earlier calls.
		/// </summary>
		public void AddContentToList (List<PublicWifi_Model> publicwifilist)
		{
			ClearList();
			mPublicWifiList.AddRange(publicwifilist);
			NotifyDataSetChanged();
		}

		public void ClearList()
		{
			mPublicWifiList.Clear();
			NotifyDataSetChanged();
		}

		public override int ItemCount
		{
			get
			{
				return mPublicWifiList.Count;
			}
		}

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			PublicWifiHolder myholder = holder as PublicWifiHolder;

			// A null or empty address shows a fixed placeholder text instead of leaving the line
			// blank.
			if (string.IsNullOrEmpty(mPublicWifiList[position].address))
				myholder.Address.Text = "نا مشخص";
			else
				myholder.Address.Text = mPublicWifiList[position].address;
			
			myholder.Title.Text = mPublicWifiList[position].loname;
			// Joins province and city with " -", so "A" and "B" read "A -B". A null part is
			// concatenated as empty, leaving only the other side and the separator.
			myholder.Province.Text = mPublicWifiList[position].prname + " -" + mPublicWifiList[position].ciname;

			logoUrl = mPublicWifiList[position].lologo;
			// With a logo, Picasso loads it and shows the bundled Wi-Fi icon until it arrives.
			// Without one, the icon is set directly, so a recycled row does not keep the previous
			// location's logo.
			if (!string.IsNullOrEmpty(logoUrl))
			{
				Picasso.With(mActivity)
						.Load(logoUrl)
						.Placeholder(Resource.Drawable.ic_public_wifi3)
						.Into(myholder.Logo);
			}

			else {
				myholder.Logo.SetImageDrawable(mActivity.Resources.GetDrawable(Resource.Drawable.ic_public_wifi3));
			}
		}


		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.publicWifiitemview, parent, false);
			ImageView imgLogo = itemView.FindViewById<ImageView>(Resource.Id.img_wifi_logo);
			TextView txt_Title = itemView.FindViewById<TextView>(Resource.Id.txt_pwifi_title);
			TextView txt_Provinc = itemView.FindViewById<TextView>(Resource.Id.txt_povineAndCity);
			TextView txt_Address = itemView.FindViewById<TextView>(Resource.Id.txt_address);
			LinearLayout layout = itemView.FindViewById<LinearLayout>(Resource.Id.publicwifi_parentlayout);

			// Set once per inflated row, since every row uses the same white and binding never
			// changes it.
			layout.SetBackgroundColor(mActivity.Resources.GetColor(Android.Resource.Color.White));

			//Font.
			FontUtil.SettingTextViewMobileFaNumMediumFont(txt_Title, mActivity.BaseContext);
			FontUtil.SettingTextViewMobileFaNumMediumFont(txt_Provinc, mActivity.BaseContext);
			FontUtil.SettingTextViewMobileFaNumMediumFont(txt_Address, mActivity.BaseContext);

			PublicWifiHolder holder = new PublicWifiHolder(itemView)
			{
				Logo = imgLogo,
				Title = txt_Title,
				Province = txt_Provinc,
				Address = txt_Address
			};
			return holder;
		}

		public class PublicWifiHolder: RecyclerView.ViewHolder
		{
			public View MainView { get; set; }
			public TextView Title { get; set; }
			public TextView Province { get; set; }
			public TextView Address { get; set; }
			public ImageView Logo { get; set; }

			public PublicWifiHolder (View view) : base(view)
			{
				MainView = view;
			}
		}
	}
}
