// Stand-in for the ad plugin's own types that its client interfaces name (not the plugin's code),
// with only what is used.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdSize
	{
		public int Width, Height;

		public AdSize(int width, int height)
		{
			Width = width;
			Height = height;
		}
	}

	public enum AdPosition
	{
		Top,
		Bottom
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message;
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}
