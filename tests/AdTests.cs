// Jobs 14 and 15: banner and interstitial ads, read from the ad plug-in stand-in's printed calls.
using System.Linq;
using UnityEngine;
using Xunit;

public class AdTests
{
	/// <summary>
	/// Banner is the prefix of every printed banner call and is cut off below so only the call
	/// itself is compared. Shown is a whole line and is counted exactly.
	/// </summary>
	const string Banner = "android: org.purepush.admobunity.admob.", Shown = "android: org.purepush.admobunity.interstitial.showInterstitial()";

	[Fact]
	public void BannerIsMadeOnceAndEachTapMakesItsCall()
	{
		Game.Start("sandbox");
		Host.Run(0.1f);
		Host.Load("menu");
		Host.Run(0.1f);
		Host.Load("sandbox");
		Host.Run(0.1f);
		Assert.Equal(1, Game.Lines.Count(l => l.StartsWith("android: new org.purepush.admobunity.admob(")));
		Assert.Equal(1, Game.Count("android: new org.purepush.admobunity.admob(YOUR_AD_UNIT_ID, , True, [1, 12])"));
		Assert.Single(Host.Objects(), o => o.StartsWith("BannerPrefab "));

		// Five taps print six calls, in the order listed, so one of these taps makes two calls.
		foreach (string tapped in new[] { "ShowBanner", "HideBanner", "ShowMargin", "MarginThenAlign", "ShowRules" }) Host.Tap(tapped);
		Assert.Equal(new[] { "showBanner()", "removeBanner()", "setMargins(480, 240)", "setMargins(160, 0)", "setRules([12])", "setRules([9, 15])" },
			Game.Lines.Where(l => l.StartsWith(Banner)).Select(l => l.Substring(Banner.Length)));
		Assert.Equal("480 240", Game.Get<GUIText>("ShowBanner").text);
	}

	[Fact]
	public void InterstitialShowsOnStartOfLevelsTwoThreeAndFourAndOnEachEscape()
	{
		Game.Start();
		// Each pair is the level loaded and the running total of interstitials shown. Loading
		// race3 leaves the total at 3, so its start shows none.
		foreach (var (level, shown) in new[] { ("race1", 1), ("menu", 2), ("race2", 3), ("race3", 3) })
		{
			Host.Load(level);
			Host.Run(0.1f);
			Assert.Equal(shown, Game.Count(Shown));
		}
		Assert.Equal(1, Game.Count("android: new org.purepush.admobunity.interstitial(YOUR_AD_UNIT_ID, )"));
		// Each Escape adds one, taking the total from 3 to 5. The second Escape is counted with no
		// Run after it.
		Host.Key(KeyCode.Escape);
		Host.Run(0.1f);
		Host.Key(KeyCode.Escape);
		Assert.Equal(5, Game.Count(Shown));
	}
}
