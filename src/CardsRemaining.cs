/*
 * Shows how many cards are left, starting from the deck count times 52 and lowered by one on each
 * deduct call from CardDeck.
 */
using UnityEngine;

public class CardsRemaining : MonoBehaviour 
{
	public GUIText text;
	public int cardsLeft = 52;

	void Start () 
	{
		cardsLeft = CardSettings.getNumberOfCards();

		Debug.Log("No. of cards: " + cardsLeft);
	}
	
	void Update () 
	{
	
	}

	void OnGUI()
	{
		if(!Scene.Dialog.isDialogShowedUp())
			text.text = "Cards Remaining: " + cardsLeft;
		else
			text.text = " ";
	}

	public void deduct()
	{
		cardsLeft--;
	}
}
