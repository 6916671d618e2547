/*
 * Requests a bottom-centred, auto-height AdMarvel banner when the component starts, and draws a
 * button that pauses or resumes the AudioSource on this GameObject. Start calls RequestBanner.
 * RequestBanner destroys any banner it already holds, then builds a new one, subscribes the
 * handlers below and sends the partner and site identifiers with one targeting key/value pair.
 * Each handler writes a debug log line and shows a toast through makeToast. The banner reference
 * is shared with OnDestroy, which releases it, and the expand and close handlers set and clear
 * ishideview.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


using AdMarvelAndroidAds;

public class baner : MonoBehaviour
{
	
	
	private GameObject[] objects;
	private int activeObjectIdx;
	private GameObject activeObject;
	private float size;
	public float cameraDistance = 15.0f;
	public Vector3 cameraOffset = new Vector3(0.0f, 1.0f, 0.0f);
	
	
	private static bool isShowInterstitialFlag = false;
	private AdMarvelBanner adMarvelBannerView;
	private AdMarvelInterstitial adMarvelInterstitialView;
	/// <summary>
	/// True from an expand event until the next close event. Only those two handlers write it.
	/// </summary>
	private bool ishideview;
	/// <summary>
	/// These are passed unchanged to requestNewAd. Values set in the Unity inspector replace these
	/// defaults.
	/// </summary>
	public string patnerID = "YOUR_PARTNER_ID";
	public string siteId = "YOUR_SITE_ID";
	/// <summary>
	/// Becomes the only entry of the targeting dictionary. A null key makes Dictionary.Add throw
	/// before any ad is requested.
	/// </summary>
	public string targetpKey = "targetParamKey";
	public string targetPValue = "targetParamValue";
	private bool selectScreen = true;
	public string Info;
	
	void Start ()
	{
		RequestBanner();
	}
	
	void Update () {
		
	}
	
	// The native banner outlives the component unless it is destroyed with it.
	void OnDestroy ()
	{
		if (adMarvelBannerView != null) {
			adMarvelBannerView.Destroy();
		}
	}
	
	void OnGUI ()
	{
		// This button is rebuilt and checked on every GUI pass. GetComponent must find an
		// AudioSource on this GameObject, or the click throws on a null reference.
		if (GUI.Button(new Rect(20, 400, 100, 60), "sond")) {
			if (GetComponent<AudioSource>().isPlaying){
				GetComponent<AudioSource>().Pause();
			}else{
				GetComponent<AudioSource>().Play();
			}
		}
	}
	
	
	private void RequestBanner()
	{	
		print("Unity RequestBanner called");
		// Destroying the old banner first keeps at most one native banner alive if this method
		// runs more than once.
		if (adMarvelBannerView != null) {
			adMarvelBannerView.Destroy();
		}
		
		this.adMarvelBannerView = new AdMarvelBanner(AdMarvelBanner.AdMarvelAdSizes.HEIGHT_AUTO);
		
		
// Register for ad events.
		this.adMarvelBannerView.AdMarvelAdClicked += this.HandleAdMarvelAdClicked;
		// Subscribing before requestNewAd means events raised by the request already find their
		// handlers attached.
		this.adMarvelBannerView.AdMarvelAdFailedToReceived += this.HandleAdMarvelAdFailedToReceived;
		this.adMarvelBannerView.AdMarvelAdClosed += this.HandleAdMarvelAdClosed;
		this.adMarvelBannerView.AdMarvelAdExpand += this.HandleAdMarvelAdExpand;
		this.adMarvelBannerView.AdMarvelAdReceived += this.HandleAdMarvelAdReceived;
		this.adMarvelBannerView.AdMarvelAdRequested += this.HandleAdMarvelAdRequested;
		this.adMarvelBannerView.onAudioStart += HandleonAudioStart;
		this.adMarvelBannerView.onAudioStop += HandleonAudioStop;
		this.adMarvelBannerView.onAdMarvelVideoEvent += HandleonAdMarvelVideoEvent;
		
		
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add(targetpKey, targetPValue);
		
		adMarvelBannerView.SetEnableClickRedirect(true);
		adMarvelBannerView.SetDisableAnimation(false);
		
		// The ad is anchored at the bottom centre of the screen. Click redirect and animation are
		// set above, before the request goes out.
		adMarvelBannerView.requestNewAd(dic, patnerID, siteId, AdMarvelAdPosition.BottomCenter);
	}
	
	
	#region Banner callbacks
	//AdMarvelBanner Events
	
	
		/// <summary>
		/// Adview event handler called when an ad is requested.
		/// </summary>
		private void HandleAdMarvelAdRequested(System.Object sender, System.EventArgs e)
		{
				Debug.Log("HandleAdMarvelAdRequested event received.");
				baner.makeToast("onRequestAd");
		}
		
		/// <summary>
		/// Adview event handler called when ad is received.
		/// </summary>
		private void HandleAdMarvelAdReceived(System.Object sender, System.EventArgs e)
		{
				Debug.Log("HandleAdMarvelAdReceived event received.");
				baner.makeToast("onReceiveAd");
		}

		/// <summary>
		/// Adview event handler called on adview expand.
		/// </summary>
		private void HandleAdMarvelAdExpand(System.Object sender, System.EventArgs e)
		{
				Debug.Log("HandleAdMarvelAdExpand event received.");
				baner.makeToast("onExpand");
				// Marks the ad as expanded until HandleAdMarvelAdClosed clears the flag.
				this.ishideview = true;
		}

		/// <summary>
		/// Adview event handler called on adview close.
		/// </summary>
		private void HandleAdMarvelAdClosed(System.Object sender, System.EventArgs e)
		{
				Debug.Log("HandleAdMarvelAdClosed event received.");
				baner.makeToast("onClosedAd");
				this.ishideview = false;
		}

		/// <summary>
		/// Adview event handler called when ad fail to receive.
		/// </summary>
		private void HandleAdMarvelAdFailedToReceived(System.Object sender, AdMarvelAdFailedToReceiveEventArgs args)
		{
				Debug.Log("HandleAdMarvelAdFailedToReceived event received with message: " + args.Message);
				baner.makeToast("onFailedToReceiveAd: " + args.Message);
		}
		
		/// <summary>
		/// Adview event handler called when ad is clicked.
		/// </summary>
		private void HandleAdMarvelAdClicked(System.Object sender, System.EventArgs e)
		{
				Debug.Log("HandleAdMarvelAdClicked event received.");
				baner.makeToast("onClickedAd");
		}
		
		/// <summary>
		/// Static, so every handler shares one path to the platform toast.
		/// </summary>
		public static void makeToast(string toast)
		{
			AdMarvelUtils.showToast(toast);
		}
	
		private void HandleonAudioStart(System.Object sender, System.EventArgs e)
		{
			Debug.Log("HandleonAudioStart event received.");
			baner.makeToast("HandleonAudioStart");
		}
		
		private void HandleonAudioStop(System.Object sender, System.EventArgs e)
		{
			Debug.Log("HandleonAudioStop event received.");
			baner.makeToast("HandleonAudioStop");
		}
	
		private void HandleonAdMarvelVideoEvent(System.Object sender, AdMarvelVideoEvent args)
		{
			// customEventParams may be null, so its eventName entry is read only when it is
			// present.
			if(args.customEventParams != null){
				Debug.Log("HandleonAdMarvelVideoEvent - CUSTOM-: " + args.customEventParams["eventName"]);
			}			
			Debug.Log("HandleonAdMarvelVideoEvent" + args.adMarvelVideoEvent.ToString());
			baner.makeToast("HandleonAdMarvelVideoEvent: " + args.adMarvelVideoEvent.ToString());
		}
	
	
	#endregion
}
