/*
 * While a drawn card is pending, moves its trigger to z -20.27, and otherwise returns it to the
 * origin. It destroys lingering colliders other than "Destroyer Card" and removes itself once the
 * deck is empty.
 */
using UnityEngine;

public class DiscardCard : MonoBehaviour 
{
	public CardDeck deck;
	private Vector3 offPos;

	void Start () 
	{
		offPos = new Vector3(0, 0, -20.27f);
	}

	void Update () 
	{
		if(deck.isCardDrawFromDeck())
		{
			transform.position = offPos;
			Debug.Log("Discarder out.");
		}
		else
		{
			transform.position = new Vector3(0, 0, 0);
		}
	}

	void OnTriggerStay(Collider col)
	{
		if(!deck.isCardDrawFromDeck() && col.gameObject.name != "Destroyer Card")
		{
			Debug.Log(col.name + " discarded.");
			Destroy(col.gameObject);
		}

		if(deck.cardsRemaining() == 0)
		{
			Destroy(gameObject);
		}
	}
}
