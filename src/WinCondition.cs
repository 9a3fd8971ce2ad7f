/*
 * Resolves one round of a card game: the pair arrives through setCardPairValue and generatePair,
 * PLAY draws a card, and a countdown in Update decides the result. An unequal pair wins when the
 * draw falls strictly between its values in either order, while an equal pair needs a HI or LO bet
 * first. Results go into status, which OnGUI copies to the result texts on each pass before
 * drawing the shared custom dialog with the current opt code.
 */
using UnityEngine;

public class WinCondition : MonoBehaviour {
	public GUIText pair;
	public GUIText[] result;
	public GUIText hint;
    private static float timer = 0;
	
	#region DECLARE RANDOM NUMBER PAIR VARIABLES
	private int leftPair;
	private int rightPair;
	#endregion
	private int cardDrawn = 0;
	
	#region DECLARE BOOLEANS
	private bool isEqualPair;
	private bool isLocked1;
	private bool isLocked2;
	private bool isHi;
	private bool isLo;
	private bool isDrawed;
	#endregion
	
	/// <summary>
	/// Choice code for Scene.Dialog.showCustomDialog: 1 retry, 2 quit to menu, 3 result only, 4
	/// rematch.
	/// </summary>
	private int opt;
	
	public CardDeck deck;
	
	public GUISkin[] buttonSkins;
	private string[] status;
	public AudioSource[] sfx;
	public GameObject dialogBackground;
	public GUIText dialogMessage;
	/// <summary>
	/// In debug mode the pair is fixed by generateRandomPair, drawn cards are random and
	/// setCardPairValue stores nothing.
	/// </summary>
	public bool isDebugMode = true;
    void Start()
    {
    if(isDebugMode)
    {
    generateRandomPair();
    }
        // Registers this scene's dialog assets in Scene.Dialog's static fields before any GUI pass
        // can toggle the custom dialog.
        Scene.Dialog.setGameObjectBackground(dialogBackground);
        Scene.Dialog.setTextGUI(dialogMessage);
        Scene.Dialog.setCancelSFX(sfx[4]);
    timer = 0;
    status = new string[3];
    result[0].text = "Waiting...";
    result[1].text = " ";
    result[2].text = " ";
    }
	void Update()
	{
	if(timer > 0)
	{
	timer -= 0.25f;
	}
	
		// generateResult sets timer to 10 and each Update subtracts 0.25, so after 36 updates it
		// equals exactly 1 and the round resolves once; four more bring it to 0.
		if(timer == 1)
		{
		if(!isEqualPair) //START NOT EQUAL
		{
			// A tie with either card loses: with 3 and 10, drawing 7 wins while 10 or 12 loses.
			if(cardDrawn > leftPair && cardDrawn < rightPair) //IF WINNING
			{
			status[0] = "YOU WIN!";
			status[1] = " ";
			status[2] = " ";
 		    Player.earnScore();
			Debug.Log("Your cards will be no. " + leftPair + " & no. " + rightPair + ". You picked " + cardDrawn + ". YOU WIN!");
			sfx[2].Play();
			}
			else if(cardDrawn < leftPair && cardDrawn > rightPair) //IF REVERSE WIN
			{
			status[0] = "YOU WIN!";
			status[1] = " ";
			status[2] = " ";
			Player.earnScore();
			Debug.Log("Your cards will be " + leftPair + " & " + rightPair + ". You picked " + cardDrawn + ".\n YOU WIN!");
			sfx[2].Play();
			}
			else //IF DAMN WRONG
			{
			status[0] = " ";
			status[1] = "YOU LOSE.";
			status[2] = " ";
			Debug.Log("Your cards will be " + leftPair + " & " + rightPair + ". You picked " + cardDrawn + ". YOU LOSE.");
			sfx[3].Play();
			}
		}
		else //START EQUAL
		{
			// A drawn card equal to the pair loses whichever bet was made.
			if(isHi == true && cardDrawn > leftPair) 
			//IF WINNING
			{
			status[0] = "YOU WIN!";
			status[1] = " ";
			status[2] = " ";
			Player.earnScore();
			Debug.Log("Your cards will be " + leftPair + " & " + rightPair + ". You picked " + cardDrawn + " and you bet HIGH. YOU WIN!");
			sfx[2].Play();
			}
			else if(isLo == true && cardDrawn < leftPair) 
			//IF REVERSE WIN
			{
			status[0] = "YOU WIN!";
			status[1] = " ";
			status[2] = " ";
			Player.earnScore();
			Debug.Log("Your cards will be " + leftPair + " & " + rightPair + ". You picked " + cardDrawn + " and you bet LOW. YOU WIN!");
			sfx[2].Play();
			}
			else 
			//IF DAMN WRONG
			{
			status[0] = " ";
			status[1] = "YOU LOSE.";
			status[2] = " ";
			Debug.Log("YOU LOSE. :-(");
			sfx[3].Play();
			}
		}
		// Toggles the custom dialog with code 3 and no window, so no buttons appear and the status
		// strings carry the outcome.
		opt = 3;
		Scene.Dialog.toggleCustomDialog(string.Empty, false);
		hint.text = " Press NEXT to continue.";
		isDrawed = true;
		}
		
	}
	void OnGUI()
	{
	
	if(deck.cardsRemaining() > 0)
	{
	pair.text = leftPair + " and " + rightPair;
	displayButtons();
	}
	else
	{
	pair.text = result[0].text;
	hint.text = pair.text;
	}
	if(!Scene.Dialog.isDialogShowedUp())
	{
		result[0].text = status[0];
		result[1].text = status[1];
		result[2].text = status[2];
	}
	else
	{
	result[0].text = status[0];
	result[1].text = status[1];
	result[2].text = " ";
	}
	Scene.Dialog.showCustomDialog(opt);
	}
	public bool isCardDrawed()
	{
	return isDrawed;
	}
	
