/*
 * Destroys dealt cards in its trigger once the last player has finished. After players × 2
 * removals, for example 16 with eight players, it tells Player to stop waiting; any other contact
 * resets the count.
 */
using UnityEngine;

public class DiscardCardFromDistribution : MonoBehaviour 
{
	public Player turn;
	public CardDeck deck;
	private int wait = 0;

	void Update () 
	{
	}

	void OnTriggerStay(Collider col)
	{
		if(turn.isLastPlayerFinished() && col.gameObject.name != "Destroyer Card")
		{
			Destroy(col.gameObject);
			Debug.Log(col.name + " discarded at player's hand. ");

			wait++;
			if(wait == CardSettings.getNumberOfPlayer()*2)
			{
				turn.waitForNextPlayer(false);
			}
		}
		else 
		{
			wait = 0;
		}

		if(turn.isGameEnded())
		{
			Destroy(col.gameObject);
		}
	}
}
