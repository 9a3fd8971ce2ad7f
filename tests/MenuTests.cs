/*
 * Drives the main menu through Game.start, begin and menu, which clear the saved settings and
 * reset the dialog. It then presses buttons, types into fields and drags with Host.act. It checks
 * the printed screen, PlayerPrefs, CardSettings and the ad messages that Game.log catches on
 * standard error.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void titleScreenLoadsTheMenuAfterItsCountdown()
	{
		Game.begin();
		// 280 frames at the fixed 0.1 s frame time make 28 seconds of game time, enough for the
		// title's countdown to have loaded the menu.
		for (int i = 0; i < 280; i++)
			Engine.frame();
		Assert.Equal(Scenes.first, Engine.sceneName);
		Assert.StartsWith("[Main Menu Scene]\nbuttons: QUICK 2P | CUSTOM MODE | TUTORIALS | EXIT\n", Host.act(""));
	}

	[Fact]
	public void menuStartLoadsTheSavedSettingsOrTheDefaultsAndShowsTheFullscreenAd()
	{
		// These values must be replaced: with no saved settings the menu falls back to 2 players
		// and 1 deck.
		CardSettings.setNumberOfPlayer(7);
		CardSettings.setNumberOfDeck(9);
		string log = Game.log(() => Game.start());
		Assert.Equal(2, CardSettings.getNumberOfPlayer());
		Assert.Equal(1, CardSettings.getNumberOfDeck());
		Assert.Contains("Interstitial YOUR_INTERSTITIAL_AD_UNIT_ID loads a blank placeholder ad", log);
		Assert.Contains("HandleInterstitialLoaded event received.", log);
		Assert.Contains("Interstitial YOUR_INTERSTITIAL_AD_UNIT_ID shows a blank placeholder ad fullscreen.", log);
		Assert.Contains("HandleInterstitialOpened event received", log);

		// With 5 and 3 saved, the menu takes them and the custom dialog's fields show them.
		Game.start(5, 3);
		Assert.Equal(5, CardSettings.getNumberOfPlayer());
		Assert.Equal(3, CardSettings.getNumberOfDeck());
		Assert.Contains("field 1: 5\nfield 2: 3\n", Host.act("CUSTOM MODE"));
	}

	[Fact]
	public void quickTwoPlayerStopsTheMusicAndLoadsTheGameForTwo()
	{
		// QUICK 2P plays with two players even though five are saved.
		Game.start(5, 1);
		// Found before the press so that the old menu's music and status text can still be read
		// after the scene changes.
		MainMenuScript menu = Game.find<MainMenuScript>();
		Assert.True(menu.bgm.isPlaying);
		string screen = Host.act("QUICK 2P");
		Assert.False(menu.bgm.isPlaying);
		Assert.Equal("NOW LOADING...", menu.status.text);
		Assert.StartsWith("[Test Scene]", screen);
		Assert.Contains("text: Cards Remaining: 48\n", screen);
		Assert.Contains("sounds: confirm | deal x4", screen);
		Assert.Equal(2, CardSettings.getNumberOfPlayer());
	}

	[Fact]
	public void customModeSavesTheSettingsAndPlays()
	{
		Game.start();
		string screen = Host.act("CUSTOM MODE");
		Assert.Contains("label: GAME SETUP MENU\nlabel: Enter no. of players from 2 to 8:\nlabel: Enter no. of decks from 1 to 100:\n"
			+ "field 1: 2\nfield 2: 1\n", screen);
		Host.act("type 1 3");
		Host.act("type 2 2");
		screen = Host.act("SAVE & PLAY");
		Assert.StartsWith("[Test Scene]", screen);
		// Two decks of 52 give 104 cards, and two dealt to each of three players leave 98.
		Assert.Contains("text: Cards Remaining: 98\n", screen);
		Assert.Equal(3, PlayerPrefs.GetInt("PLAYERS"));
		Assert.Equal(2, PlayerPrefs.GetInt("DECKS"));
		Assert.Equal(3, CardSettings.getNumberOfPlayer());
		Assert.Equal(2, CardSettings.getNumberOfDeck());
	}

	[Fact]
	public void saveAndPlayKeepsTheDialogOpenWithAHintOnABadFieldAndCancelClosesIt()
	{
		Game.start();
		Host.act("CUSTOM MODE");
		// Each case lists what to type and ends with the expected hint. The cases run in order on
		// one open dialog, so the third first puts back a valid count of players, because field 1
		// still holds the 1 from the case before.
		string[][] cases =
		{
			new[] { "type 1 x", "Enter valid character! (Numbers only.)" },
			new[] { "type 1 1", "Enter no. of players range from 2 to 8 only!" },
			new[] { "type 1 4", "type 2 ", "Enter valid character for the amount of deck! (Numbers only.)" },
			new[] { "type 2 1a", "Enter valid character for the amount of deck! (Numbers only.)" },
			new[] { "type 2 101", "Enter no. of decks range from 1 to 100 only!" },
		};
		foreach (string[] fields in cases)
		{
			foreach (string typing in fields.Take(fields.Length - 1))
				Host.act(typing);
			string screen = Host.act("SAVE & PLAY");
			// The hint is the first label, and the scene stays the menu.
			Assert.StartsWith("[Main Menu Scene]\nlabel: " + fields.Last() + "\n", screen);
			Assert.Contains("sounds: error", screen);
		}
		string closed = Host.act("Cancel");
		Assert.DoesNotContain("label:", closed);
		Assert.Contains("sounds: cancel", closed);
		// GetInt gives 0 for a missing key, so neither Cancel nor the failed saves stored
		// anything.
		Assert.Equal(0, PlayerPrefs.GetInt("PLAYERS"));
		Assert.Equal(0, PlayerPrefs.GetInt("DECKS"));
	}

	[Fact]
	public void tutorialsScrollByADragThatStartsInTheTouchRectangle()
	{
		Game.start();
		Assert.Contains("label: HOW TO PLAY:", Host.act("TUTORIALS"));
		Assert.Contains("scroll: (-10, 50)\n", Host.act("drag 1100 700 10 50"));
		// The same drag started at y 100 instead of 700 leaves the scroll where the first one put
		// it.
		Assert.Contains("scroll: (-10, 50)\n", Host.act("drag 1100 100 10 50"));
		Assert.DoesNotContain("HOW TO PLAY", Host.act("OK"));
	}

	[Fact]
	public void exitAsksAndQuitsOnYes()
	{
		Game.start();
		Assert.Contains("label: Are you sure?\nbuttons: QUICK 2P | CUSTOM MODE | TUTORIALS | EXIT | YES | NO\n", Host.act("EXIT"));
		Assert.DoesNotContain("Are you sure?", Host.act("NO"));
		Host.act("EXIT");
		Host.act("YES");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void bannerModeShowsTheBannerAtTheBottomAndHidesItWhenAGameStarts()
	{
		string banner = "Banner YOUR_BANNER_AD_UNIT_ID (smart banner, Bottom) ";
		// Game.menu returns the ad script before it starts, so setting the flag here picks banner
		// mode for the first frame that Host.act runs.
		Game.menu().setFullScreenAdd = false;
		string log = Game.log(() => Host.act(""));
		Assert.Contains(banner + "shows.", log);
		Assert.Contains("HandleAdLoaded event received.", log);
		Assert.Contains(banner + "hides.", Game.log(() => Host.act("QUICK 2P")));

		// A fresh menu, since the quick game left the menu scene.
		Game.menu().setFullScreenAdd = false;
		Host.act("CUSTOM MODE");
		Assert.Contains(banner + "hides.", Game.log(() => Host.act("SAVE & PLAY")));
	}

	[Fact]
	public void testAdModeRequestsWithTheTestDevicesAndTargeting()
	{
		Game.menu().enableTestAdMode = true;
		Assert.Contains("for the request: test devices [SIMULATOR, ], keywords [game], gender Male, child-directed False, "
			+ "extras [[color_bg, 9B30FF]]", Game.log(() => Host.act("")));
	}
}
