/*
 * Builds a pool of card prefabs for the configured number of decks, deals two cards to each player
 * when it starts, and draws single cards on request. Every pick goes through newCardNumber, which
 * hands out each pool index only once. For each spawned card, cardsRemainingOnDeck and the linked
 * CardsRemaining counter are lowered together. Each dealt card receives its motion targets through
 * CardPosition and is registered with the Player through setPairLocation. distribute must supply
 * the player objects, axis and speed before Start runs the first deal, and resetDraw or
 * resetDistribution unlock further draws or deals.
 */
using UnityEngine;
using System.Collections;

public class CardDeck : MonoBehaviour 
{
	public string name;
	private bool EnableDebugMode = false;
	private Vector3 startPos;
	/// <summary>
	/// index holds the pool size during Start and the most recently picked pool slot afterwards.
	/// </summary>
	private int index, maxNumberofCards = 52, cardsRemainingOnDeck = 52;
	public CardsRemaining amount;
	public int player;
	private int firstPairCount;
	private int secondPairCount;

	public float scaleX = 1.0f, scaleY = 1.0f;
	public bool disableSpawner;

	public GameObject[] cards;
	public GameObject[] cardsToBeCopied;
	public static GameObject yourCard;
	private ArrayList numbers;
	private CardPosition[] position;

	private float axisY, axisZ, speed;
	/// <summary>
	/// isCardDraw latches after one draw, and isCardDistributed stops spawning once the last card
	/// of a deal is placed.
	/// </summary>
	private bool isCardDraw = false, isDistributionRestarted = true, isCardDistributed = false;
	private int order = 3;

	private GameObject[] players;
	public Player cardInHand;

	/// <summary>
	/// Both arrays are sized 8 in Start, so player indexes 0 to 7 are valid; a larger player count
	/// makes the pair writes throw.
	/// </summary>
	private int[] leftPair;
	private int[] rightPair;
	private int pair, pci;

	public int cardDrawn;

	void Start () 
	{
		isCardDraw = false;
		// With two decks this gives 104 slots. cardsToBeCopied must hold at least 52 entries,
		// since each pass copies indexes 0 to 51.
		index = maxNumberofCards * CardSettings.getNumberOfDeck();
		cardsRemainingOnDeck = maxNumberofCards * CardSettings.getNumberOfDeck();
		numbers = new ArrayList();

		int x = 0;
		cards = new GameObject[index];

		/**
		 *  This is to debug the number of cards that can be spawned.
		 *  
		 *  If you're wondering about why this is in a debug format, this is for us to monitor
		 *  the number of cards left in the deck that has not been spawned yet.
		 * 
		 *  We aim to only let his class spawn 52 cards per deck that is consist of all suits.
		 */
		if(EnableDebugMode)
			Debug.Log("Total no. of cards: " + cardsRemainingOnDeck);

		/**
		 * To let this class spawn the 52 cards of every deck that are consist of all suits,
		 * the for loop cycles through the 52 cards assigned in the 'cardsToBeCopied' variable
		 * once for each deck.
		 */
		for(int i = 0; i < index; i++)
		{
			cards[i] = cardsToBeCopied[x];

			x++;

			// Wrapping at 52 makes slot 52 hold cardsToBeCopied[0] again, so each extra deck
			// repeats the same prefabs in the same order.
			if(x == maxNumberofCards)
			{
				x = 0;
			}
		}

		player = CardSettings.getNumberOfPlayer();

		leftPair = new int[8];
		rightPair = new int[8];

		// Reset all pair values
		for(int i = 0; i < 8; i++)
		{
			leftPair[i] = 0;
			rightPair[i] = 0;
		}

		// Cleared so that the first pass through distributeCard actually spawns cards instead of
		// only advancing the counters.
		isDistributionRestarted = false;

		distributeCard();
	}

	void Update () 
	{
	}

	private void setCardValuePair(int pair, int playerIndex, int value)
	{
		// Pair values other than 1 or 2 are ignored without any error.
		switch(pair)
		{
		case 1:
			leftPair[playerIndex] = value;
			break;
		case 2:
			rightPair[playerIndex] = value;
			break;
		}
	}

	public int getCardValuePair(int pair, int playerIndex)
	{
		if(pair == 1)
			return leftPair[playerIndex];
		else if (pair == 2)
			return rightPair[playerIndex];
		else
			return 0;
	}

	public void draw()
	{
		drawCard();
	}

	public void distribute(float axisY, float speed, GameObject[] players)
	{
		this.axisY = axisY;
		this.speed = speed;
		this.players = players;
	}