	void displayButtons()
	{
	// HI and LO are both drawn until one is clicked; a click clears the other's lock flag, and
	// that slot then draws PLAY through setPlayButton.
	if(isEqualPair == true && TriggerSound.isCardDistributed() == true)
	{
		if(isLocked1 == true && !Scene.Dialog.isDialogShowedUp())
		{
			GUI.skin = buttonSkins[1];
				if(GUI.Button(new Rect(Adjust.setX(18f, 32), Adjust.setY(6, 20), Adjust.setSquare(1.5f, 10), Adjust.setSquare(1.5f, 10)), "HI"))
				{
					if(isLocked2 == true)
					{
						sfx[1].Play();
						isLocked2 = false;
						isHi = true;
						hint.text = "You choose HIGH.";
					}
				}
		}
		else
		{
		setPlayButton();
		}
		if(isLocked2 == true && !Scene.Dialog.isDialogShowedUp())
		{
		GUI.skin = buttonSkins[2];
			if(GUI.Button(new Rect(Adjust.setX(18f, 32), Adjust.setY(10, 20), Adjust.setSquare(1.5f, 10), Adjust.setSquare(1.5f, 10)), "LO"))
			{
				if(isLocked1 == true)
				{
				sfx[1].Play();
					isLocked1 = false;
					isLo = true;
					hint.text = "you choose LOW.";
				}
			}
		}
		else
		{
		setPlayButton();
		}
	}
	// An unequal pair gets PLAY only until a card is drawn this round.
	if(isDrawed == false && isEqualPair == false && TriggerSound.isCardDistributed() == true)
	{
	setPlayButton();
	}
	}
	
