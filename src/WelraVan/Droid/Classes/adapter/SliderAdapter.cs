/*
 * Adapter for the promotion banners: each row shows its picture, and a tap opens its link. The
 * list is kept as passed in, so its count and items are read straight from it. Images load through
 * Picasso and taps resolve the view's current position.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SharedProject;
using Square.Picasso;

namespace WelraVan.Droid.Classes.adapter
{
	/// <summary>
	/// Adapter for the promotion banners: each row shows its picture, and a tap opens its link.
	/// </summary>
	class SliderAdapter : RecyclerView.Adapter
	{
		private List<Slider_Model> mSliderList;
		private Activity mActivity;
		private RecyclerView mRecyclerView;

		public SliderAdapter(Activity activity, List<Slider_Model> sliderList, RecyclerView recyclerview)
		{
			// The list passed in is stored as is, not copied.
			mSliderList = sliderList;
			mActivity = activity;
			mRecyclerView = recyclerview;
		}

		public override int ItemCount
		{
			get
			{
				return mSliderList.Count;
			}
		}

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			SliderHolder myholder = holder as SliderHolder;
			// Picasso loads the image in the background and shows the placeholder until it
			// arrives.
			Picasso.With(mActivity)
					.Load(mSliderList[position].Imageurl)
					.Placeholder(Resource.Drawable.noAction)
					.Into(myholder.Image);
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.adapter_slider, parent, false);
			ImageView image = itemView.FindViewById<ImageView>(Resource.Id.image);
			// One handler per created view; the row is found from the view's position when tapped.
			itemView.Click += Slider_Clicked;
			return new SliderHolder(itemView) { Image = image };
		}

		private void Slider_Clicked(object sender, EventArgs e)
		{
			int position = mRecyclerView.GetChildAdapterPosition((View)sender);
			// The link is parsed as a URI and opened with a view intent, so the system picks the
			// app that shows it.
			Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(mSliderList[position].Link));
			mActivity.StartActivity(intent);
		}

		public class SliderHolder : RecyclerView.ViewHolder
		{
			public ImageView Image { get; set; }

			public SliderHolder(View view) : base(view)
			{
			}
		}
	}
}