	private void distributeCard()
	{
		if(EnableDebugMode)
			Debug.Log("Distributing 1st card...");

		// The counters are not reset here, so calling this again without resetDistribution deals
		// nothing. First cards start at y = -10 × (n+1), for example -30 for the third player, and
		// travel to 0.5 below that player's y, 1.5 to the right.
		while(firstPairCount < player)
		{
			order = 3;
			pair = 1; axisZ = 360;

			if(!isDistributionRestarted)
			{
				pci = firstPairCount;
				distributeCard(players[firstPairCount].transform.position.x + 1.5f, -10*(firstPairCount+1),
				               players[firstPairCount].transform.position.x + 1.5f, players[firstPairCount].transform.position.y - 0.5f,
				               axisY, speed);
			}

			if(EnableDebugMode)
				Debug.Log("Card spawned INDEX: " + (firstPairCount+1));

			firstPairCount += 1;
		}

		if(EnableDebugMode)
			Debug.Log("Distributing 2nd card...");

		while(secondPairCount < player)
		{
			order = 4;
			pair = 2; axisZ = 540;

			if(!isDistributionRestarted)
			{
				pci = secondPairCount;
				// firstPairCount already equals player at this point. With four players, the
				// second cards therefore start at y -60, -75, -90 and -105, and sortingOrder 4
				// draws them above the first cards.
				distributeCard(players[secondPairCount].transform.position.x + 2f, -15*(firstPairCount+secondPairCount),
				               players[secondPairCount].transform.position.x + 2f, players[secondPairCount].transform.position.y - 1f,
				               axisY, speed);
			}

			if(EnableDebugMode)
				Debug.Log("Card spawned INDEX: " + (secondPairCount+1));

			secondPairCount += 1;
		}
	}

	private void drawCard()
	{
		// Only one draw is allowed until resetDraw clears isCardDraw; an empty deck only logs.
		if(cardsRemainingOnDeck > 0 && !isCardDraw)
		{
			index = newCardNumber(maxNumberofCards * CardSettings.getNumberOfDeck());

			if(cards[index] != null)
				yourCard = Instantiate(cards[index]) as GameObject;
			else
			{
				while(cards[index] != null)
				{
					if(index < cards.Length-1)
						index++;
					else
						index = 0;
					
					try
					{
						if(cards[index] != null)
							yourCard = Instantiate(cards[index]) as GameObject;
					}
					catch(MissingReferenceException e)
					{
						if(EnableDebugMode)
							Debug.Log("No reference in this card.");
					}

					if(EnableDebugMode)
						Debug.Log("Card already taken. Repeating...");
				}
			}
			
			// Spawn the card value
			yourCard.transform.position = new Vector3(transform.position.x, 0, -0.06055653f);
			yourCard.transform.localScale = new Vector3(scaleX, scaleY, 0);
			// Lowering the shared counter here keeps the displayed count in step with
			// cardsRemainingOnDeck, which is decremented further down.
			amount.deduct();
			// Only the first CardPosition on the spawned card is used.
			position = yourCard.GetComponents<CardPosition>();

			if(EnableDebugMode)
				Debug.Log("Card drawn : " + position[0].getCardNumber() + " (" + position[0].gameObject.name + ")");

			if(EnableDebugMode)
				Debug.Log("Card remaining on this deck: " + (cardsRemainingOnDeck-1));

			// Input values
			position[0].setDrawFromDeck(true);
			// The card starts at 180 degrees with speed 10, so CardPosition turns it face up over
			// 18 frames and swaps to the front sprite once the angle drops below 90.
			position[0].setAxisY(180f);
			position[0].setDrawSpeed(10);
			cardDrawn = position[0].getCardNumber();
			
			cardsRemainingOnDeck--;
			
			isCardDraw = true;
		}
		else if(cardsRemainingOnDeck == 0)
		{
			if(EnableDebugMode)
				Debug.Log("All cards are used up in this deck. (" + gameObject.name + ")");
		}
	}