	/// <summary>
	/// The parameters shadow the fields, so the log shows the values passed in even when debug mode
	/// discards them.
	/// </summary>
	public void setCardPairValue(int leftPair, int rightPair)
	{
	if(isDebugMode == false) 
	{
	this.leftPair = leftPair;
	this.rightPair = rightPair;
	}
	Debug.Log(leftPair + " - " + rightPair);
	}
    /// <summary>
    /// Works from the stored pair, so setCardPairValue has to run first; it resets bet and draw
    /// flags, and the third status line names the mode.
    /// </summary>
    public void generatePair()
    {

	if(leftPair == rightPair) //START EQUAL
	{
	isEqualPair = true;
	isLocked1 = true;
	isLocked2 = true;
	isHi = false;
	isLo = false;
	isDrawed = false;
	hint.text = "HI-LO mode. Choose a bet to win.";
	status[0] = " ";
	status[1] = " ";
	status[2] = "PAIR";
	}
	else //START NOT EQUAL
	{
	isEqualPair = false;
	isLocked1 = false;
	isLocked2 = false;
	isHi = false;
	isLo = false;
	isDrawed = false;
	hint.text = "Draw a card";
	status[0] = " ";
	status[1] = " ";
	status[2] = "DRAW CARD";
	}
    }
    public void generateRandomPair()
    {
	// Both values are fixed at 9, so only the equal branch below runs.
	leftPair = 9;
	rightPair = 9;
	if(leftPair == rightPair) //START EQUAL
	{
	isEqualPair = true;
	isLocked1 = true;
	isLocked2 = true;
	isHi = false;
	isLo = false;
	isDrawed = false;
	hint.text = "HI-LO mode. Choose a bet to win.";
	result[0].text = " ";
	result[1].text = " ";
	result[2].text = " ";
	}
	else //START NOT EQUAL
	{
	isEqualPair = false;
	isLocked1 = false;
	isLocked2 = false;
	isHi = false;
	isLo = false;
	isDrawed = false;
	hint.text = "Draw a card";
	result[0].text = " ";
	result[1].text = " ";
	result[2].text = " ";
	}
    }
    void generateResult()
    {
    deck.draw();
    if(isDebugMode)
    {
    cardDrawn = Random.Range(0,13);
    }
    else
    {
    cardDrawn = deck.getCardNumberFromDeck();
    }
	timer = 10f;
    }
	
	
   	void setPlayButton()
	{
		// PLAY is hidden while the custom dialog is open, but RETRY and QUIT below are drawn
		// regardless.
		if(!Scene.Dialog.isDialogShowedUp())
		{
			GUI.skin = buttonSkins[0];
			if(GUI.Button(new Rect(Adjust.setX(24f, 32), Adjust.setY(17, 20), Adjust.setWidth(2, 16), Adjust.setHeight(1.25f, 10)), "PLAY"))
			{
				generateResult();
				sfx[0].Play();
			}
		}
			GUI.skin = buttonSkins[3];
				if(GUI.Button(new Rect(Adjust.setX(26f, 32), Adjust.setY(1.05f, 20), Adjust.setSquare(1.25f, 10), Adjust.setSquare(1.25f, 10)), "RETRY"))
				{
				sfx[0].Play();
				opt = 1;
				Scene.Dialog.toggleCustomDialog("Restart the game?", true);
				}
			GUI.skin = buttonSkins[4];
				if(GUI.Button(new Rect(Adjust.setX(28f, 32), Adjust.setY(1.05f, 20), Adjust.setSquare(1.25f, 10), Adjust.setSquare(1.25f, 10)), "QUIT"))
				{
				sfx[0].Play();
				opt = 2;
				Scene.Dialog.toggleCustomDialog("Return to menu?", true);
				}
				
	}
	/// <summary>
	/// Sets the message and code 4 without toggling the dialog, so it appears only once something
	/// else opens it; YES then restarts and NO returns to the menu.
	/// </summary>
	public void showRematchDialog()
	{
	Scene.Dialog.setMessage("All cards have used up.\nREMATCH?");
	opt = 4;
	}
}
