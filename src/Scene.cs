/*
 * Switches between the game and menu scenes and draws the menu and in-game dialogs with Unity's
 * immediate-mode GUI. Dialog keeps all its state in static fields, so the setters for skin,
 * sounds, message text, background and dim texture must run before any toggle or show method uses
 * them. Toggle methods flip per-dialog flags and stretch or collapse the dim texture, while the
 * show methods are called on each GUI pass and draw only a dialog whose flag is set. Setup,
 * tutorials and exit exclude one another; the custom dialog has its own flag and buttons driven by
 * a choice code.
 */
using UnityEngine;

public class Scene : MonoBehaviour
{
static public void runGameScreen()
{
Application.LoadLevel("Test Scene");
}
static public void runMenuScreen()
{
Application.LoadLevel("Main Menu Scene");
}
public abstract class Dialog : MonoBehaviour 
{
/// <summary>
/// Used to hide the ad after a successful setup, so it has to be assigned before SAVE &amp; PLAY is
/// pressed.
/// </summary>
public static MainMenuScript mainMenu;
private static bool enableSetupDialog = false;
private static bool enableTutorialsDialog = false;
private static bool enableExitDialog = false;
private static bool enableCustomDialog = false;

/// <summary>
/// Set once a YES or NO click starts a scene load, so the custom dialog's buttons are not drawn
/// again until reset runs.
/// </summary>
private static bool hideButtons = false;

/// <summary>
/// Kept as strings because they back the setup text fields directly; they are parsed only when
/// loading settings and on SAVE &amp; PLAY.
/// </summary>
static string numberOfPlayers = "2";
static string numberOfDecks = "1";
static string hint = "GAME SETUP MENU";

static GUISkin skin;
static GUITexture texture;
static AudioSource confirm, cancel, error;
public static GUIText text;
public static GameObject background;
public static GUITexture dimBackground;

public static void loadSettings()
{
// PlayerPrefs.GetInt returns 0 for a missing key, and the setup dialog only saves 2 to 8, so 0
// here means nothing was saved yet; the deck count is read only when a player count exists.
if(PlayerPrefs.GetInt("PLAYERS") != 0)
{
Debug.Log("CHECKING LAST SAVED SETTINGS...");
numberOfPlayers = PlayerPrefs.GetInt("PLAYERS").ToString();
numberOfDecks = PlayerPrefs.GetInt("DECKS").ToString();
Debug.Log("SETTINGS LOADED.");
CardSettings.setNumberOfPlayer(int.Parse(numberOfPlayers));
CardSettings.setNumberOfDeck(int.Parse(numberOfDecks));
}
else
{
numberOfPlayers = "2";
numberOfDecks = "1";
Debug.Log("DEFAULT LOADED.");
CardSettings.setNumberOfPlayer(int.Parse(numberOfPlayers));
CardSettings.setNumberOfDeck(int.Parse(numberOfDecks));
}
}
/// <summary>
/// Clears every dialog flag and hideButtons without touching the dim texture or the background
/// position.
/// </summary>
public static void reset()
{
enableSetupDialog = false;
enableTutorialsDialog = false;
enableExitDialog = false;
enableCustomDialog = false;

hideButtons = false;
}
public static void setTextGUI(GUIText content)
{
text = content;
}
public static void setGameObjectBackground(GameObject content)
{
background = content;
}
public static void setDimBackground(GUITexture texture)
{
dimBackground = texture;
}
public static void setConfirmSFX(AudioSource source)
{
confirm = source;
}
public static void setCancelSFX(AudioSource source)
{
cancel = source;
}
public static void setErrorSFX(AudioSource source)
{
error = source;
}
public static void setDialogSkin(GUISkin custom)
{
skin = custom;
}
/// <summary>
/// Also keeps a texture; the one-argument overload leaves any earlier texture in place.
/// </summary>
public static void setDialogSkin(GUISkin custom, GUITexture bg)
{
skin = custom;
texture = bg;
}
public static void setDialogButtonSkin(GUISkin custom)
{
skin = custom;
}
public static void hideAllDialogs()
{
enableSetupDialog = false;
enableTutorialsDialog = false;
enableExitDialog = false;
}
/// <summary>
/// Hides the setup dialog if open, otherwise hides tutorials and exit and shows setup. A 9999 by
/// 9999 inset stretches the dim texture over the screen and a zero inset collapses it.
/// </summary>
public static void toggleSetupDialog()
{
//DIALOG RESET
if(enableSetupDialog == true)
{
enableSetupDialog = false;
dimBackground.pixelInset = new Rect(0, 0, 0, 0);
}
//SHOW DIALOG
else if(enableSetupDialog == false)
{
enableTutorialsDialog = false;
enableExitDialog = false;
enableSetupDialog = true;
dimBackground.pixelInset = new Rect(0, 0, 9999, 9999);
}
}
public static void toggleExitDialog()
{
//DIALOG RESET
if(enableExitDialog == true)
{
enableExitDialog = false;
dimBackground.pixelInset = new Rect(0, 0, 0, 0);
}
//SHOW DIALOG
else if(enableExitDialog == false)
{
enableSetupDialog = false;
enableTutorialsDialog = false;
enableExitDialog = true;
dimBackground.pixelInset = new Rect(0, 0, 9999, 9999);
}
}
/// <summary>
/// Unlike the other toggles this leaves the other three flags alone. With enableWindow false the
/// flag is set but the background and dim texture stay put, and the message is written whether the
/// dialog opens or closes.
/// </summary>
public static void toggleCustomDialog(string message, bool enableWindow)
{
//DIALOG RESET
if(enableCustomDialog == true)
{
enableCustomDialog = false;
dimBackground.pixelInset = new Rect(0, 0, 0, 0);
}
//SHOW DIALOG
else if(enableCustomDialog == false)
{
enableCustomDialog = true;
if(enableWindow == true)
{
background.transform.position = new Vector3(0,0,0);
dimBackground.pixelInset = new Rect(0, 0, 9999, 9999);
}
}
text.text = message;
}
public static void setMessage(string message)
{
text.text = message;
}
public static void toggleTutorialsDialog()
{
//DIALOG RESET
if(enableTutorialsDialog == true)
{
enableTutorialsDialog = false;
dimBackground.pixelInset = new Rect(0, 0, 0, 0);
}
//SHOW DIALOG
else if(enableTutorialsDialog == false)
{
enableSetupDialog = false;
enableExitDialog = false;
enableTutorialsDialog = true;
dimBackground.pixelInset = new Rect(0, 0, 9999, 9999);
}
}
/// <summary>
/// While hidden it restores the default heading, so a validation hint from a rejected attempt does
/// not carry into the next opening.
/// </summary>
public static void showGameSetupDialog()
{
if(enableSetupDialog == true)
{
GUILayout.BeginArea(new Rect(	Adjust.setX(11, 32),
Adjust.setY(0, 20),
Adjust.setWidth(10, 16),
Adjust.setHeight(10, 10)));
GUILayout.BeginVertical();
GUILayout.Space(Adjust.setSquare(1.5f, 15));
GUI.skin = skin;
GUILayout.Label(hint);
GUILayout.Space(Adjust.setSquare(0.5f,15));
GUILayout.BeginHorizontal();
GUI.skin = skin;
GUILayout.Label("Enter no. of players from 2 to 8:");
GUI.skin = skin;
// This writes to the shared skin's text field style, so every text field drawn with that skin
// afterward gets this width.
skin.textField.fixedWidth = Adjust.setWidth(6, 16);
// A max length of 1 keeps the player field to one character; the deck field below allows three.
numberOfPlayers = GUILayout.TextField (numberOfPlayers, 1);
GUILayout.Space(Adjust.setSquare(0.5f,15));
GUILayout.Space(Adjust.setSquare(0.5f,15));
GUILayout.Space(Adjust.setSquare(0.5f,15));
GUILayout.EndHorizontal();
GUILayout.Space(Adjust.setSquare(0.5f, 15));
GUILayout.BeginHorizontal();
GUI.skin = skin;
GUILayout.Label("Enter no. of decks from 1 to 100:");
GUI.skin = skin;
skin.textField.fixedWidth = Adjust.setWidth(6, 16);
numberOfDecks = GUILayout.TextField (numberOfDecks, 3);
GUILayout.Space(Adjust.setSquare(0.5f,15));
GUILayout.Space(Adjust.setSquare(0.5f,15));
GUILayout.Space(Adjust.setSquare(0.5f,15));
GUILayout.EndHorizontal();
GUILayout.Space(Adjust.setSquare(1f, 15));
GUILayout.BeginHorizontal();
displayButtonsForGameSetupMenu();
GUILayout.EndHorizontal();
GUILayout.EndVertical();
GUILayout.EndArea();
}
else 
{
hint = "GAME SETUP MENU";
}
}
/// <summary>
/// TouchScrollView opens a scroll view that EndScrollView closes further down, so the two calls
/// must stay paired inside this vertical group.
/// </summary>
public static void showTutorialsDialog()
{
if(enableTutorialsDialog == true)
{
GUILayout.BeginArea(new Rect(Adjust.setX(11, 32),
Adjust.setY(0, 20),
Adjust.setWidth(10, 16),
Adjust.setHeight(10, 10)));
GUILayout.BeginVertical();
GUILayout.Space(Adjust.setSquare(1.25f, 15));
scrollPosition = TouchScrollView(
new Rect(	Adjust.setX(25, 32),
Adjust.setY(0, 20),
Adjust.setWidth(16, 16), Adjust.setHeight(2, 10)), scrollPosition, ref scrollFinger);
GUILayout.Space(Adjust.setSquare(1.25f, 15));
GUI.skin = skin;
GUILayout.Label("HOW TO PLAY:\n\n");
GUI.skin = skin;
GUILayout.Label("\n- At every player's hand, you get a pair of cards.\n\n- Tap the \u0008PLAY\u0008 button during gameplay to draw a card.\n\n" +
"- To win the game, the card you've drawn must be between the pair. For example, you have a pair of Jack of Hearts and Ace of Spade. Your card must be higher than Ace and lower than Jack (Or should I say \"between Jack and \"Ace?) " +
"and if you did it right, you win.\n\n- In case you got a pair of a same card in the next turn, lets say you got an Eight of Spade and an Eight of Hearts, tap the \u0008HIGH\u0008 or \u0008LOW\u0008 button. Choose carefully! " +
"For example, if you choose \u0008HIGH\u0008, you must win the game by using a card you've drawn higher than the said pair.\n\n- Additionally, before the game start, at the \u0008GAME SETUP\u0008, set the number of players (offline only) and no. of decks before game start.");
GUILayout.Space(Adjust.setSquare(1f, 15));
GUILayout.EndScrollView();
GUILayout.Space(Adjust.setSquare(1f, 15));
GUILayout.BeginHorizontal();
GUILayout.Space(Adjust.setSquare(5.3f, 15));
displayButtonsForTutorialsMenu();
GUILayout.Space(Adjust.setSquare(5.3f, 15));
GUILayout.EndHorizontal();
GUILayout.Space(Adjust.setSquare(3, 15));
GUILayout.EndVertical();
GUILayout.EndArea();
}
}
public static void showExitDialog()
{
if(enableExitDialog == true)
{
GUILayout.BeginArea(new Rect(Adjust.setX(11, 32),
Adjust.setY(0, 20),
Adjust.setWidth(10, 16),
Adjust.setHeight(10, 10)));
GUILayout.BeginVertical();
GUILayout.Space(Adjust.setSquare(1.5f, 15));
GUILayout.Space(Adjust.setSquare(1.5f,15));
GUI.skin = skin;
GUILayout.Label("Are you sure?");
GUILayout.Space(Adjust.setSquare(1.5f,15));
GUILayout.Space(Adjust.setSquare(1.5f,15));
GUILayout.Space(Adjust.setSquare(1.5f,15));
GUILayout.BeginHorizontal();
displayButtonsForExitDialog();
GUILayout.EndHorizontal();

GUILayout.EndVertical();
GUILayout.EndArea();
}
}
/// <summary>
/// choice sets the buttons' effect: 1 and 4 load the game on YES, 2 loads the menu on YES, 4 also
/// loads the menu on NO, and 3 draws no buttons. Any other NO plays the cancel sound and closes the
/// dialog.
/// </summary>
public static void showCustomDialog(int choice)
{
if(enableCustomDialog == true)
{
if(choice != 3 && hideButtons == false)
{
GUI.skin = skin;
if(GUI.Button(new Rect(Adjust.setX(10f, 32), Adjust.setY(14f, 20), Adjust.setWidth(2, 16), Adjust.setHeight(1.25f, 10)),
"YES"))
{
text.text = "NOW LOADING...";
text.fontSize = 32;
if(choice == 2) 
{
runMenuScreen(); 
}
else if(choice == 1 || choice == 4) 
{ 
runGameScreen(); 
hideButtons = true;
}
}
GUI.skin = skin;
if(GUI.Button(new Rect(Adjust.setX(18f, 32), Adjust.setY(14f, 20), Adjust.setWidth(2, 16), Adjust.setHeight(1.25f, 10)),
"NO"))
{
if(choice == 4) 
{
text.text = "NOW LOADING...";
runMenuScreen();
text.fontSize = 32;
hideButtons = true;
}
else
{
cancel.Play();
enableCustomDialog = false;
}
}
}

}
else
{
// Runs on every call while the custom dialog is closed, keeping the dim texture collapsed and the
// background away from the origin where toggleCustomDialog places it.
dimBackground.pixelInset = new Rect(0, 0, 0, 0);
background.transform.position = new Vector3(666,666,666);
}
}
/// <summary>
/// For example players "9" passes the digit test but fails 9 &lt; 9 and shows the range hint; decks
/// "abc" fails TryParse; players "4" with decks "100" saves both, closes the dialog and loads the
/// game.
/// </summary>
static void displayButtonsForGameSetupMenu()
{
GUILayout.Space(Adjust.setSquare(2.25f, 15));
GUI.skin = skin;
GUI.skin.button.fixedWidth = Adjust.setWidth(3, 16);
GUI.skin.button.fixedHeight = Adjust.setHeight(1.25f, 10);
if(GUILayout.Button("SAVE & PLAY"))
{
// The one-character player field passes when its character is a digit, 0 through 9, before the
// range check; the deck field passes only text that int.Parse reads. Nothing is saved until both pass.
if(numberOfPlayers.Contains("0") || numberOfPlayers.Contains("1") || numberOfPlayers.Contains("2") || numberOfPlayers.Contains("3") || numberOfPlayers.Contains("4") || numberOfPlayers.Contains("5") || numberOfPlayers.Contains("6") || numberOfPlayers.Contains("7") || numberOfPlayers.Contains("8") || numberOfPlayers.Contains("9"))
{
if(int.Parse(numberOfPlayers) > 1 && int.Parse(numberOfPlayers) < 9)
{
if(int.TryParse(numberOfDecks, out _))
{
if(int.Parse(numberOfDecks) > 0 && int.Parse(numberOfDecks) < 101)
{
// Settings go both to PlayerPrefs, read by loadSettings later, and to CardSettings for the scene
// about to load.
confirm.Play();
enableSetupDialog = false;
PlayerPrefs.SetInt("PLAYERS",int.Parse(numberOfPlayers));
CardSettings.setNumberOfPlayer(int.Parse(numberOfPlayers));
PlayerPrefs.SetInt("DECKS",int.Parse(numberOfDecks));
CardSettings.setNumberOfDeck(int.Parse(numberOfDecks));
print("Players: " + numberOfPlayers + " - Decks: " + numberOfDecks);
Debug.Log("SAVING SETTINGS...");
dimBackground.pixelInset = new Rect(0, 0, 0, 0);
 runGameScreen(); 
mainMenu.hideAd();
}
else
{
error.Play();
hint = "Enter no. of decks range from 1 to 100 only!";
}	
}
else 
{
error.Play();
hint = "Enter valid character for the amount of deck! (Numbers only.)";
}
}
else
{
error.Play();
hint = "Enter no. of players range from 2 to 8 only!";
}
}
else
{
error.Play();
hint = "Enter valid character! (Numbers only.)";
}
}
GUILayout.Space(Adjust.setSquare(1.5f, 15));
GUI.skin = skin;
GUI.skin.button.fixedWidth = Adjust.setWidth(3, 16);
GUI.skin.button.fixedHeight = Adjust.setHeight(1.25f, 10);
// Cancel keeps the edited strings, so they reappear the next time the dialog opens.
if(GUILayout.Button("Cancel"))
{
cancel.Play();
enableSetupDialog = false;
dimBackground.pixelInset = new Rect(0, 0, 0, 0);
}
GUILayout.Space(Adjust.setSquare(2.25f, 15));
}
static void displayButtonsForTutorialsMenu()
{
GUI.skin = skin;
GUI.skin.button.fixedWidth = Adjust.setWidth(3, 16);
GUI.skin.button.fixedHeight = Adjust.setHeight(1.25f, 10);
if(GUILayout.Button("OK"))
{
confirm.Play();
enableTutorialsDialog = false;
dimBackground.pixelInset = new Rect(0, 0, 0, 0);
}
}
static void displayButtonsForExitDialog()
{
GUILayout.Space(Adjust.setSquare(2.25f, 16));
GUI.skin = skin;
GUI.skin.button.fixedWidth = Adjust.setWidth(3, 16);
GUI.skin.button.fixedHeight = Adjust.setHeight(1.25f, 10);
if(GUILayout.Button("YES"))
{
confirm.Play();
Application.Quit();
}
GUILayout.Space(Adjust.setSquare(1.5f, 16));
GUI.skin = skin;
GUI.skin.button.fixedWidth = Adjust.setWidth(3, 16);
GUI.skin.button.fixedHeight = Adjust.setHeight(1.25f, 10);
if(GUILayout.Button("NO"))
{
cancel.Play();
enableExitDialog = false;
dimBackground.pixelInset = new Rect(0, 0, 0, 0);
}
GUILayout.Space(Adjust.setSquare(2.25f, 16));
}
/// <summary>
/// Scroll offset carried between GUI passes; scrollFinger holds the id of the finger dragging it,
/// or -1.
/// </summary>
static Vector2 scrollPosition = Vector2.zero;
static private int scrollFinger = -1;
static Vector2 scrollPos = Vector2.zero; 
/// <summary>
/// Scrolls by finger drag within the scroll view. aFingerID tracks the finger that began inside
/// aScreenRect, and -1 means no finger. Vertical drag is added and horizontal drag is subtracted.
/// </summary>
static Vector2 TouchScrollView(Rect aScreenRect, Vector2 aScrollPos, ref int aFingerID)
{
GUI.skin = skin;
// The vertical scrollbar is always shown; the returned position is then moved by touch and handed
// back for the caller to store.
aScrollPos = GUILayout.BeginScrollView(aScrollPos, false, true);

foreach (Touch t in Input.touches) 
{ 
if (t.phase == TouchPhase.Began) 
{ 
Vector2 pos = t.position; 
// Touch positions count y from the bottom of the screen and GUI rects from the top, so y is
// flipped before the hit test.
pos.y = Screen.height - pos.y;
if (aScreenRect.Contains(pos))
aFingerID = t.fingerId; 
} 
else if (aFingerID == t.fingerId) 
{ 
Vector2 delta = t.deltaPosition;
aScrollPos.y += delta.y;
aScrollPos.x -= delta.x;
if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) 
{
aFingerID = -1;
}
}
}
return aScrollPos;
}
/// <summary>
/// Reports only the custom dialog's flag; the setup, tutorials and exit dialogs do not count.
/// </summary>
public static bool isDialogShowedUp()
{
return enableCustomDialog;
}
}
}
