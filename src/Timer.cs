/*
 * Counts a level timer down each frame, counts objects tagged "Lion" and "stag", and sets a win or
 * loss flag using thresholds that differ per named scene. Update sets the flags, saves a cleared
 * scene to PlayerPrefs and shows at most one ad. OnGUI reads the same flags to draw the countdown,
 * the pause button and the pause, win or loss overlays. Each overlay freezes play through
 * Time.timeScale.
 */
using UnityEngine;

public class Timer : MonoBehaviour {


	public Texture tex;
	public GUISkin skin;


	/// <summary>
	/// Read once when the component is created, so the menu rectangles keep that screen size; the
	/// countdown label reads Screen live instead.
	/// </summary>
	float w = Screen.width;
	float h = Screen.height;


	public float timer = 3f;
	public GUIText GUI_text;
	private int secondsLeft;

	public GameObject[] lion;
	public GameObject[] Stag;

	public bool GameFailed;
	public bool GameSucced;

	public bool GamePause;
	/// <summary>
	/// Static, so it is shared by every Timer; it caps ads at one until the next Awake resets it.
	/// </summary>
	static int count;
	public bool playunity;

	// Use this for initialization

	void Awake()
	{
		count = 0;
		GameFailed = false;
		GameSucced = false;
		GamePause = false;
	}
	void Start () {

		UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID",false);

		Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID",0);


		Heyzap.HZVideoAd.Fetch();
	}
	
	// Update is called once per frame
	void Update () {

		lion = GameObject.FindGameObjectsWithTag ("Lion");
		Stag = GameObject.FindGameObjectsWithTag ("stag");
	
		timer -= Time.deltaTime;

		// The cast truncates, so 2.7 seconds shows 2, and anything between -1 and 1 shows 0.
		secondsLeft = (int)timer;

		GUI_text.text = secondsLeft.ToString();

		if (Application.loadedLevelName == "Scene8") {

			// && binds tighter than ||, so this fails once the timer reaches 1 or the tag
			// condition holds. At exactly 1 both checks pass, so both flags can be set.
			if(timer <= 1 || lion.Length>=0 && Stag.Length<1)
			{
				GameFailed = true;
			}
			if(timer>=1 && Stag.Length>=1 && lion.Length<=0)
				
			{
				GameSucced = true;
			}

		}
		if (Application.loadedLevelName == "Scene10") {
			
			// The same pattern runs per scene with a different stag count: 2 here, 3 in Scene11, 2
			// in Scene12, 1 in Scene13 and Scene14.
			if(timer <= 1 || lion.Length>0 && Stag.Length<2)
			{
				
				
				GameFailed = true;
			}
			if(timer>=1 && Stag.Length>=2 && lion.Length ==0)
				
			{
				GameSucced = true;
			}
			
		}
		if (Application.loadedLevelName == "Scene11") {
			
			if(timer <= 1 || lion.Length>0 && Stag.Length<3)
			{
				
				
				GameFailed = true;
			}
			if(timer>=1 && Stag.Length>=3 && lion.Length ==0)
				
			{
				GameSucced = true;
			}
			
		}
		if (Application.loadedLevelName == "Scene12") {
			
			if(timer <= 1 || lion.Length>0 && Stag.Length<2)
			{
				
				
				GameFailed = true;
			}
			if(timer>=1 && Stag.Length>=2 && lion.Length ==0)
				
			{
				GameSucced = true;
			}
			
		}
		if (Application.loadedLevelName == "Scene13") {
			
			if(timer <= 1 || lion.Length>0 && Stag.Length<1)
			{
				
				
				GameFailed = true;
			}
			if(timer>=1 && Stag.Length>=1 && lion.Length ==0)
				
			{
				GameSucced = true;
			}
			
		}
		if (Application.loadedLevelName == "Scene14") {
			
			if(timer <= 1 || lion.Length>0 && Stag.Length<1)
			{
				
				
				GameFailed = true;
			}
			if(timer>=1 && Stag.Length>=1 && lion.Length ==0)
				
			{
				GameSucced = true;
			}
			
		}


		// Update never clears the flags, so they hold until a level load runs Awake again, and
		// this key is rewritten every frame after a win.
		if(GameSucced)
		{

			if(Application.loadedLevelName == "Scene8")
			{

				PlayerPrefs.SetInt("Scene8", 1);
			}

			
			if(Application.loadedLevelName == "Scene10")
			{
				
				PlayerPrefs.SetInt("Scene10", 1);
			}
			
			
			if(Application.loadedLevelName == "Scene11")
			{
				
				PlayerPrefs.SetInt("Scene11",1);
			}
			
			
			if(Application.loadedLevelName == "Scene12")
			{
				
				PlayerPrefs.SetInt("Scene12", 1);
			}
			if(Application.loadedLevelName == "Scene13")
			{
				
				PlayerPrefs.SetInt("Scene13", 1);
			}

		}

		if(GameFailed && count < 1 )
		{
			Admob.showInterstitial = true;
			count++;
		}
		
		// While no video is available, count stays 0, so this check repeats each frame until one
		// can be shown.
		if(GameSucced && count<1 && Heyzap.HZVideoAd.IsAvailable())
		{
			Heyzap.HZVideoAd.Show();
			
			count++;
		}
	}



