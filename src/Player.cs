using UnityEngine;

/// <summary>
/// Runs turns for up to 8 seats; players and the pair arrays are indexed 0 to 7, and player is
/// 1-based.
/// </summary>
public class Player : MonoBehaviour {
	
	public GUIText currentPlayer;
	public WinCondition status;
	//use feature: allows one player only to win score if true
	private bool isLast;
	//used to disable passing button.
	private bool isEnded;
	//used to indicate end game without finishing cards, due to rules.
	private bool isDrawed;
	//assign the players as GameObject.
	public GameObject[] players;
	//determine the card that will be positioned between players and the deck.
	public GameObject selected;
	//contains the player(s) scores, kept static so the value is not lost when toggling objects.
	private static int[] score;
	private static int scoreIndex;
	//positions for cards, default 8 and number of positions will change when the number of players is changed as well.
	public float[] cardPositions;
	//Device for creating cards with randomized value.
	public CardDeck deck;
	//Pile is where our cards are stored at the beginning of the game.
	public Pile pile;
	//contains values for pair cards.
	private int[] leftPair;
	private int[] rightPair;
	private CardPosition[] pair1;
	private CardPosition[] pair2;
	//skins if needed.
	public GUISkin buttonSkin;
	public GUITexture dimBackground;
	//sound effects for passing button only.
	public AudioSource sfx;
	//debug mode that will allow playing solitaire rather than multiple.
	public bool isDebugMode = true;
	//the number of player based on CardSettings.cs
	private int player = 1;
	
	// Use this for initialization
	void Start () {
		cardPositions = new float[CardSettings.getNumberOfPlayer ()];
		// This expects the players array to hold 8 entries, because seats above the player count
		// are moved off-screen in reverse order.
		deck.distribute (180, 1, players);
		deck.resetDraw ();
		isLast = false;
		isEnded = false;
		// For example, with 3 players the loop runs 5 times and parks seats 7 down to 3 at
		// 999,999,999.
		for (int x = 0; x < 8-CardSettings.getNumberOfPlayer (); x++) {
			players[7-x].transform.localPosition = new Vector3(999, 999, 999);
		}
		leftPair = new int[players.Length];
		rightPair = new int[players.Length];
		pair1 = new CardPosition[8];
		pair2 = new CardPosition[8];
		score = new int[players.Length];
		scoreIndex = 0;
		// score has players.Length entries but is filled for 8 indexes, so players must contain at
		// least 8 objects.
		for (int x = 0; x < 8; x++) {
			pair1[x] = new CardPosition();
			pair2[x] = new CardPosition();
			score[x] = 0;
		}
		Scene.Dialog.reset ();
		Scene.Dialog.setDialogButtonSkin (buttonSkin);
		Scene.Dialog.setDimBackground (dimBackground);
		Debug.Log ("Number of players in Player.cs: " + CardSettings.getNumberOfPlayer () + "/" + players.Length);
	}
	
	// Update is called once per frame
	void Update () {
		selected.transform.localPosition = players [player-1].transform.localPosition;
		
	}
	
	
	void OnGUI(){
		if (TriggerSound.isCardDistributed ()) {
			displayButtons ();
		}
		if (!Scene.Dialog.isDialogShowedUp ()) {
			// score is static and initialised in Start, so OnGUI must not run before Start has
			// been called.
			currentPlayer.text = "PLAYER: " + (player) + "\nWIN: " + score[scoreIndex];
		} else {
			currentPlayer.text = " ";
		}
	}
	
