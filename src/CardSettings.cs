/*
 * Holds the deck and player counts as static values shared by every script, defaulting to one deck
 * and eight players; the setters accept any value unchecked.
 */
using UnityEngine;

public class CardSettings : MonoBehaviour 
{
	private static int deck = 1;
	private static int player = 8;

	public static void setNumberOfDeck(int amount)
	{
		deck = amount;
	}

	public static void setNumberOfPlayer(int amount)
	{
		player = amount;
	}

	public static int getNumberOfDeck()
	{
		return deck;
	}

	public static int getNumberOfCards()
	{
		return deck * 52;
	}

	public static int getNumberOfPlayer()
	{
		return player;
	}
}
