// Stand-in for the AdMarvel Android ads plug-in: no ad network is reached and no ad is made up.
// A banner keeps what it was asked, and the host raises on it what the native ad view would report.
using System;
using System.Collections.Generic;

namespace AdMarvelAndroidAds
{
	public enum AdMarvelAdPosition { BottomCenter }

	public class AdMarvelAdFailedToReceiveEventArgs : EventArgs
	{
		public string Message;
	}

	public class AdMarvelVideoEvent : EventArgs
	{
		public string adMarvelVideoEvent;
		public Dictionary<string, string> customEventParams;
	}

	public class AdMarvelInterstitial
	{
	}

	public static class AdMarvelUtils
	{
		public static void showToast(string text) => Console.WriteLine("Toast: " + text);
	}

	public class AdMarvelBanner
	{
		public enum AdMarvelAdSizes { HEIGHT_AUTO }

		/// <summary>The banners on the stand-in's screen, in the order they were shown.</summary>
		public static readonly List<AdMarvelBanner> shown = new List<AdMarvelBanner>();

		public readonly AdMarvelAdSizes size;
		public bool enableClickRedirect, disableAnimation;
		public Dictionary<string, string> targeting;
		public string partnerId, siteId;
		public AdMarvelAdPosition position;

		public event EventHandler AdMarvelAdRequested, AdMarvelAdReceived, AdMarvelAdClicked, AdMarvelAdExpand, AdMarvelAdClosed, onAudioStart, onAudioStop;
		public event EventHandler<AdMarvelAdFailedToReceiveEventArgs> AdMarvelAdFailedToReceived;
		public event EventHandler<AdMarvelVideoEvent> onAdMarvelVideoEvent;

		public AdMarvelBanner(AdMarvelAdSizes size) => this.size = size;

		public void SetEnableClickRedirect(bool enable) => enableClickRedirect = enable;

		public void SetDisableAnimation(bool disable) => disableAnimation = disable;

		public void Destroy() => shown.Remove(this);

		public void requestNewAd(Dictionary<string, string> targeting, string partnerId, string siteId, AdMarvelAdPosition position)
		{
			this.targeting = targeting;
			this.partnerId = partnerId;
			this.siteId = siteId;
			this.position = position;
			shown.Add(this);
			AdMarvelAdRequested?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Raises on this banner what the native ad view reports: received, failed (detail: the
		/// message), clicked, expand, closed, audiostart, audiostop, or video (detail: the event, then
		/// the eventName of its custom data where it has any).
		/// </summary>
		public void Report(string what, string detail)
		{
			if (what == "failed") {
				AdMarvelAdFailedToReceived?.Invoke(this, new AdMarvelAdFailedToReceiveEventArgs { Message = detail });
			} else if (what == "video") {
				string[] video = (detail ?? "").Split(' ', 2);
				onAdMarvelVideoEvent?.Invoke(this, new AdMarvelVideoEvent {
					adMarvelVideoEvent = video[0],
					customEventParams = video.Length == 2 ? new Dictionary<string, string> { { "eventName", video[1] } } : null
				});
			} else {
				EventHandler handler = what switch {
					"received" => AdMarvelAdReceived, "clicked" => AdMarvelAdClicked, "expand" => AdMarvelAdExpand,
					"closed" => AdMarvelAdClosed, "audiostart" => onAudioStart, "audiostop" => onAudioStop,
					_ => throw new ArgumentException("no such ad event: " + what)
				};
				handler?.Invoke(this, EventArgs.Empty);
			}
		}
	}
}