	private void displayButtons(){
		if (!isEnded) {
			// PASS appears only while no dialog is open; NEXT appears when a card draw is pending
			// and a dialog is showing.
			if (!status.isCardDrawed () || !Scene.Dialog.isDialogShowedUp ()) {
				if (deck.isCardDistributedFromDeck () && !Scene.Dialog.isDialogShowedUp()) {
					GUI.skin = buttonSkin;
					if (GUI.Button (new Rect (Adjust.setX (4.0f, 32.0f), Adjust.setY (17.0f, 20.0f), Adjust.setWidth (2.0f, 16.0f),
				                          Adjust.setHeight (1.25f, 10.0f)), "PASS")) {
						pass();
						sfx.Play();
					}
				}
			}
			else if(status.isCardDrawed ()) {
				GUI.skin = buttonSkin;
				if (GUI.Button (new Rect (Adjust.setX (14.0f, 32.0f), Adjust.setY (14.0f, 20.0f), Adjust.setWidth (2.0f, 16.0f),
			                          	Adjust.setHeight (1.25f, 10.0f)), "NEXT")) {
					pass();
					sfx.Play();
					deck.resetDraw();
					// While cards remain the dialog is reset for the next turn; at zero the game
					// ends and the rematch dialog shows instead.
					if(deck.cardsRemaining() != 0){
						Scene.Dialog.reset();
					}
					if(deck.cardsRemaining() == 0){
						isEnded = true;
						status.showRematchDialog();
					}
				}
			}
		}
	}
	
	private void pass(){
		// Moving from player p to p+1 closes the pair at index p-1 and opens index p; for example,
		// going from player 2 to 3 closes index 1 and opens index 2.
		if (player < CardSettings.getNumberOfPlayer ()) {
			player++;
			closeAllPair(player-2);
			openCurrentPair(player-1);
			updatePairValues();
		} else {
			player = 1;
			// isLast is set only after a full round when more than two cards per player remain;
			// with 2 players that means more than 4.
			if(deck.cardsRemaining() > CardSettings.getNumberOfPlayer()*2){
				isLast = true;
			}
			closeAllPair(CardSettings.getNumberOfPlayer()-1);
			deck.resetDistribution();
		}
		// scoreIndex follows the player who now has the turn, so earnScore credits that player.
		scoreIndex = player-1;
		if(isDebugMode){
			status.generateRandomPair();
		}
	}
	
	public void setPairLocation(int pair, int index, CardPosition position){
		// Any pair number other than 1 or 2 is ignored.
		switch (pair) {
		case 1:
			pair1[index] = position;
			break;
		case 2:
			pair2[index] = position;
			break;
		}
	}
	
	public void openCurrentPair(int index){
		pair1 [index].setDrawFromDeck (true);
		pair1 [index].enableReverseFlip (false);
		pair1 [index].setDrawSpeed (15.0f);
		pair1 [index].setAxisY (180);
		pair2 [index].setDrawFromDeck (true);
		pair2 [index].enableReverseFlip (false);
		pair2 [index].setDrawSpeed (15.0f);
		pair2 [index].setAxisY (180);
		
	}
	
	private void closeAllPair(int index){
		pair1 [index].setDrawFromDeck (false);
		pair1 [index].enableReverseFlip (true);
		pair1 [index].setDrawSpeed (15.0f);
		pair1 [index].setAxisY (0);
		pair2 [index].setDrawFromDeck (false);
		pair2 [index].enableReverseFlip (true);
		pair2 [index].setDrawSpeed (15.0f);
		pair2 [index].setAxisY (0);
	}
	
	public void updatePairValues(){
		leftPair [player-1] = deck.getCardValuePair (1, player-1);
		rightPair [player-1] = deck.getCardValuePair (2, player-1);
		status.setCardPairValue (leftPair [player-1], rightPair [player-1]);
		status.generatePair ();
		currentPlayer.text = "PLAYER: " + player + " (" + leftPair[player-1] + ", " + rightPair[player-1] + ")";
	}
	
	/// <summary>
	/// This is static and uses static state, so it credits the current Player turn without needing
	/// an instance.
	/// </summary>
	public static void earnScore(){
		score [scoreIndex]++;
	}
	
	public bool isLastPlayerFinished(){
		return isLast;
	}
	
	public void waitForNextPlayer(bool trigger){
		isLast = trigger;
	}
	
	public bool isGameEnded(){
		return isEnded;
	}
	
}