	void OnGUI()
	{

		GUI.Label (new Rect(Screen.width*0.88f,Screen.height*0.03f,Screen.width*0.1f,Screen.height*0.1f)," "+secondsLeft.ToString(), skin.customStyles[17]);


		// When the button is not clicked, the else branch resets timeScale to 1 on every OnGUI
		// pass. Any overlay below then sets it back to 0 in the same pass.
		if (GUI.Button (new Rect (w*0.04f,h*0.04f,w*0.1f,h*0.1f),string.Empty,skin.customStyles[18]) ) {

			if(UnityEngine.Advertisements.Advertisement.IsReady()){
				
				UnityEngine.Advertisements.Advertisement.Show();
				
			}
			GamePause = !GamePause;
		} else {
			
			Time.timeScale = 1;
		}


		if(GameSucced)
		{

			
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),tex);
			
			GUI.Box(new Rect(w*0.23f,h*0.2f,w*0.55f,h*0.6f),string.Empty,skin.customStyles[11]);
			
			
			if( GUI.Button ( new Rect(w*0.4f,h*0.43f,w*0.2f,h*0.1f),string.Empty,skin.customStyles[10])){

				// Loads the next build index, so levels must sit in build order.
				Application.LoadLevel(Application.loadedLevel +1);

			}
			if( GUI.Button ( new Rect(w*0.4f,h*0.57f,w*0.2f,h*0.1f),string.Empty,skin.customStyles[9])){
				
				Application.LoadLevel(1);
				
			}
			
			// With timeScale 0, Time.deltaTime is 0, which stops the countdown.
			Time.timeScale = 0;
		}

		if(GameFailed)
		{
			Time.timeScale = 0;
			
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),tex);
			
			GUI.Box(new Rect(w*0.23f,h*0.2f,w*0.55f,h*0.6f),string.Empty,skin.customStyles[7]);
			
			
			if( GUI.Button ( new Rect(w*0.4f,h*0.43f,w*0.2f,h*0.1f),string.Empty,skin.customStyles[8])){
				
				// Reloading the scene runs Awake, which clears the flags and count.
				Application.LoadLevel(Application.loadedLevel);
				
			}
			
			if( GUI.Button ( new Rect(w*0.4f,h*0.57f,w*0.2f,h*0.1f),string.Empty,skin.customStyles[9])){
				
				Application.LoadLevel(1);
				
			}
			
		}

		if(GamePause && !GameSucced && !GameFailed)
		{
			
			Time.timeScale = 0;
			
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),tex);
			
			GUI.Box(new Rect(w*0.23f,h*0.2f,w*0.55f,h*0.6f),string.Empty,skin.customStyles[12]);
			
			
			if( GUI.Button ( new Rect(w*0.4f,h*0.39f,w*0.2f,h*0.1f),string.Empty,skin.customStyles[13])){

				// Clearing the flag lets the next OnGUI pass restore timeScale to 1.
				GamePause = false;
				
			}
			
			if( GUI.Button ( new Rect(w*0.4f,h*0.52f,w*0.2f,h*0.1f),string.Empty,skin.customStyles[8])){
				
				Application.LoadLevel(Application.loadedLevel);
				
			}
			
			if( GUI.Button ( new Rect(w*0.4f,h*0.64f,w*0.2f,h*0.1f),string.Empty,skin.customStyles[9])){
				
				Application.LoadLevel(1);
				
			}
		}

	}
}