	private void distributeCard(float minX, float minY, float maxX, float maxY, float axis, float speed)
	{
		// Once isCardDistributed is set, calls do nothing until resetDistribution clears it, even
		// if cards remain.
		if(cardsRemainingOnDeck > 0 && !isCardDistributed)
		{
			index = newCardNumber(maxNumberofCards * CardSettings.getNumberOfDeck());
			
			if(cards[index] != null)
				yourCard = Instantiate(cards[index]) as GameObject;
			else
			{
				while(cards[index] != null)
				{
					if(index < cards.Length-1)
						index++;
					else
						index = 0;
					
					try
					{
						if(cards[index] != null)
							yourCard = Instantiate(cards[index]) as GameObject;
					}
					catch(MissingReferenceException e)
					{
						if(EnableDebugMode)
							Debug.Log("No reference in this card.");
					}
					
					if(EnableDebugMode)
						Debug.Log("Card already taken. Repeating...");
				}
			}
			
			// Spawn the card value
			yourCard.transform.position = new Vector3(minX, minY, 0);
			yourCard.transform.localScale = new Vector3(scaleX, scaleY, 0);
			amount.deduct();
			position = yourCard.GetComponents<CardPosition>();
			SpriteRenderer[] rend = yourCard.GetComponents<SpriteRenderer>();
			
			if(EnableDebugMode)
				Debug.Log("Card drawn : " + position[0].getCardNumber() + " (" + position[0].gameObject.name + ")");
			
			if(EnableDebugMode)
				Debug.Log("Card remaining on this deck: " + (cardsRemainingOnDeck-1));
			
			// Input values
			position[0].setDrawFromDeck(false);
			position[0].setX(minX);
			position[0].setY(minY);
			position[0].setAxisY(axis);
			position[0].setAxisZ(axisZ);
			position[0].setEndPositionX(maxX);
			position[0].setEndPositionY(maxY);
			position[0].setDrawSpeed(speed);

			rend[0].sortingOrder = order;

			// The Player and this deck both record the dealt card as pair 1 or 2 of player pci, so
			// getCardValuePair can report it later.
			cardInHand.setPairLocation(pair, pci, position[0]);
			setCardValuePair(pair, pci, position[0].getCardNumber());

			if(EnableDebugMode)
				Debug.Log("PAIR " + pair + " / PLAYER " + (pci+1) + " / CARD " + position[0].getCardNumber());

			cardsRemainingOnDeck--;

			// This is true only while placing the last player's second card. It ends the deal and
			// makes isCardDistributedFromDeck return true.
			if(pair == 2 && secondPairCount == player-1)
			{
				isCardDistributed = true;
				isDistributionRestarted = true;
			}
		}
		else if(cardsRemainingOnDeck == 0)
		{
			if(EnableDebugMode)
				Debug.Log("Not enough cards on deck for distribution. (" + gameObject.name + ")");
		}
	}

	public void resetDraw()
	{
		isCardDraw = false;
	}

	public void resetDistribution()
	{
		// A new deal needs strictly more than two cards per player. With one deck and 8 players,
		// two deals leave 20 cards, which is more than 16, but a third leaves 4, so the else
		// branch opens the current pair instead.
		if(cardsRemainingOnDeck > CardSettings.getNumberOfPlayer() * 2)
		{
			isCardDistributed = false;
			isDistributionRestarted = false;
			firstPairCount = 0;
			secondPairCount = 0;
			TriggerSound.reset();
			distributeCard();
		}
		else
		{
			cardInHand.openCurrentPair(0);
			cardInHand.updatePairValues();

			if(EnableDebugMode)
				Debug.Log("Not enough cards on deck for distribution. (" + gameObject.name + ")");
		}
	}

	public void setName(string name)
	{
		// Appends with a space, so repeated calls keep growing the name.
		this.name = this.name + " " + name;
	}
	
	public string getName()
	{
		return name;
	}
	
	public string getMessageFromDeck()
	{
		return "This is CARD DECK from " + gameObject.name;
	}
	
	public bool isCardDrawFromDeck()
	{
		return isCardDraw;
	}

	public bool isCardDistributedFromDeck()
	{
		// Reports isDistributionRestarted, which turns true after the last card of a deal and
		// false when a new deal starts.
		return isDistributionRestarted;
	}

	public int getCardNumberFromDeck()
	{
		return cardDrawn;
	}

	public int newCardNumber(int max)
	{
		int randomNum = 0;
		bool repeatLoop = true;
		
		// Retries random indexes until it finds one not yet in numbers, and numbers is never
		// cleared. Callers check cardsRemainingOnDeck > 0 first, because once every value below
		// max is taken this loop cannot end. With 51 of 52 indexes used, each try succeeds only 1
		// time in 52.
		while(repeatLoop)
		{
			randomNum = UnityEngine.Random.Range(0, max); // Values from 0 to max-1
			
			if(!numbers.Contains(randomNum))
			{
				numbers.Add(randomNum);
				repeatLoop = false;
			}
		}
		
		return randomNum;
	}

	public int cardsRemaining()
	{
		return cardsRemainingOnDeck;
	}
}
