/*
 * Drives a level-select screen that shows one level's object group at a time, tracks it in
 * CurrentViewingLevel, and starts the matching scene load. Arrow keys or the public key handlers
 * step between levels 1 to 3. Each ShowLevelN method reads that level's PlayerPrefs lock flag to
 * decide whether the Play button or the lock image is shown. OnPlayPressed picks a scene from
 * CurrentViewingLevel and loads it through LoadLevelAsyn, whose AsyncOperation Update polls to
 * show a percentage. Escape leads to the shop through LoadShopScene, which also calls the Admob
 * interstitial.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectionManager : MonoBehaviour {
	public GameObject Level1Objs;
	public GameObject Level2Objs;
	public GameObject Level3Objs;
	public GameObject Level4Objs;
	public GameObject Level5Objs;
	public GameObject Level6Objs;
	public GameObject PlayButton;
	public GameObject Level2LockImage;
	public GameObject Level3LockImage;
	public GameObject Level4LockImage;
	public GameObject Level5LockImage;
	public GameObject Level6LockImage;
	/// <summary>
	/// Holds 1 to 6 after Start; the switch statements below key off it, and the arrow keys only
	/// move between 1 and 3.
	/// </summary>
	public int CurrentViewingLevel;
	/// <summary>
	/// Set by LoadLevelAsyn and cleared by Update once the load reports isDone.
	/// </summary>
	AsyncOperation loading_obj;
	public Text LoadingText;
	public GameObject LoadingObjects;
	/// <summary>
	/// Keeps LoadShopScene from starting a second shop load.
	/// </summary>
	bool Once = false;
	/// <summary>
	/// Set once a level load begins so that Escape cannot start the shop load alongside it.
	/// </summary>
	bool DisableBack = false;
	bool adBool = true;
	
	void Start ()
	{
		Time.timeScale = 1; // Takes game off starting pause

		// A missing CAN_SHOW_ADS key reads as 0, so adBool also becomes false on a fresh install.
		if ((PlayerPrefs.GetInt ("CAN_SHOW_ADS", 0) == 0) && adBool) {
						adBool = false;
				}

		// The ShowLevelN methods treat 0 as locked, so levels 4 to 6 show their lock image on
		// every start, whatever was stored before.
		PlayerPrefs.SetInt ("IS_LEVEL4_LOCKED", 0); // setting level numbers locked
		PlayerPrefs.SetInt ("IS_LEVEL5_LOCKED", 0);
		PlayerPrefs.SetInt ("IS_LEVEL6_LOCKED", 0);
		ShowLevel1Objs(); // show level 1 first
	}
	
	void Update ()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && DisableBack == false)
		{
			LoadShopScene(); // return to shop
			PlayButton.SetActive(false);
		}

		if (Input.GetKeyDown(KeyCode.RightArrow))
		{
			OnRightKeyPressed(); // changes level on right keypress
		}
		else if (Input.GetKeyDown(KeyCode.LeftArrow))
		{
			OnLeftKeyPressed(); // changes level on left keypress
		}

		if(loading_obj != null)
		{
			if(!loading_obj.isDone)
			{
				// Progress runs from 0 to 1, so 0.456 is truncated to 45 and shown as "45%".
				LoadingText.text = string.Empty + (int)(loading_obj.progress*100) + "%"; // displays loading progress text  
			}
			else
			{
				// Clearing the field stops the progress text from being updated after the load has
				// finished.
				loading_obj = null;
			}
		}
	}

	void ShowLevel1Objs()
	{
		CurrentViewingLevel = 1;
		Level1Objs.SetActive(true);
		Level2Objs.SetActive(false);
		Level3Objs.SetActive(false);
		Level4Objs.SetActive(false);
		Level5Objs.SetActive(false);
		Level6Objs.SetActive(false);
		// Level 1 has no lock flag, so Play is always enabled here.
		PlayButton.SetActive(true);
	}

	void ShowLevel2Objs()
	{
		CurrentViewingLevel = 2;
		Level1Objs.SetActive(false);
		Level2Objs.SetActive(true);
		Level3Objs.SetActive(false);
		Level4Objs.SetActive(false);
		Level5Objs.SetActive(false);
		Level6Objs.SetActive(false);
		// Locking and unlocking level stuff
		if(PlayerPrefs.GetInt ("IS_LEVEL2_LOCKED", 0) == 0)
		{
			// A stored value other than 0 or 1 matches neither branch, which leaves Play and the
			// lock image as they were.
			PlayButton.SetActive(false);
			Level2LockImage.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("IS_LEVEL2_LOCKED", 0) == 1)
		{
			PlayButton.SetActive(true);
			Level2LockImage.SetActive(false);
		}
	}

	void ShowLevel3Objs()
	{
		CurrentViewingLevel = 3;
		Level1Objs.SetActive(false);
		Level2Objs.SetActive(false);
		Level3Objs.SetActive(true);
		Level4Objs.SetActive(false);
		Level5Objs.SetActive(false);
		Level6Objs.SetActive(false);
		// Locking and unlocking level stuff
		if(PlayerPrefs.GetInt ("IS_LEVEL3_LOCKED", 0) == 0)
		{
			PlayButton.SetActive(false);
			Level3LockImage.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("IS_LEVEL3_LOCKED", 0) == 1)
		{
			PlayButton.SetActive(true);
			Level3LockImage.SetActive(false);
		}
	}
	
	void ShowLevel4Objs()
	{
		CurrentViewingLevel = 4;
		Level1Objs.SetActive(false);
		Level2Objs.SetActive(false);
		Level3Objs.SetActive(false);
		Level4Objs.SetActive(true);
		Level5Objs.SetActive(false);
		Level6Objs.SetActive(false);
		// Locking and unlocking level stuff
		if(PlayerPrefs.GetInt ("IS_LEVEL4_LOCKED", 0) == 0)
		{
			PlayButton.SetActive(false);
			Level4LockImage.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("IS_LEVEL4_LOCKED", 0) == 1)
		{
			PlayButton.SetActive(true);
			Level4LockImage.SetActive(false);
		}
	}

	void ShowLevel5Objs()
	{
		CurrentViewingLevel = 5;
		Level1Objs.SetActive(false);
		Level2Objs.SetActive(false);
		Level3Objs.SetActive(false);
		Level4Objs.SetActive(false);
		Level5Objs.SetActive(true);
		Level6Objs.SetActive(false);
		// Locking and unlocking level stuff
		if(PlayerPrefs.GetInt ("IS_LEVEL5_LOCKED", 0) == 0)
		{
			PlayButton.SetActive(false);
			Level5LockImage.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("IS_LEVEL5_LOCKED", 0) == 1)
		{
			PlayButton.SetActive(true);
			Level5LockImage.SetActive(false);
		}
	}
	
	void ShowLevel6Objs()
	{
		CurrentViewingLevel = 6;
		Level1Objs.SetActive(false);
		Level2Objs.SetActive(false);
		Level3Objs.SetActive(false);
		Level4Objs.SetActive(false);
		Level5Objs.SetActive(false);
		Level6Objs.SetActive(true);
		// Locking and unlocking level stuff
		if(PlayerPrefs.GetInt ("IS_LEVEL6_LOCKED", 0) == 0)
		{
			PlayButton.SetActive(false);
			Level6LockImage.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("IS_LEVEL6_LOCKED", 0) == 1)
		{
			PlayButton.SetActive(true);
			Level6LockImage.SetActive(false);
		}
	}
	
	public void OnRightKeyPressed()
	{
		// changes level from 1 -> 2 -> 3 -> 1 -> 2 ...etc
		switch (CurrentViewingLevel)
		{
			// No case handles 4 to 6, so if CurrentViewingLevel holds one of those values the key
			// does nothing.
			case 1:
				ShowLevel2Objs();
				break;
			case 2:
				ShowLevel3Objs();
				break;
			case 3:
				ShowLevel1Objs();
				break;
		}
	}
	
	public void OnLeftKeyPressed()
	{
		// changes level from 3 -> 2 -> 1 -> 3 -> 2 ...etc
		switch (CurrentViewingLevel)
		{
			// Wraps from level 1 back to 3, the reverse of the right-key cycle.
			case 1:
				ShowLevel3Objs();
				break;
			case 2:
				ShowLevel1Objs();
				break;
			case 3:
				ShowLevel2Objs();
				break;
		}
	}
	
	public void OnPlayPressed()
	{
		// loads the appropriate level scene on play button click (by mouse)
		switch (CurrentViewingLevel)
		{
			case 1:
				LoadScene1();
				// Only real level loads block Escape; the placeholder levels 4 to 6 leave it
				// enabled.
				DisableBack = true;
				break;
			case 2:
				LoadScene2();
				DisableBack = true;
				break;
			case 3:
				LoadScene3();
				DisableBack = true;
				break;
			case 4:
				print ("level 4 Coming Soon !");
				break;
			case 5:
				print ("level 5 Coming Soon !");
				break;
			case 6:
				print ("level 6 Coming Soon !");
				break;
		}
		// Runs for every value, including 4 to 6, so Play is hidden even when no load starts.
		PlayButton.SetActive(false); // disable play button whilst in level select
	}
	
	public void LoadLevelAsyn(string name) {
		// Loads the level specified
		loading_obj = Application.LoadLevelAsync (name);
		// Shows the loading UI whose text Update fills in.
		LoadingObjects.active = true;
	}
	
	public void LoadScene1()
	{
		// Loads scene 1
		LoadLevelAsyn("Scene1");
	}
	
	public void LoadScene2()
	{
		// Loads scene 2
		LoadLevelAsyn ("Scene2");
	}
	
	public void LoadScene3()
	{
		// Loads scene 3
		LoadLevelAsyn ("Scene3");
	}

	public void LoadShopScene()
	{
		// Loads the shop scene
		admob.Admob.Instance ().showInterstitial ();
		admob.Admob.Instance ().loadInterstitial ();
		if (Once == false) {
						Once = true;
						LoadLevelAsyn ("Shop");
				}
	}
}
