/*
 * Plays a sound and counts each trigger entry; once two per player have arrived, each frame adds
 * 100 to a counter, and on the 25th such frame (2500) it marks cards distributed, opens the first
 * pair and starts the music only when exactly two cards per player have left the deck.
 */
using UnityEngine;

public class TriggerSound : MonoBehaviour {
	static public int count;
	static public int timer;
	static public bool isCounted;
	public Player cardInHand;
	public CardDeck deck;
	public AudioSource bgm;
	// Use this for initialization
	void Start () 
	{
	 count = 0;
	 timer = 0;
	 isCounted = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(count >= CardSettings.getNumberOfPlayer() * 2)
		{
			timer += 100;
			
			if(timer == 2500)
			{
				isCounted = true;
				cardInHand.openCurrentPair(0);
				cardInHand.updatePairValues();
				if(deck.cardsRemaining() == CardSettings.getNumberOfCards() - (CardSettings.getNumberOfPlayer()*2))
				{
					bgm.Play();
				}
			}
			print("Timer: " + timer);
		}
	}
	
	void OnTriggerEnter(Collider col)
	{
		audio.Play();
		Debug.Log(col.name + " is entered. " + count);
		count++;
	}
	static public void reset()
	{
	isCounted = false;
	count = 0;
	timer = 0;
	}
	static public bool isCardDistributed()
	{
	return isCounted;
	}
}
