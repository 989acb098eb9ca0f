using System;
using System.Collections.Generic;
using System.IO;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using BeldeLio.Core.Videos;

namespace BeldeLio.Android.UI.ListeViews
{
	/// <summary>
	/// Rows of Mes Pitchs, one per VideoMobile: its thumbnail, its description (the keyboard
	/// action keeps a new one) and its share and bin buttons, each raised with the row's video.
	/// </summary>
	public class PitchAdapter : BaseAdapter
	{
		private BeldeLioActivityBase _activity;

		public event EventHandler<VideoMobile> OnThumbnailPitchClick;
		public event EventHandler<VideoMobile> OnBtnPartagerClick;
		public event EventHandler<VideoMobile> OnBtnPoubelleClick;
		public event EventHandler<VideoMobile> OnNouvelleDescription;

		public List<VideoMobile> ListeVideoMobile { get; private set; }

		public PitchAdapter(BeldeLioActivityBase __activity)
		{
			_activity = __activity;
			ListeVideoMobile = new List<VideoMobile>();
		}

		public override int Count
		{
			get { return ListeVideoMobile.Count; }
		}

		public override Java.Lang.Object GetItem(int position)
		{
			return null;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		/// <summary>
		/// A new row each time, so its handlers only ever see this row's video. The saved image
		/// file comes first, the preview bytes when it is missing.
		/// </summary>
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var view = _activity.LayoutInflater.Inflate(Resource.Layout.MesPitchsListItem, parent, false);
			var video = ListeVideoMobile[position];

			var imgThumbnail = view.FindViewById<ImageView>(Resource.Id.imgThumbnail);
			if (File.Exists(video.ImagePath))
			{
				imgThumbnail.SetImageBitmap(BitmapFactory.DecodeFile(video.ImagePath));
			}
			else if (video.ImagePreview != null)
			{
				imgThumbnail.SetImageBitmap(BitmapFactory.DecodeStream(new MemoryStream(video.ImagePreview)));
			}
			imgThumbnail.Click += (sender, e) => Relayer(OnThumbnailPitchClick, video);

			var tbDescription = view.FindViewById<EditText>(Resource.Id.tbdescription);
			tbDescription.Text = video.Commentaire;
			tbDescription.EditorAction += (sender, e) =>
			{
				video.Commentaire = tbDescription.Text;
				Relayer(OnNouvelleDescription, video);
			};

			view.FindViewById<ImageButton>(Resource.Id.btnPartager).Click += (sender, e) => Relayer(OnBtnPartagerClick, video);
			view.FindViewById<ImageButton>(Resource.Id.btnPoubelle).Click += (sender, e) => Relayer(OnBtnPoubelleClick, video);

			return view;
		}

		public void UpdateVideos(List<VideoMobile> __listeVideoMobile)
		{
			ListeVideoMobile = __listeVideoMobile;
			NotifyDataSetChanged();
		}

		public void RemoveVideo(VideoMobile __videoMobile)
		{
			ListeVideoMobile.Remove(__videoMobile);
			NotifyDataSetChanged();
		}

		private void Relayer(EventHandler<VideoMobile> __evenement, VideoMobile __videoMobile)
		{
			if (__evenement != null)
			{
				__evenement(this, __videoMobile);
			}
		}
	}
}
