/*
 * Plays the card game through Game.quick, which takes the first random seed whose deal and draws
 * meet a test's condition, then presses buttons with Host.act and checks the printed screen, the
 * face-up cards and the deck. In a condition, indices 0 and 1 are player 1's pair, 2 and 3 are
 * player 2's, and 4 on are the cards that PLAY draws in turn. A pair round shows no PLAY until a
 * bet is made.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
	[Fact]
	public void dealGivesEachPlayerTwoCardsAndOpensPlayerOnesPair()
	{
		// Any deal fits, so the first seed is taken; 52 cards less the four dealt leave 48.
		string screen = Game.quick(0, cards => true);
		CardDeck deck = Game.find<CardDeck>();
		int left = deck.getCardValuePair(1, 0), right = deck.getCardValuePair(2, 0);
		Assert.Contains("text: Cards Remaining: 48\n", screen);
		Assert.Contains("text: " + left + " and " + right + "\n", screen);
		Assert.Contains("sounds: confirm | deal x4 | music\n", screen);
		// Only player 1's pair is face up, while player 2's two cards show their back.
		Assert.Equal(new[] { left, right }.OrderBy(number => number), Game.faceUp());
		Assert.Contains("back x2", screen);
	}

	[Fact]
	public void normalRoundWinsOnACardBetweenThePairAndScoresIt()
	{
		// The drawn card lies strictly between player 1's left and right cards.
		Game.quick(1, cards => cards[0] < cards[4] && cards[4] < cards[1]);
		string screen = Host.act("PLAY");
		Assert.Contains("text: YOU WIN!\ntext:  Press NEXT to continue.\nbuttons: NEXT\n", screen);
		Assert.Contains("sounds: button | win\n", screen);
		Assert.Equal(3, Game.faceUp().Length);
		// NEXT hands the turn to player 2, whose PASS brings player 1 back with the win counted.
		Assert.Contains("text: Cards Remaining: 47\n", Host.act("NEXT"));
		Assert.Contains("text: PLAYER: 1 WIN: 1\n", Host.act("PASS"));
	}

	[Fact]
	public void normalRoundWinsInEitherOrderAndLosesOnACardEqualToThePair()
	{
		Game.quick(1, cards => cards[1] < cards[4] && cards[4] < cards[0]);
		Assert.Contains("text: YOU WIN!\n", Host.act("PLAY"));

		// Unequal pair cards keep this a normal round, and the draw equals the left one.
		Game.quick(1, cards => cards[0] != cards[1] && cards[4] == cards[0]);
		string screen = Host.act("PLAY");
		Assert.Contains("text: YOU LOSE.\n", screen);
		Assert.Contains("sounds: button | lose\n", screen);
	}

	[Fact]
	public void pairRoundTakesAHiBetThatWinsOnAHigherCard()
	{
		string screen = Game.quick(1, cards => cards[0] == cards[1] && cards[4] > cards[0]);
		Assert.Contains("text: PAIR\ntext: HI-LO mode. Choose a bet to win.\nbuttons: PASS | HI | LO\n", screen);
		screen = Host.act("HI");
		Assert.Contains("text: You choose HIGH.\nbuttons: PASS | HI | PLAY | RETRY | QUIT\n", screen);
		Assert.Contains("sounds: bet\n", screen);
		Assert.Contains("text: YOU WIN!\n", Host.act("PLAY"));
	}

	[Fact]
	public void pairRoundWinsALoBetOnALowerCardAndLosesOnAnEqualCard()
	{
		Game.quick(1, cards => cards[0] == cards[1] && cards[4] < cards[0]);
		Assert.Contains("text: you choose LOW.\n", Host.act("LO"));
		Assert.Contains("text: YOU WIN!\n", Host.act("PLAY"));

		Game.quick(1, cards => cards[0] == cards[1] && cards[4] == cards[0]);
		Host.act("HI");
		Assert.Contains("text: YOU LOSE.\n", Host.act("PLAY"));
	}

	[Fact]
	public void aHiBetIsGoneWhenTheNextPairRoundStarts()
	{
		// cards[5], drawn in player 2's pair round, is above that pair, so the loss shows that
		// player 2's LO bet decides rather than player 1's earlier HI.
		Game.quick(2, cards => cards[0] == cards[1] && cards[2] == cards[3] && cards[5] > cards[2]);
		Host.act("HI");
		Host.act("PLAY");
		Host.act("NEXT");
		Host.act("LO");
		Assert.Contains("text: YOU LOSE.\n", Host.act("PLAY"));
	}

	[Fact]
	public void passAndNextGiveTheTurnOnAndANewDealFollowsTheLastPlayer()
	{
		// Player 2's cards must differ so that PLAY is offered in that round.
		Game.quick(1, cards => cards[2] != cards[3]);
		CardDeck deck = Game.find<CardDeck>();
		string screen = Host.act("PASS");
		Assert.Contains("text: PLAYER: 2 WIN: 0\n", screen);
		Assert.Contains("text: " + deck.getCardValuePair(1, 1) + " and " + deck.getCardValuePair(2, 1) + "\n", screen);
		Assert.Equal(new[] { deck.getCardValuePair(1, 1), deck.getCardValuePair(2, 1) }.OrderBy(number => number), Game.faceUp());
		Assert.Contains("back x2", screen);

		Host.act("PLAY");
		screen = Host.act("NEXT");
		Assert.Contains("text: PLAYER: 1 WIN: ", screen);
		// 48, less player 2's one draw and a new deal of four, leaves 43.
		Assert.Contains("text: Cards Remaining: 43\n", screen);
		Assert.Contains("sounds: pass | deal x4\n", screen);
		// The old cards are gone, and only the new deal's four remain.
		Assert.Equal(4, Engine.components.OfType<CardPosition>().Count());
		Assert.Equal(new[] { deck.getCardValuePair(1, 0), deck.getCardValuePair(2, 0) }.OrderBy(number => number), Game.faceUp());
	}

	[Fact]
	public void retryAndQuitAskFirst()
	{
		Game.quick(0, cards => cards[0] != cards[1]);
		CardDeck deck = Game.find<CardDeck>();
		Assert.Contains("text: Restart the game?\nbuttons: RETRY | QUIT | YES | NO\n", Host.act("RETRY"));
		Assert.Contains("buttons: PASS | PLAY | RETRY | QUIT\n", Host.act("NO"));
		Host.act("RETRY");
		string screen = Host.act("YES");
		Assert.StartsWith("[Test Scene]", screen);
		Assert.NotSame(deck, Game.find<CardDeck>());
		Assert.Contains("text: Cards Remaining: 48\n", screen);

		Assert.Contains("text: Return to menu?\nbuttons: RETRY | QUIT | YES | NO\n", Host.act("QUIT"));
		Assert.Contains("buttons: PASS | PLAY | RETRY | QUIT\n", Host.act("NO"));
		Host.act("QUIT");
		Assert.StartsWith("[Main Menu Scene]", Host.act("YES"));
	}

	[Fact]
	public void theLastCardEndsTheGameWithARematch()
	{
		foreach (string answer in new[] { "YES", "NO" })
		{
			string screen = Game.quick(0, cards => true);
			// Counts from 1, since quick's screen already holds the first deal.
			int deals = 1;
			while (!screen.Contains("REMATCH?"))
			{
				// NEXT after a result, PLAY in a normal round, else HI, which brings up PLAY in a
				// pair round.
				screen = Host.act(screen.Contains("buttons: NEXT") ? "NEXT" : screen.Contains("| PLAY |") ? "PLAY" : "HI");
				if (screen.Contains("deal x4"))
					deals++;
			}
			// Eight deals of four take 48 cards with 16 draws; player 1 plays on with the old pair for the last four.
			Assert.Equal(8, deals);
			Assert.Contains("text: All cards have used up. REMATCH?\nbuttons: YES | NO\n", screen);
			Assert.StartsWith(answer == "YES" ? "[Test Scene]" : "[Main Menu Scene]", Host.act(answer));
		}
	}

	[Fact]
	public void eachDeckAddsFiftyTwoCardsAndADeckObject()
	{
		Game.start();
		Host.act("CUSTOM MODE");
		Host.act("type 2 100");
		string screen = Host.act("SAVE & PLAY");
		// 100 decks give 5200 cards, less the four dealt, and field 1 keeps its default of 2
		// players.
		Assert.Contains("text: Cards Remaining: 5196\n", screen);
		Assert.Contains("deck x100", screen);
		// Deck objects are named from 1 while the array counts from 0.
		Assert.Equal("Deck no. 100", DeckSpawner.cards[99].name);
	}
}
