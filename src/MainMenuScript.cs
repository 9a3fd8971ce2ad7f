/*
 * Runs the main menu. Start hands its sound effects and dim background to Scene.Dialog, loads
 * settings and registers this menu as Scene.Dialog.mainMenu. Update reapplies the dialog skin and
 * the menu panel layout each frame. OnGUI draws four buttons and then the game setup, exit and
 * tutorial dialogs. QUICK 2P stops the music, hides the banner, locks the buttons and starts the
 * game screen with two players, and Update then keeps showing the loading state.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour {
	
	public GUISkin buttonSkin;
	public GUISkin menuSkin;
	public GUITexture menuBackground;
	public GUITexture dimBackground;
	public AudioSource confirm, cancel, error, bgm;
	public TestAd ad;
	public GUIText status;
	/// <summary>
	/// Set by QUICK 2P and never cleared here; it blocks the first three buttons but not EXIT.
	/// </summary>
	private bool isButtonLocked;
	private int timer;
	// Use this for initialization
	void Start () {
		Scene.Dialog.setConfirmSFX (confirm);
		Scene.Dialog.setCancelSFX (cancel);
		Scene.Dialog.setErrorSFX (error);
		Scene.Dialog.setDimBackground (dimBackground);
		Scene.Dialog.loadSettings ();
		Scene.Dialog.mainMenu = this;
		status.text = " ";
		isButtonLocked = false;
	}
	
	// Update is called once per frame
	void Update () {
		Scene.Dialog.setDialogSkin (menuSkin, menuBackground);
		menuBackground.pixelInset = new Rect (Adjust.setX (0.0f, 16.0f), Adjust.setY (0.0f, 10.0f),
				Adjust.setWidth (5.0f, 16.0f), Adjust.setHeight (10.0f, 10.0f));
		// Also reacts to a level load started elsewhere. The 9999 inset stretches the dim texture
		// over the whole screen, and timer only counts frames.
		if (isButtonLocked || Application.isLoadingLevel) {
			timer++;
			status.text = "NOW LOADING...";
			dimBackground.pixelInset = new Rect (0.0f, 0.0f, 9999.0f, 9999.0f);
		}
		
	}
	
	void OnGUI(){
		GameSetupWindow ();
		Scene.Dialog.showGameSetupDialog ();
		Scene.Dialog.showExitDialog ();
		Scene.Dialog.showTutorialsDialog ();
	}
	
	void GameSetupWindow(){
		GUI.skin = buttonSkin;
		
		// GUI.Button runs before the lock check, so a locked button still draws and responds, but
		// its action is skipped.
		if (GUI.Button (new Rect (Adjust.setX (2.5f, 32.0f), Adjust.setY (2.0f, 20.0f), Adjust.setWidth (2.5f, 16.0f),
		                          Adjust.setHeight (1.05f, 10.0f)), "QUICK 2P") && !isButtonLocked) {
			bgm.Stop ();
			confirm.Play ();
			
			ad.hideBannerView();
			
			
			Scene.Dialog.hideAllDialogs ();
			status.text = "NOW LOADING...";
			isButtonLocked = true;
			status.fontSize = 32;
			Scene.runGameScreen ();
			dimBackground.pixelInset = new Rect (0.0f, 0.0f, 9999.0f, 9999.0f);
			CardSettings.setNumberOfPlayer (2);
		}
		
		GUI.skin = buttonSkin;
		
		
		if (GUI.Button (new Rect (Adjust.setX (2.5f, 32.0f), Adjust.setY (5.0f, 20.0f), Adjust.setWidth (2.5f, 16.0f),
		                          Adjust.setHeight (1.05f, 10.0f)), "CUSTOM MODE") && !isButtonLocked) {
			confirm.Play ();
			Scene.Dialog.toggleSetupDialog ();
		}
		
		GUI.skin = buttonSkin;
		
		if (GUI.Button (new Rect (Adjust.setX (2.5f, 32.0f), Adjust.setY (8.0f, 20.0f), Adjust.setWidth (2.5f, 16.0f),
		                          Adjust.setHeight (1.05f, 10.0f)), "TUTORIALS") && !isButtonLocked) {
			confirm.Play ();
			Scene.Dialog.toggleTutorialsDialog ();
		}
		
		GUI.skin = buttonSkin;
		
		if (GUI.Button (new Rect (Adjust.setX (2.5f, 32.0f), Adjust.setY (11.0f, 20.0f), Adjust.setWidth (2.5f, 16.0f),
		                          Adjust.setHeight (1.05f, 10.0f)), "EXIT")) {
			confirm.Play ();
			Scene.Dialog.toggleExitDialog ();
		}
		
	}
	
	/// <summary>
	/// Lets code holding this menu, such as Scene.Dialog through mainMenu, hide the banner.
	/// </summary>
	public void hideAd(){
		ad.hideBannerView ();
	}
}
