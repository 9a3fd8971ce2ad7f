using UnityEngine;

public class Pile : MonoBehaviour {
	
	private int decksRemaining = 1;
	
	//Used to get number of deck from static method.
	private static int amount = 1;
	
	// Use this for initialization
	void Start () {
		// amount is static so getNumberOfDecks returns the value from the last Pile that started,
		// and 1 if none has started yet.
		amount = CardSettings.getNumberOfDeck ();
		Debug.Log ("No. of decks in Pile: " + amount);
		decksRemaining = amount;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public static int getNumberOfDecks(){
		return amount;
	}
	
}
