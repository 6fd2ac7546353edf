using UnityEngine;

/// <summary>
/// One shared settings asset. UI loads it through Resources.Load as "managerVarsContainer", so the
/// asset has to keep that name and live in a Resources folder. Changes made to a ScriptableObject
/// asset while in Play mode in the editor stay after play stops.
/// </summary>
public class managerVars : ScriptableObject {
	// All scripts that need to get data from this script, will search it over the class "managerVars"
	
	[SerializeField]
	public charactersData[] characters; //colour of the character, particles and animations. Also their price
	/// <summary>
	/// The title is split into two strings, small above and large below, and each has its own size
	/// and colour fields.
	/// </summary>
	[SerializeField]
	public string gameTitleSmall;  // name of the game, top half of the menu	

	[SerializeField]
	public string gameTitleLarge; //name of the game, bottom half of the menu CUT

	[SerializeField]
	public string inGameHoldText; // text for "hold screen to jump"
	[SerializeField]
	public string adMobInterstitialID; // AdMob interstitial ad Unit ID
	[SerializeField]
	public string adMobBannerID; // adMob banner Ad Unit ID
	/// <summary>
	/// UI.rate passes this string straight to Application.OpenURL, so it must be a complete link.
	/// </summary>
	[SerializeField]
	public string rateButtonUrl; // link to android or ios app store
	[SerializeField]
	public string leaderBoardID; // Google Play Game Leaderboard ID
	[SerializeField]
	public int smallTitleSize; // fontsize of game title
	[SerializeField] 
	public int largeTitleSize; // fontsize of main text "CUT"	

	[SerializeField]
	public int inGameHoldTextSize; // fontsize of "hold screen to jump"

	[SerializeField]
	public int showInterstitialAfter; // shows interstitial after x amount of deaths
	[SerializeField]
	public int bannerAdPoisiton; // position of banner

	[SerializeField]
	public Sprite playButton; // the sprite of the play button

	[SerializeField]
	public Sprite playButton2; // sprite of the button that is beside, when a different icon is wanted for the playbutton

	[SerializeField]
	public Sprite soundButtonActive; // sprite of teh sound button, When tapper grandients are wanted
	[SerializeField]
	public Sprite soundButtonPassive; // sprite of the sound button when it isnt on
	[SerializeField]
	public Sprite pauseButton; // Sprite of the settings button

	[SerializeField]
	public Sprite rateButton; // sprite for the rate button

	[SerializeField]
	public Sprite leaderBoardButton; // sprite for the play leaderboard button

	[SerializeField]
	public Sprite unlockCHButton; // sprite of the arrow for character select menu

	[SerializeField]
	public Sprite coinSprite; // sprite of the coin icon, in the shop.	

	[SerializeField]
	public Sprite shopBGImage; // the background image for the shop

	[SerializeField]
	public Sprite chSelectorSprite; // The spider going up and down the screens

	[SerializeField]
	public Sprite chestSprite; // unlocking levels icon
	[SerializeField]
	public Sprite splashImage; // if using a splash image, Sprite for this

	/// <summary>
	/// Color32 channels run from 0 to 255, and an alpha of 0 makes the colour fully transparent.
	/// </summary>
	[SerializeField]
	public Color32 shopTextColor1; // color of dice, chest and coin counter

	[SerializeField]
	public Color32 shopTextColor2; // the color of the text on teh shop buttons and level select chest opening scores

	[SerializeField]
	public Color32 inGameScoreColor; // color of inGamescore

	[SerializeField]
	public Color32 shopBgColor; // background color of the shop
	[SerializeField]
	public Color32 pauseBgColor; // background color for setting menu

	[SerializeField]
	public Color32 smallTitleColor; // colour of gameTitleSmall

	[SerializeField]
	public Color32 inGameHoldTextColor; // colour of inGameHoldText

	[SerializeField]
	public Color32 mainBgColor; // colour of the background
	[SerializeField]
	public Color32 frontWaveColor; // color of the front wave in the background
	[SerializeField]
	public Color32 backWaveColor; // color of the back wave in the background
	[SerializeField]
	public Color32[] largeTitleColors; // use different colors for a red to green gradient for example

	[SerializeField]
	public GameObject deathParticles; // particles if the player hits a trap

	[SerializeField]
	public Texture2D crouchTexture; // character avatar in shop and select page

	[SerializeField]
	public Texture2D characterDustTexture; // particles

	[SerializeField]
	public Texture2D frontWaveTexture; // front wave

	[SerializeField]
	public Texture2D backWaveTexture; // back wave

	[SerializeField]
	public AudioClip bgMusic; // music playing in the background

	[SerializeField]
	public AudioClip jumpSound; // sound of the player jumping

	[SerializeField]
	public AudioClip coinSound; // sound of picking up a coin

	[SerializeField]
	public AudioClip crouchSound; // sound of unlocking a level in the shop, with the chest

	[SerializeField]
	public AudioClip deathSound; // sound of the player dying

	[SerializeField]
	public AudioClip bridgeSound; // sound when the player lands on a bridge

	[SerializeField]
	public AudioClip bladeSound; // sound when the player is hit by a spinning razor

	[SerializeField]
	public AudioClip wallSound; // sound the player hits a wall

	[SerializeField]
	public bool interstitialActive; // determines if the interstitial is turned on or off

	[SerializeField]
	public bool bannerActive; // turns on banner ad

	[SerializeField]
	public bool rateButtonActive; // activates the rate button

	[SerializeField]
	public bool googlePlayServicesActive; //activates the googleplayservices, if you wanna add leaderboards
	[SerializeField]
	public bool showInGameFPS;

	[SerializeField]
	public bool splashActive; // Activates splash screen if needed
	[SerializeField]
	public float splashScreenTimer; // Lenght of the splashscreen

}
