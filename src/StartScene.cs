/*
 * Draws a full-screen title menu with a play button, two link buttons, an exit confirmation panel
 * and a sound toggle, all placed as fractions of the screen size. Escape switches between the menu
 * and the exit panel, and each press also shows an ad and loads the next one, after the ad wrapper
 * is started in Awake.
 */
using UnityEngine;

public class StartScene : MonoBehaviour {
	
	public GUISkin skin;
	public Texture  tex;
	
	
	/// <summary>
	/// Read once when the component is created, so later resolution changes do not move the
	/// buttons. For example, at 1280x720 the play button sits at (512, 568.8) with a size of
	/// 256x72.
	/// </summary>
	float w = Screen.width;
	float h = Screen.height;
	
	public bool  mute;
	public bool  unmute = true;
	
	public bool ExitGame;
	public bool Buttonyes;
	public bool ButtonNo;
	
	public string LevelName;	
	
	
	void Awake() 
	{
		// Runs in Awake so an ad is already loading before the first Escape press calls showAd.
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();
	}
	
	void Start()
	{
		ExitGame = false;		
		mute = false;
		unmute = true;
	}
	
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
						
			if (ExitGame == true){
				ExitGame = false;				
			}
			else{
				ExitGame = true;
			}
			
			StartApp.StartAppWrapper.showAd();
			StartApp.StartAppWrapper.loadAd();
		}
	}
	
	
	void OnGUI() 
	{
				
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), tex);
				
		if (ExitGame == false){

			// Button styles are taken by index from the skin, so its customStyles must hold at
			// least 17 entries.
			if(GUI.Button(new Rect(w*0.40f, h*0.79f, w*0.2f, h*0.1f),string.Empty, skin.customStyles[1]))
			{
				Application.LoadLevel(LevelName);
				
			}
			
			if(GUI.Button(new Rect(w*0.16f, h*0.86f, w*0.2f, h*0.1f),string.Empty, skin.customStyles[3]))
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
			}
			
			if(GUI.Button(new Rect(w*0.64f, h*0.85f, w*0.2f, h*0.1f),string.Empty, skin.customStyles[2]))
			{
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
			}		
		}
		
		if(ExitGame){
			
			GUI.Box(new Rect(w*0.23f, h*0.2f, w*0.55f, h*0.6f),string.Empty, skin.customStyles[6]);
			
			if(GUI.Button(new Rect(w*0.25f, h*0.43f, w*0.2f, h*0.1f),string.Empty, skin.customStyles[4]))
			{
				Application.Quit();
			}
			
			if(GUI.Button(new Rect(w*0.25f, h*0.55f, w*0.2f, h*0.1f),string.Empty, skin.customStyles[5]))
			{
				ExitGame = false;
			}
		}
		
		// mute and unmute are kept as opposites, so only one of the two toggle buttons at this
		// spot is drawn; AudioListener.pause stops or resumes all audio.
		if (mute && !	unmute){
			if(GUI.Button(new Rect(w*0.88f, h*0.04f, w*0.1f, h*0.1f),string.Empty, skin.customStyles[15]))
			{
				print ("UnMute");
				AudioListener.pause = false;
				mute = false;
				unmute = true;
			}
		}
		
		if (!mute && unmute){
			if(GUI.Button(new Rect(w*0.88f, h*0.04f, w*0.1f, h*0.1f),string.Empty, skin.customStyles[16]))
			{
				print ("Mute");
				AudioListener.pause = true;
				mute = true;
				unmute = false;
			}
		}
		
	}
	
}
