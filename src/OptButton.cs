/*
 * Options screen with three toggles (music, sound effects and the "MinGUI" setting), each stored
 * as 0 or 1 in PlayerPrefs. Start reads the saved values, computes layout from screen fractions
 * and picks the texture for each toggle. OnGUI only records a click in a flag; the following
 * Update flips the value, swaps the texture, clears the flag and saves. ScoreBox and SnowFlakeBox
 * read "MinGUI" at their own Start, so the change reaches them only when they next start.
 */
using UnityEngine;

public class OptButton : MonoBehaviour {
	private Vector2 musicLabelPos;
	private Vector2 musicOnPos;
	
	private Vector2 soundLabelPos;
	private Vector2 soundOnPos;
	private Vector2 soundOffPos;
	
	private Vector2 labelSize;
	private Vector2 onOffSize;
	
	public Texture MusicButton;
	public Texture SFXButton;
	public Texture GuiButton;
	
	public Texture MusicButtonOnSelected;
	public Texture MusicButtonOffSelected;
	public Texture MusicGUI;
	
	public Texture SFXButtonOnSelected;
	public Texture SFXButtonOffSelected;
	public Texture SFXGUI;
	
	public Texture MINGUITexture;
	
	public Texture GuiOn;
	public Texture GuiOff;
	
	public GUIStyle noGUIStyle;
	
	private float screenWidth;
	private float screenHeight;
	
	/// <summary>
	/// Layout values are fractions of screen width or height, not pixels; label and toggle share
	/// each row's y fraction.
	/// </summary>
	public float labelWidth = 0.4f;
	public float labelHeight = 0.2f;
	public float labelPosX = 0.05f;
	public float musicPosY = 0.25f;
	public float soundPosY = 0.50f;
	
	public float onPosX = 0.5f;
	public float offPosX = 0.75f;
	public float onOffWidth = 0.2f;
	public float onOffHeight = 0.2f;
	
	public int musicOn;
	public int SFXOn;
	public int GUIOn;
	
	public float buffer;
	public float SHP;
	public float minYPos;
	
	public bool musicButtonClicked;
	public bool SFXButtonClicked;
	
	public bool minGUIButtonClicked;
	
