using System;
using Android.Content;
using Android.Hardware;
using Android.Views;

namespace BeldeLio.Android.UI.Classes
{
	/// <summary>
	/// Camera preview of the recording screen. It fills the screen, so each camera it is given
	/// sizes it to the screen and raises OnSizeModified.
	/// </summary>
	public class Preview : View
	{
		private Camera _previewCamera;

		public event EventHandler OnSizeModified;

		public int WidthModify { get; private set; }
		public int HeightModify { get; private set; }

		public Preview(Context __context) : base(__context)
		{
		}

		/// <summary>
		/// Null when the camera is released; the size is only changed for a camera.
		/// </summary>
		public Camera PreviewCamera
		{
			get { return _previewCamera; }
			set
			{
				_previewCamera = value;
				if (value != null)
				{
					WidthModify = Convert.ToInt32(Constante.LARGEUR_ECRAN);
					HeightModify = Convert.ToInt32(Constante.HAUTEUR_ECRAN);
					if (OnSizeModified != null)
					{
						OnSizeModified(this, EventArgs.Empty);
					}
				}
			}
		}
	}
}
