/*
 * Draws one image button in the bottom-right corner that drives the Facebook flow. If the player
 * is logged in, a press saves the hat43Unlocked flag, spawns a camera flash and starts a coroutine
 * that captures the screen and uploads it to me/photos. The upload's message depends on the scene
 * name. If the player is not logged in, the press starts a login instead. Start sizes the button
 * from the screen height and calls FB.Init, and every Facebook reply lands in Callback or
 * LoginCallback, which only record text. The remaining Call methods wrap other SDK requests and
 * take their parameters from the inspector string fields.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Facebook.MiniJSON;
using Facebook;

public sealed class FacebookScreenshot : MonoBehaviour
{
	public Texture inviteFriends;
	/// <summary>
	/// Height scale: screen height divided by 680, capped at 1, so the layout shrinks on short
	/// screens but never grows past its full size.
	/// </summary>
	public float SHP;
	public float ScreenHeight;
	public float ScreenWidth;
	public Vector2 guiSize;
	public Vector2 guiPos;
	public GameObject cameraFlash;
	public float buffer;
	public string levelName;
	public GUIStyle noGuiStyle;
	
	
	public string FriendSelectorTitle = string.Empty;
    public string FriendSelectorMessage = "Derp";
    public string FriendSelectorFilters = "[\"all\",\"app_users\",\"app_non_users\"]";
    public string FriendSelectorData = "{}";
    public string FriendSelectorExcludeIds = string.Empty;
    public string FriendSelectorMax = string.Empty;

    public string DirectRequestTitle = string.Empty;
    public string DirectRequestMessage = "Herp";
    private string DirectRequestTo = string.Empty;

    public string FeedToId = string.Empty;
    public string FeedLink = string.Empty;
    public string FeedLinkName = string.Empty;
    public string FeedLinkCaption = string.Empty;
    public string FeedLinkDescription = string.Empty;
    public string FeedPicture = string.Empty;
    public string FeedMediaSource = string.Empty;
    public string FeedActionName = string.Empty;
    public string FeedActionLink = string.Empty;
    public string FeedReference = string.Empty;
    public bool IncludeFeedProperties = false;
    /// <summary>
    /// Filled in Awake; it goes out with a feed post only when IncludeFeedProperties is set.
    /// </summary>
    private Dictionary<string, string[]> FeedProperties = new Dictionary<string, string[]>();

    public string PayProduct = string.Empty;

    public string ApiQuery = string.Empty;
    private string status = "Ready";
    private string lastResponse = string.Empty;
    public float PlayerLevel = 1;

    private Texture2D lastResponseTexture;
    
    public string Width = "800";
    public string Height = "600";
    public bool CenterHorizontal = true;
    public bool CenterVertical = false;
    public string Top = "10";
    public string Left = "10";

    public GUIStyle textStyle = new GUIStyle();
    private int buttonHeight = 60;
    private int mainWindowWidth = Screen.width - 30;
    private int mainWindowFullWidth = Screen.width;

    private bool isInit = true;
	void Start()
	{
		levelName = Application.loadedLevelName;
		ScreenHeight = Screen.height;
		ScreenWidth = Screen.width;
		// Example: a 340-pixel-high screen gives SHP 0.5, a 10-pixel buffer and a 50x37.5 button.
		// A 1080-high screen caps SHP at 1, giving a 100x75 button and a 20-pixel buffer from the
		// right and bottom edges.
		SHP = ScreenHeight / 680;
		if(SHP > 1)
		{
			SHP = 1;
		}
		buffer = 20 * SHP;
		guiSize.x = 100 * SHP;
		guiSize.y = 75 * SHP;
		guiPos.x = ScreenWidth - guiSize.x - buffer;
		guiPos.y = ScreenHeight - guiSize.y - buffer; 

        // FB.Init completes asynchronously; OnInitComplete logs the login state once it finishes.
        CallFBInit ();
	}
	
    private void CallFBInit()
    {
        FB.Init(OnInitComplete, OnHideUnity);
    }

    private void OnInitComplete()
    {
        Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
        isInit = true;
    }

    private void OnHideUnity(bool isGameShown)
    {
        Debug.Log("Is game showing? " + isGameShown);
    }

    private void CallFBLogin()
    {
        // Asks for the email and publish_actions permissions; the outcome arrives in
        // LoginCallback.
        FB.Login("email,publish_actions", LoginCallback);
    }

    void LoginCallback(FBResult result)
    {
        // An error takes priority; otherwise IsLoggedIn separates a cancelled dialog from a
        // success. Only lastResponse changes, so the player must press the button again to get the
        // hat and the screenshot.
        if (result.Error != null)
            lastResponse = "Error Response:\n" + result.Error;
        else if (!FB.IsLoggedIn)
        {
            lastResponse = "Login cancelled by Player";
        }
        else
        {
            lastResponse = "Login was successful!";
        }
    }

    private void CallFBLogout()
    {
        FB.Logout();
    }
	
    private void CallFBPublishInstall()
    {
		FB.PublishInstall(PublishComplete);
    }

    private void PublishComplete(FBResult result)
    {
        Debug.Log("publish response: " + result.Text);
    }

    private void CallAppRequestAsFriendSelector()
    {
        // maxRecipients stays null when FriendSelectorMax is empty or not a number. A parse
        // failure puts its message in status, and the request is still sent.
        int? maxRecipients = null;
        if (FriendSelectorMax != string.Empty)
        {
            try
            {
                maxRecipients = int.Parse(FriendSelectorMax);
            }
            catch (Exception e)
            {
                status = e.Message;
            }
        }
        // The comma-separated ids become the exclude list, which is passed after the filter
        // string; an empty field passes null.
        string[] excludeIds = FriendSelectorExcludeIds == string.Empty ? null : FriendSelectorExcludeIds.Split(',');

        FB.AppRequest(
            FriendSelectorMessage,
            null,
            FriendSelectorFilters,
            excludeIds,
            maxRecipients,
            FriendSelectorData,
            FriendSelectorTitle,
            Callback
        );
    }

    private void CallAppRequestAsDirectRequest()
    {
        // Without recipient ids the method throws ArgumentException before contacting Facebook.
        // Otherwise the comma-separated ids are sent as the recipient list.
        if (DirectRequestTo == string.Empty)
        {
            throw new ArgumentException("\"To Comma Ids\" must be specificed", "to");
        }

        FB.AppRequest(
            DirectRequestMessage,
            DirectRequestTo.Split(','),
            string.Empty,
            null,
            null,
            string.Empty,
            DirectRequestTitle,
            Callback
        );
    }

    private void CallFBFeed()
    {
        Dictionary<string, string[]> feedProperties = null;
        if (IncludeFeedProperties)
        {
            feedProperties = FeedProperties;
        }
        FB.Feed(
            FeedToId,
            FeedLink,
            FeedLinkName,
            FeedLinkCaption,
            FeedLinkDescription,
            FeedPicture,
            FeedMediaSource,
            FeedActionName,
            FeedActionLink,
            FeedReference,
            feedProperties,
            Callback
        );
    }

    private void CallFBPay()
    {
        FB.Canvas.Pay(
            PayProduct, "purchaseitem",
            1,              // quantity
            null, null,     // quantity min and max
            null,           // request ID
            null,           // pricepoint ID
            null,           // test currency
            null            // developer payload
        );
    }

    private void CallFBAPI()
    {
        FB.API(ApiQuery, HttpMethod.GET, Callback);
    }

    private void CallFBGetDeepLink()
    {
        FB.GetDeepLink(Callback);
    }

    /// <summary>
    /// Logs the level-achieved event with PlayerLevel as its value, then increments PlayerLevel:
    /// the first call sends 1, the second sends 2.
    /// </summary>
    public void CallAppEventLogEvent()
    {
        var parameters = new Dictionary<string, object>();
        parameters["fb_level"] = "Player Level";
        FB.AppEvents.LogEvent(
            "fb_mobile_level_achieved",
            PlayerLevel,
            parameters
        );
        PlayerLevel++;
    }

    public void CallCanvasSetResolution()
    {
        // Text that fails to parse falls back to 800x600 and zero offsets; for example, Width
        // "abc" gives 800.
        int width;
        if (!Int32.TryParse(Width, out width))
        {
            width = 800;
        }
        int height;
        if (!Int32.TryParse(Height, out height))
        {
            height = 600;
        }
        float top;
        if (!float.TryParse(Top, out top))
        {
            top = 0;
        }
        float left;
        if (!float.TryParse(Left, out left))
        {
            left = 0;
        }
        // The two centre flags choose the layout. Both set centres on both axes, one set centres
        // that axis and pins the other with Top or Left, and neither set pins both.
        if (CenterHorizontal && CenterVertical)
        {
            FB.Canvas.SetResolution(
                width,
                height,
                false,
                0,
                new FBScreen.Layout[] {
					FBScreen.CenterVertical(),
					FBScreen.CenterHorizontal()
				}
            );
        }
        else if (CenterHorizontal)
        {
            FB.Canvas.SetResolution(
                width,
                height,
                false,
                0,
                new FBScreen.Layout[] { FBScreen.Top(top), FBScreen.CenterHorizontal() }
            );
        }
        else if (CenterVertical)
        {
            FB.Canvas.SetResolution(
                width,
                height,
                false,
                0,
                new FBScreen.Layout[] { FBScreen.CenterVertical(), FBScreen.Left(left) }
            );
        }
        else
        {
            FB.Canvas.SetResolution(
                width,
                height,
                false,
                0,
                new FBScreen.Layout[] { FBScreen.Top(top), FBScreen.Left(left) }
            );
        }
    }

    private int TextWindowHeight
    {
        // Landscape uses the full screen height; any other orientation uses a fixed 85.
        get { return IsHorizontalLayout() ? Screen.height : 85; }
    }

    /// <summary>
    /// Awake runs before Start, so the style and feed properties are ready before any call uses
    /// them. Dictionary.Add throws on a duplicate key, so these entries must be added only once per
    /// component.
    /// </summary>
    private void Awake()
    {
        this.textStyle.alignment = TextAnchor.UpperLeft;
        this.textStyle.wordWrap = true;
        this.textStyle.padding = new RectOffset(10, 10, 10, 10);
        this.textStyle.stretchHeight = true;
        this.textStyle.stretchWidth = false;

        this.FeedProperties.Add("key1", new string[] { "valueString1" } );
        this.FeedProperties.Add("key2", new string[] { "valueString2", @"http://www.facebook.com" });
    }

	void OnGUI()
	{
		// A lower GUI.depth is drawn on top, so this button covers OnGUI output from scripts with
		// a higher depth.
		GUI.depth = -1;
		if(GUI.Button(new Rect(guiPos.x, guiPos.y, guiSize.x, guiSize.y), inviteFriends, noGuiStyle))
		{
			// Nothing in this block changes the login state, so a logged-in press never also
			// reaches the login branch below. The hat flag is saved before the screenshot starts,
			// so the unlock does not depend on the upload succeeding.
			if (FB.IsLoggedIn) 
			{
                PlayerPrefs.SetInt("hat43Unlocked", 1);
                PlayerPrefs.Save();
                Instantiate(cameraFlash, transform.position, Quaternion.identity);
                status = "Take screenshot";
                StartCoroutine(TakeScreenshot());
            }
            if(!FB.IsLoggedIn)
			{
				CallFBLogin ();
				status = "Login called";
			}
		}

        if (IsHorizontalLayout())
        {
            GUILayout.BeginHorizontal();
            GUILayout.BeginVertical();
            GUILayout.EndVertical();
            GUILayout.EndHorizontal();
        }
        
    }

    void Callback(FBResult result)
    {
        // The texture is cleared first so that an error or text reply never shows an old picture.
        // Only replies to queries containing /picture keep a texture; all other replies keep text.
        lastResponseTexture = null;
        // Some platforms return the empty string instead of null.
        if (!String.IsNullOrEmpty(result.Error))
        {
            lastResponse = "Error Response:\n" + result.Error;
        }
        else if (!ApiQuery.Contains("/picture"))
        {
            lastResponse = "Success Response:\n" + result.Text;
        }
        else
        {
            lastResponseTexture = result.Texture;
            lastResponse = "Success Response:\n";
        }
    }
	
	private IEnumerator TakeScreenshot()
	{
    	// Waiting for the end of the frame lets rendering finish, so ReadPixels copies the
    	// completed screen.
    	yield return new WaitForEndOfFrame();
		
    	int width = Screen.width;
    	int height = Screen.height;
    	// RGB24 without mipmaps, so the PNG has no alpha channel.
    	Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		
    	// Read screen contents into the texture
    	tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
    	tex.Apply();
		
		byte[] screenshot = tex.EncodeToPNG();
		Destroy(tex);
		
    	var wwwForm = new WWWForm();
    	// The image and message fields form the multipart body of the upload; the message is
    	// picked by the scene name read in Start.
    	wwwForm.AddBinaryData("image", screenshot, "RunFrostyRun.png");
		if(levelName == "Highscore")
		{
    		wwwForm.AddField("message", "Check out my crazy Highscore in Run Frosty Run!!");
		}
		else
		{
			wwwForm.AddField("message", "Check out my sweet hat i unlocked in Run Frosty Run!");
		}
    	// The upload's result arrives in Callback like any other API reply.
    	FB.API("me/photos", HttpMethod.POST, Callback, wwwForm);
	}

    private bool Button(string label)
    {
        return GUILayout.Button(label, GUILayout.MinHeight(this.buttonHeight), GUILayout.MaxWidth(this.mainWindowWidth));
    }

    private void LabelAndTextField(string label, ref string text)
    {
        GUILayout.BeginHorizontal();
        GUILayout.Label(label, GUILayout.MaxWidth(150));
        text = GUILayout.TextField(text);
        GUILayout.EndHorizontal();
    }
    
    
    private bool IsHorizontalLayout()
    {
        // ScreenOrientation.Landscape has the same value as LandscapeLeft, so only that
        // orientation counts here.
        return Screen.orientation == ScreenOrientation.Landscape;
    }
}