	// Use this for initialization
	void Start () {
		
		
		
		musicOn = PlayerPrefs.GetInt("MusicOn");
		SFXOn = PlayerPrefs.GetInt("SFXOn");
		GUIOn = PlayerPrefs.GetInt("MinGUI");
		
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		
		SHP = screenHeight / 680.0f;
		
		if(SHP > 1.0f)
			SHP = 1.0f;
		
		// buffer is the only value here scaled by the capped SHP; it spaces the third row below
		// the sound row.
		buffer = 10 * SHP;
		
		musicLabelPos.x = screenWidth * labelPosX;
		musicLabelPos.y = screenHeight * musicPosY;
		
		labelSize.x = screenWidth * labelWidth;
		labelSize.y = screenHeight * labelHeight;
		
		musicOnPos.x = screenWidth * onPosX;
		musicOnPos.y = screenHeight * musicPosY;
		
		onOffSize.x = screenWidth * onOffWidth;
		onOffSize.y = screenHeight * onOffHeight;
		
		
		soundLabelPos.x = screenWidth * labelPosX;
		soundLabelPos.y = screenHeight * soundPosY;
		
		// At 1280 by 720: SHP caps at 1, buffer 10, sound row y 360, label height 144, so the
		// third row sits at y 514.
		minYPos = soundLabelPos.y + labelSize.y + buffer;
		
		soundOnPos.x = screenWidth * onPosX;
		soundOnPos.y = screenHeight * soundPosY;
		
		// Stored value 1 shows the "Off" texture and 0 the "On" texture; any other stored value
		// leaves the texture assigned in the inspector.
		if(musicOn == 1)
		{ 
			MusicGUI = MusicButtonOffSelected;
		}
		
		if(musicOn == 0)
		{
			MusicGUI = MusicButtonOnSelected;
		}
		
		if(SFXOn == 1)
		{
			SFXGUI = SFXButtonOffSelected;
		}
		
		if(SFXOn == 0)
		{
			SFXGUI = SFXButtonOnSelected;
		}
		
		if(GUIOn == 1)
		{
			MINGUITexture = GuiOn;
		}
		
		if(GUIOn == 0)
		{
			MINGUITexture = GuiOff;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		// Each first block clears its click flag, which stops the paired block just below it from
		// seeing the same click and flipping the value straight back.
		if(musicButtonClicked && musicOn == 0)
		{
			musicOn = 1;
			MusicGUI = MusicButtonOffSelected;
			musicButtonClicked = false;
			
			PlayerPrefs.SetInt("MusicOn", musicOn);
			PlayerPrefs.Save();
		}
		
		if(musicButtonClicked && musicOn == 1)
		{
			musicOn = 0;
			MusicGUI = MusicButtonOnSelected;
			musicButtonClicked = false;
			
			PlayerPrefs.SetInt("MusicOn", musicOn);
			PlayerPrefs.Save();
		}
		
		if(SFXButtonClicked && SFXOn == 0)
		{
			SFXOn = 1;
			SFXGUI = SFXButtonOffSelected;
			SFXButtonClicked = false;
			
			PlayerPrefs.SetInt("SFXOn", SFXOn);
			PlayerPrefs.Save();
		}
		
		if(SFXButtonClicked && SFXOn == 1)
		{
			SFXOn = 0;
			SFXGUI = SFXButtonOnSelected;
			SFXButtonClicked = false;
			
			PlayerPrefs.SetInt("SFXOn", SFXOn);
			PlayerPrefs.Save();
		}
		
		// Same toggle pattern for the "MinGUI" key, which hides the score and snowflake boxes when
		// 1.
		if(minGUIButtonClicked && GUIOn == 0)
		{
			GUIOn = 1;
			MINGUITexture = GuiOn;
			minGUIButtonClicked = false;
			
			PlayerPrefs.SetInt("MinGUI", GUIOn);
			PlayerPrefs.Save();
		}
		
		if(minGUIButtonClicked && GUIOn == 1)
		{
			GUIOn = 0;
			MINGUITexture = GuiOff;
			minGUIButtonClicked = false;
			
			PlayerPrefs.SetInt("MinGUI", GUIOn);
			PlayerPrefs.Save();
		}
	}
	
	void OnGUI()
	{
		// Text for both labels comes from textures, so GUI.Box here draws images rather than
		// strings.
		GUI.depth = -1;
		
		//music label
		GUI.Box(new Rect(musicLabelPos.x, musicLabelPos.y, labelSize.x, labelSize.y), MusicButton, noGUIStyle);
		
		//music on
		if(GUI.Button(new Rect(musicOnPos.x, musicOnPos.y , onOffSize.x, onOffSize.y), MusicGUI, noGUIStyle))
		{
			musicButtonClicked = true;
		}
		
		//SFX label
		GUI.Box(new Rect(soundLabelPos.x, soundLabelPos.y, labelSize.x, labelSize.y), SFXButton, noGUIStyle);
		
		//SFX on
		if(GUI.Button(new Rect(soundOnPos.x, soundOnPos.y , onOffSize.x, onOffSize.y), SFXGUI, noGUIStyle))
		{
			SFXButtonClicked = true;
		}
		
		//GUI label
		GUI.Box(new Rect(soundLabelPos.x, minYPos, labelSize.x, labelSize.y), GuiButton, noGUIStyle);
		
		//GUI on
		if(GUI.Button(new Rect(soundOnPos.x, minYPos, onOffSize.x, onOffSize.y), MINGUITexture, noGUIStyle))
		{
			minGUIButtonClicked = true;
		}
	}
}
