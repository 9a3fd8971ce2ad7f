/*
 * Instantiates one deck object per configured deck at the spawner's position and scale, naming
 * them from "Deck no. 1". The card array is static, so all spawners share it and each setDeck call
 * replaces it. getDeck throws if called before setDeck or with an out-of-range index.
 */
using UnityEngine;
using System.Collections;

public class DeckSpawner : MonoBehaviour 
{
	private Vector3 startPos;
	int index;
	public GameObject deck;

	public static GameObject[] cards;
	public static GameObject card;
	public float scaleX = 1.0f, scaleY = 1.0f;
	public static ArrayList item;

	// Use this for initialization
	void Start () 
	{
		setDeck();
	}

	// Update is called once per frame
	void Update () 
	{
	}

	private void addDeck()
	{
		cards[index] = Instantiate(deck) as GameObject;
		cards[index].transform.position = transform.position;
		cards[index].transform.localScale = new Vector3(scaleX, scaleY, 0);
		cards[index].name = "Deck no. " + (index+1);
		index++;

		Debug.Log("Card Value Name: " + cards[index-1].name);
	}

	public GameObject getDeck(int index)
	{
		return cards[index];
	}

	public void setDeck()
	{
		index = 0;
		cards = new GameObject[CardSettings.getNumberOfDeck()];
		Debug.Log("No. of decks in DeckSpawner: " + CardSettings.getNumberOfDeck());

		for(int i = 0; i < CardSettings.getNumberOfDeck(); i++)
			addDeck();

		Debug.Log("Deck is loaded!");
	}
}
