/*
 * Tests drive a scene through Program.CreateScene and Program.Frame, then check the console text
 * its components write. The constructor runs before each test, giving it a fresh console buffer
 * and an empty banner list, because both are static and shared across tests. Clicks are sent as
 * "click X Y" lines and ad reports as "ad WHAT ..." lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AdMarvelAndroidAds;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the console and the stand-ins' statics, run in turn.
public class JobsTests
{
	private readonly StringWriter console = new StringWriter();

	public JobsTests()
	{
		// Every Debug.Log and showToast from here on writes into this test's buffer.
		Console.SetOut(console);
		// Without this, banners left by an earlier test would make Assert.Single or shown[^1] pick
		// the wrong one.
		AdMarvelBanner.shown.Clear();
	}

	[Fact]
	public void SuondbuttonPlaysTrackOneOnStart()
	{
		Program.CreateScene();
		// The play line must come first, written by Start inside CreateScene.
		Assert.StartsWith("AudioSource plays track 1\n", console.ToString());
	}

	[Fact]
	public void ImageButtonStepsThroughTheFourTracksAndIgnoresAnyOtherClip()
	{
		GameObject scene = Program.CreateScene();
		AudioSource source = scene.GetComponent<AudioSource>();
		foreach (string track in new[] { "track 2", "track 3", "track 4", "track 1" }) {
			// Four clicks at (150, 50) step through tracks 2, 3 and 4, then wrap back to track 1.
			Program.Frame(scene, "click 150 50");
			Assert.EndsWith("AudioSource plays " + track + "\n", console.ToString());
		}
		// After a click, a clip outside the four must still be the current clip.
		source.clip = new AudioClip { name = "other" };
		Program.Frame(scene, "click 150 50");
		Assert.Equal("other", source.clip.name);
	}

	[Fact]
	public void SondButtonPausesThenResumesOnceAClickAndAClickElsewhereChangesNothing()
	{
		GameObject scene = Program.CreateScene();
		Program.Frame(scene, "click 50 420");
		Assert.EndsWith("Toast: onRequestAd\nAudioSource pauses track 1\n", console.ToString());
		Program.Frame(scene, "click 50 420");
		// (500, 500) hits no button, so the output must stay unchanged.
		Program.Frame(scene, "click 500 500");
		Assert.EndsWith("Toast: onRequestAd\nAudioSource pauses track 1\nAudioSource plays track 1\n", console.ToString());
	}

	[Fact]
	public void StartRequestsOneBottomBannerForTheConfiguredPartnerAndSite()
	{
		GameObject scene = Program.CreateScene("partner P", "site S");
		AdMarvelBanner banner = Assert.Single(AdMarvelBanner.shown);
		Assert.Equal(AdMarvelBanner.AdMarvelAdSizes.HEIGHT_AUTO, banner.size);
		Assert.Equal(new Dictionary<string, string> { { "targetParamKey", "targetParamValue" } }, banner.targeting);
		Assert.Equal(("partner P", "site S"), (banner.partnerId, banner.siteId));
		Assert.Equal(AdMarvelAdPosition.BottomCenter, banner.position);
		Assert.True(banner.enableClickRedirect && !banner.disableAnimation);
		Assert.EndsWith("Unity RequestBanner called\nHandleAdMarvelAdRequested event received.\nToast: onRequestAd\n", console.ToString());

		scene.SendMessage("Start");
		// A second Start leaves one banner in shown, but a different instance, so the first one
		// was removed.
		Assert.NotSame(banner, Assert.Single(AdMarvelBanner.shown));
	}

	[Theory]
	[InlineData("ad received", "AdReceived event", "onReceiveAd")]
	[InlineData("ad failed no fill", "message: no fill", "onFailedToReceiveAd: no fill")]
	[InlineData("ad clicked", "AdClicked event", "onClickedAd")]
	[InlineData("ad expand", "AdExpand event", "onExpand")]
	[InlineData("ad closed", "AdClosed event", "onClosedAd")]
	[InlineData("ad audiostart", "AudioStart event", "HandleonAudioStart")]
	[InlineData("ad audiostop", "AudioStop event", "HandleonAudioStop")]
	[InlineData("ad video START", "VideoEventSTART", "HandleonAdMarvelVideoEvent: START")]
	[InlineData("ad video END last", "CUSTOM-: last", "HandleonAdMarvelVideoEvent: END")]
	public void EveryAdEventIsLoggedAndToasted(string line, string logged, string toast)
	{
		GameObject scene = Program.CreateScene();
		// Clearing drops the startup output, so the asserts see only this event's lines.
		console.GetStringBuilder().Clear();
		Program.Frame(scene, line);
		Assert.Contains(logged, console.ToString());
		Assert.EndsWith("Toast: " + toast + "\n", console.ToString());
	}
}
