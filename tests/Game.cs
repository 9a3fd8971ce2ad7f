using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is one per process, as in the engine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game through the start, from a fresh run: the given saved settings or none, and no dialog open.
/// </summary>
static class Game
{
	public static string start(int players = 0, int decks = 0)
	{
		begin(players, decks);
		return Host.act("");
	}

	/// <summary>
	/// The title scene loaded, before any frame.
	/// </summary>
	public static void begin(int players = 0, int decks = 0)
	{
		PlayerPrefs.DeleteAll();
		if (players > 0)
		{
			PlayerPrefs.SetInt("PLAYERS", players);
			PlayerPrefs.SetInt("DECKS", decks);
		}
		Scene.Dialog.reset();
		Host.start();
	}

	/// <summary>
	/// The main menu scene as the start builds it, before its scripts start, so that a test can set
	/// TestAd's fields as the inspector would.
	/// </summary>
	public static TestAd menu()
	{
		begin();
		Engine.load("Main Menu Scene");
		return find<TestAd>();
	}

	/// <summary>
	/// QUICK 2P with the first random seed whose cards fit: the pairs of players 1 and 2 as dealt
	/// (left, right, left, right), then the cards that the next draws take.
	/// </summary>
	public static string quick(int draws, Func<int[], bool> fit)
	{
		Scenes.register();
		int seed = 0;
		while (!fit(cards(seed, draws)))
			seed++;
		start();
		UnityEngine.Random.seed = seed;
		return Host.act("QUICK 2P");
	}

	static int[] cards(int seed, int draws)
	{
		CardSettings.setNumberOfPlayer(2);
		CardSettings.setNumberOfDeck(1);
		UnityEngine.Random.seed = seed;
		Engine.load("Test Scene");
		Engine.frame();
		CardDeck deck = find<CardDeck>();
		List<int> cards = new List<int> { deck.getCardValuePair(1, 0), deck.getCardValuePair(2, 0), deck.getCardValuePair(1, 1),
			deck.getCardValuePair(2, 1) };
		for (int i = 0; i < draws; i++)
		{
			deck.resetDraw();
			deck.draw();
			cards.Add(deck.getCardNumberFromDeck());
		}
		return cards.ToArray();
	}

	public static T find<T>()
	{
		return Engine.components.OfType<T>().Single();
	}

	/// <summary>
	/// The numbers of the cards that show their front.
	/// </summary>
	public static int[] faceUp()
	{
		return Engine.components.OfType<CardPosition>().Where(card => card.GetComponent<SpriteRenderer>().sprite == card.cardFront)
			.Select(card => card.cardNumber).OrderBy(number => number).ToArray();
	}

	/// <summary>
	/// What is logged on standard error while the actions run.
	/// </summary>
	public static string log(Action actions)
	{
		StringWriter log = new StringWriter();
		TextWriter error = Console.Error;
		Console.SetError(log);
		try
		{
			actions();
		}
		finally
		{
			Console.SetError(error);
		}
		return log.ToString();
	}
}
