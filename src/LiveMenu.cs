/*
 * Runs a Unity main menu: Start cleans up the saved PlayerPrefs flags, loads the saved counts into
 * static stats and clears the gem flags. OnGUI then rebuilds the level map on every call from
 * those saved strings, showing locks, cleared marks and a blinking highlight on the newest
 * unlocked level. Button handlers wired in the scene open and close the settings buttons, flip the
 * saved "MusicOn" and "SoundOn" flags, page through a three-image story and start scene loads,
 * whose progress Update draws on a bar. The static isLevelSelect and the isQuit field decide what
 * Escape and OnGUI show.
 */
using System;
using UnityEngine;

[Serializable]
public class LiveMenu : MonoBehaviour
{
	public Store store;

	/// <summary>
	/// Stays null until a levelLoad method or StoryFunc starts a load. Update draws the bar only
	/// once this is set.
	/// </summary>
	public AsyncOperation Loading;

	public AudioClip buttonClick;

	public GameObject loadingImg;

	public GameObject quitButton;

	public GameObject menuBtns;

	public GameObject storeGrafix;

	public GameObject storeCam;

	public GameObject playerCam;

	/// <summary>
	/// Update sets this object's x scale from Loading.progress.
	/// </summary>
	public GameObject LoadingBarFG;

	public GameObject oneImg;

	public GameObject TwoImg;

	public GameObject ThreeImg;

	public GameObject nextbtn;

	public GameObject previousbtn;

	public GameObject letsAttackAnim;

	/// <summary>
	/// The current story page. Start sets it to 0, and next and previous move it by one. Only the
	/// values 0, 1 and 2 start any animation, so other values change nothing on screen.
	/// </summary>
	public int storyImgCount;

	public GameObject SettingButton;

	public GameObject MoreButton;

	public GameObject ShareButton;

	public GameObject SoundButton;

	public GameObject MusicButton;

	public GameObject SoundButtonoff;

	public GameObject MusicButtonoff;

	public GameObject selectionIMG;

	[NonSerialized]
	public static bool isLevelSelect;

	/// <summary>
	/// Controls when a blink loop is started. OnGUI calls a level's normal method only while this
	/// is true, and every normal method clears it. Start sets it to true.
	/// </summary>
	public bool ishover;

	/// <summary>
	/// Set by Quitbutton and cleared by no. While it is true, OnGUI hides the menu controls and
	/// shows QuitPanel on every call.
	/// </summary>
	public bool isQuit;

	public bool isShow;

	public GameObject practice;

	public GameObject practiceHover;

	public GameObject level1;

	public GameObject level2;

	public GameObject level3;

	public GameObject level4;

	public GameObject level5;

	public GameObject level6;

	public GameObject level7;

	public GameObject level1hover;

	public GameObject level2hover;

	public GameObject level3hover;

	public GameObject level4hover;

	public GameObject level5hover;

	public GameObject level6hover;

	public GameObject level7hover;

	public GameObject level2lock;

	public GameObject level3lock;

	public GameObject level4lock;

	public GameObject level5lock;

	public GameObject level6lock;

	public GameObject level7lock;

	public GameObject level1clear;

	public GameObject level2clear;

	public GameObject level3clear;

	public GameObject level4clear;

	public GameObject level5clear;

	public GameObject level6clear;

	public GameObject level7clear;

	public GameObject generalButton;

	public GUISkin mySkin;

	public GameObject QuitPanel;

	public GameObject play;

	public GameObject playbuttn;

	public bool viewCompleted;
	/// <summary>
	/// Resets time scale and volume to 1, so the menu runs at normal speed and volume whatever the
	/// previous scene left them at.
	/// </summary>
	virtual public void Start()
	{
		Time.timeScale = 1f;
		AudioListener.volume = 1f;
		// A speed of -1 marks each settings button as closed. levelLoad reads the sign to decide
		// which way the next toggle plays.
		MoreButton.animation["MoreAnim"].speed = -1f;
		ShareButton.animation["ShareAnim"].speed = -1f;
		SoundButtonoff.animation["SoundAnim"].speed = -1f;
		SoundButton.animation["SoundAnim"].speed = -1f;
		MusicButtonoff.animation["MusicAnim"].speed = -1f;
		MusicButton.animation["MusicAnim"].speed = -1f;
		SettingButton.animation["SettingAnim"].speed = -1f;
		storyImgCount = 0;
		PlayerPrefs.SetInt("BannerShow", 1);
		ishover = true;

		// Each LEVEL key is rewritten to exactly "true" or "false". A missing key, or any other
		// stored value, becomes "false". OnGUI only tests these two strings, so a key holding
		// anything else would leave that level's objects untouched.
		if (PlayerPrefs.GetString("LEVEL2") == "true")
		{
			PlayerPrefs.SetString("LEVEL2", "true");
		}
		else
		{
			PlayerPrefs.SetString("LEVEL2", "false");
		}

		if (PlayerPrefs.GetString("LEVEL3") == "true")
		{
			PlayerPrefs.SetString("LEVEL3", "true");
		}
		else
		{
			PlayerPrefs.SetString("LEVEL3", "false");
		}

		if (PlayerPrefs.GetString("LEVEL4") == "true")
		{
			PlayerPrefs.SetString("LEVEL4", "true");
		}
		else
		{
			PlayerPrefs.SetString("LEVEL4", "false");
		}

		if (PlayerPrefs.GetString("LEVEL5") == "true")
		{
			PlayerPrefs.SetString("LEVEL5", "true");
		}
		else
		{
			PlayerPrefs.SetString("LEVEL5", "false");
		}

		if (PlayerPrefs.GetString("LEVEL6") == "true")
		{
			PlayerPrefs.SetString("LEVEL6", "true");
		}
		else
		{
			PlayerPrefs.SetString("LEVEL6", "false");
		}

		if (PlayerPrefs.GetString("LEVEL7") == "true")
		{
			PlayerPrefs.SetString("LEVEL7", "true");
		}
		else
		{
			PlayerPrefs.SetString("LEVEL7", "false");
		}

		if (PlayerPrefs.GetString("LEVEL8") == "true")
		{
			PlayerPrefs.SetString("LEVEL8", "true");
		}
		else
		{
			PlayerPrefs.SetString("LEVEL8", "false");
		}

		// Music and sound both default to "True" unless they are stored as exactly "False". Each
		// value is saved right away.
		if (PlayerPrefs.GetString("MusicOn") == "False")
		{
			PlayerPrefs.SetString("MusicOn", "False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("MusicOn", "True");
			PlayerPrefs.Save();
		}
	
		if (PlayerPrefs.GetString("SoundOn") == "False")
		{
			PlayerPrefs.SetString("SoundOn", "False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("SoundOn", "True");
			PlayerPrefs.Save();
		}
		// The SoundOn key drives the Music buttons and the MusicOn key drives the Sound buttons.
		// Update, OnGUI, no, sound and music all use this same pairing.
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			MusicButton.SetActive(true);
			MusicButtonoff.SetActive(false);
		}
		if (PlayerPrefs.GetString("SoundOn") == "False")
		{
			MusicButton.SetActive(false);
			MusicButtonoff.SetActive(true);
		}
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			SoundButton.SetActive(true);
			SoundButtonoff.SetActive(false);
		}
		if (PlayerPrefs.GetString("MusicOn") == "False")
		{
			SoundButtonoff.SetActive(true);
			SoundButton.SetActive(false);
		}
		
		// Sets a floor on the arrow count. A stored 10, or no saved value (which reads as 0),
		// becomes 24 and is saved. A stored 30 is kept as it is.
		if (PlayerPrefs.GetInt("noOfArrowss") < 24)
		{
			StatsControl.noOfArrows = 24;
			PlayerPrefs.SetInt("noOfArrowss", StatsControl.noOfArrows);
			PlayerPrefs.Save();
		
		}
		else
		{
			StatsControl.noOfArrows = PlayerPrefs.GetInt("noOfArrowss");
		}

		// These counts load as stored, and read as 0 when no value was ever saved.
		StatsControl.noOfSwords = PlayerPrefs.GetInt("noOfSwords");
		StatsControl.noOfHealthkit = PlayerPrefs.GetInt("noOfHealthKit");
		StatsControl.noOfCoins = PlayerPrefs.GetInt("totalCoins");

		// Every time the menu starts, all four gem flags and the gem counter are cleared.
		PlayerPrefs.SetString("gem1", "false");
		PlayerPrefs.SetString("gem2", "false");
		PlayerPrefs.SetString("gem3", "false");
		PlayerPrefs.SetString("gem4", "false");
		PlayerPrefs.Save();
		GameController.gemCounter = 0;
		// If the player came back while level select was open, the selection screen opens again.
		if (isLevelSelect == true)
		{
			selectionIMG.SetActive(true);
		}
	}

	/// <summary>
	/// Leaves the store view for level selection. It hides the store camera and graphics, brings
	/// back the player camera and turns this component back on.
	/// </summary>
	public virtual void StoreBtnFunc()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			// A click plays only when the saved "MusicOn" is "True". Every other handler uses the
			// same check, at a volume of 0.1 instead of 0.2.
			audio.PlayOneShot(buttonClick, 0.2f);
		}
	
		isLevelSelect = true;
		selectionIMG.SetActive(true);
		storeGrafix.SetActive(false);
		storeCam.SetActive(false);
		playerCam.SetActive(true);
		Time.timeScale = 1f;
		// playbutton switched the menu off for the store.
		enabled = true;
		// The last write wins, so "NextButton" ends up stored as 1.
		PlayerPrefs.SetInt("NextButton", 0);
		PlayerPrefs.SetInt("NextButton", 1);
	
	}

	public virtual void blockAds()
	{
	}

	virtual public void Update()
	{
		// Escape is ignored while all three story images are active, because the test passes as
		// soon as any one of them is inactive.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if ((oneImg.activeSelf == false) || (TwoImg.activeSelf == false) || (ThreeImg.activeSelf == false))
			{
				// In level select, Escape acts like back. Otherwise, with no selection screen and
				// no quit panel showing, it shows the menu buttons again, picking the on or off
				// version of each from the saved flags.
				if (LiveMenu.isLevelSelect)
				{
					back();
				}
				else if ((selectionIMG.activeSelf == false) && isQuit == false)
				{
				
					MoreButton.SetActive(true);
					ShareButton.SetActive(true);
				
					if (PlayerPrefs.GetString("SoundOn") == "True")
					{
						MusicButton.SetActive(true);
					}
					if (PlayerPrefs.GetString("SoundOn") == "False")
					{
						MusicButtonoff.SetActive(true);
					}
					if (PlayerPrefs.GetString("MusicOn") == "True")
					{
						SoundButton.SetActive(true);
					}
					if (PlayerPrefs.GetString("MusicOn") == "False")
					{
						SoundButtonoff.SetActive(true);
					}
				}
			}
		}

		if (Loading == null)
		{
			return;
		}
		// The bar's width follows load progress. For example, progress 0.5 gives an x scale of
		// 0.51, and 1.0 gives 1.02.
		LoadingBarFG.transform.localScale = new Vector2(Loading.progress * 1.02f, 1f);
	}

	/// <summary>
	/// Unity may call this several times per frame. Every branch reads PlayerPrefs again on each
	/// call, so a changed flag shows up on the next call.
	/// </summary>
	public virtual void OnGUI()
	{
		if (!isQuit)
		{
		
			// Draws a button with an empty label in the first custom style of mySkin, placed as a
			// fraction of the screen size. At 1280x720 its rect starts at (755.2, 446.4) and is
			// 192x72.
			if (!isLevelSelect && (GUI.Button(new Rect(Screen.width * 0.59f, Screen.height * 0.62f, Screen.width * 0.15f, Screen.height * 0.1f), string.Empty, mySkin.customStyles[0]) && !MoreButton.animation.IsPlaying("MoreAnim")))
			{
			}
		
			generalButton.SetActive(true);
		
		
		}
	
		else
		{
		
			// While the quit panel is up, these controls are hidden again on every call, so
			// nothing else can bring them back until no clears isQuit.
			generalButton.SetActive(false);
			QuitPanel.SetActive(true);
			MoreButton.SetActive(false);
			ShareButton.SetActive(false);
			playbuttn.SetActive(false);
		
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				MusicButton.SetActive(false);
			}
			if (PlayerPrefs.GetString("SoundOn") == "False")
			{
				MusicButtonoff.SetActive(false);
			}
			if (PlayerPrefs.GetString("MusicOn") == "True")
			{
				SoundButton.SetActive(false);
			}
			if (PlayerPrefs.GetString("MusicOn") == "False")
			{
				SoundButtonoff.SetActive(false);
			}
		}
	
		// A LEVELn value of "true" means level n is unlocked. Level n-1 then shows its cleared
		// mark and its normal and hover images are hidden. The highest unlocked level starts
		// blinking. For example, with LEVEL2 and LEVEL3 "true" and LEVEL4 "false", levels 1 and 2
		// show as cleared, levels 4 to 7 are locked, and level3normal starts the blink.
		if (PlayerPrefs.GetString("LEVEL2") == "false")
		{
			level2lock.SetActive(true);
			level2.SetActive(false);
		
			// While level 2 is still locked, the practice button blinks instead.
			if (ishover == true)
			{
				practiceNormalFunc();
			}
		}
		else if (PlayerPrefs.GetString("LEVEL2") == "true")
		{
			level2lock.SetActive(false);
			level1clear.SetActive(true);
			level1.SetActive(false);
			level1hover.SetActive(false);
		
			if (PlayerPrefs.GetString("LEVEL3") == "false")
			{
				if (ishover == true)
				{
					level2normal();
				}
			}
		
		
		}
	
		if (PlayerPrefs.GetString("LEVEL3") == "false")
		{
			level3lock.SetActive(true);
			level3.SetActive(false);
		
		}
		else if (PlayerPrefs.GetString("LEVEL3") == "true")
		{
			level3lock.SetActive(false);
			level2clear.SetActive(true);
			level2.SetActive(false);
			level2hover.SetActive(false);
		
			if (PlayerPrefs.GetString("LEVEL4") == "false")
			{
				if (ishover == true)
				{
					level3normal();
				}
			}
		
		}
	
		if (PlayerPrefs.GetString("LEVEL4") == "false")
		{
			level4lock.SetActive(true);
			level4.SetActive(false);
		
		}
		else if (PlayerPrefs.GetString("LEVEL4") == "true")
		{
			level4lock.SetActive(false);
			level3clear.SetActive(true);
			level3.SetActive(false);
			level3hover.SetActive(false);
		
		
		
			if (PlayerPrefs.GetString("LEVEL5") == "false")
			{
				if (ishover == true)
				{
					level4normal();
				}
			}
		
		}
	
		if (PlayerPrefs.GetString("LEVEL5") == "false")
		{
			level5lock.SetActive(true);
			level5.SetActive(false);
		
		}
		else if (PlayerPrefs.GetString("LEVEL5") == "true")
		{
			level5lock.SetActive(false);
			level4clear.SetActive(true);
			level4.SetActive(false);
			level4hover.SetActive(false);
		
			if (PlayerPrefs.GetString("LEVEL6") == "false")
			{
				if (ishover == true)
				{
					level5normal();
				}
			}
		
		}
	
		if (PlayerPrefs.GetString("LEVEL6") == "false")
		{
			level6lock.SetActive(true);
			level6.SetActive(false);
		
		}
		else if (PlayerPrefs.GetString("LEVEL6") == "true")
		{
			level6lock.SetActive(false);
			level5clear.SetActive(true);
			level5.SetActive(false);
			level5hover.SetActive(false);
		
			if (PlayerPrefs.GetString("LEVEL7") == "false")
			{
				if (ishover == true)
				{
					level6normal();
				}
			}
		
		}
	
		if (PlayerPrefs.GetString("LEVEL7") == "false")
		{
			level7lock.SetActive(true);
			level7.SetActive(false);
		
		}
		else if (PlayerPrefs.GetString("LEVEL7") == "true")
		{
			level7lock.SetActive(false);
			level6clear.SetActive(true);
			level6.SetActive(false);
			level6hover.SetActive(false);
		
			// LEVEL8 is the only key that shows level 7 as cleared, and it has no lock object of
			// its own.
			if (PlayerPrefs.GetString("LEVEL8") == "false")
			{
				if (ishover == true)
				{
					level7normal();
				}
			
			}
			else if (PlayerPrefs.GetString("LEVEL8") == "true")
			{
				level7clear.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Moves the story forward. Page 1 plays the first image out and the second in. Page 2 does the
	/// same for the second and third images, hides nextbtn and shows letsAttackAnim.
	/// </summary>
	virtual public void next()
	{
		storyImgCount++;
	
		if (storyImgCount == 1)
		{
			// Setting normalizedTime to 0 and speed to 1 plays the clip forward from its start.
			oneImg.animation["11Anim2"].normalizedTime = 0f;
			oneImg.animation["11Anim2"].speed = 1f;
			oneImg.animation.Play("11Anim2");
		
			TwoImg.animation["11Anim1"].normalizedTime = 0f;
			TwoImg.animation["11Anim1"].speed = 1f;
			TwoImg.animation.Play("11Anim1");
		
			previousbtn.SetActive(true);
			nextbtn.SetActive(true);
			letsAttackAnim.SetActive(false);
		}
		else if (storyImgCount == 2)
		{
			TwoImg.animation["11Anim2"].normalizedTime = 0f;
			TwoImg.animation["11Anim2"].speed = 1f;
			TwoImg.animation.Play("11Anim2");
		
			ThreeImg.animation["11Anim1"].normalizedTime = 0f;
			ThreeImg.animation["11Anim1"].speed = 1f;
			ThreeImg.animation.Play("11Anim1");
		
		
			nextbtn.SetActive(false);
			letsAttackAnim.SetActive(true);
		
		
		
		}
	}

	/// <summary>
	/// Undoes the matching next step by playing the same clips backward from their ends
	/// (normalizedTime 1, speed -1). For example, going from 2 to 1 reverses ThreeImg's 11Anim1 and
	/// TwoImg's 11Anim2.
	/// </summary>
	virtual public void previous()
	{
		storyImgCount--;
	
		if (storyImgCount == 0)
		{
			oneImg.animation["11Anim2"].normalizedTime = 1f;
			oneImg.animation["11Anim2"].speed = -1f;
			oneImg.animation.Play("11Anim2");
		
			TwoImg.animation["11Anim1"].normalizedTime = 1f;
			TwoImg.animation["11Anim1"].speed = -1f;
			TwoImg.animation.Play("11Anim1");
		
			previousbtn.SetActive(false);
			letsAttackAnim.SetActive(false);
		}
		else if (storyImgCount == 1)
		{
			ThreeImg.animation["11Anim1"].normalizedTime = 1f;
			ThreeImg.animation["11Anim1"].speed = -1f;
			ThreeImg.animation.Play("11Anim1");
		
			TwoImg.animation["11Anim2"].normalizedTime = 1f;
			TwoImg.animation["11Anim2"].speed = -1f;
			TwoImg.animation.Play("11Anim2");
		
			previousbtn.SetActive(true);
			nextbtn.SetActive(true);
			letsAttackAnim.SetActive(false);
		}
	
	
		
	}

	/// <summary>
	/// Opens or closes the settings buttons. Each clip plays forward when its speed is -1 and
	/// backward when it is 1, so the sign of the speed stores whether that button is open. Start
	/// sets every speed to -1, so the first call opens them all. Only speeds of exactly -1 or 1 are
	/// acted on.
	/// </summary>
	virtual public void levelLoad()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.1f);
		}
	
	
		if (SettingButton.animation["SettingAnim"].speed == -1f)
		{
			SettingButton.animation["SettingAnim"].normalizedTime = 0f;
			SettingButton.animation["SettingAnim"].speed = 1f;
			SettingButton.animation.Play("SettingAnim");
		}
		else if (SettingButton.animation["SettingAnim"].speed == 1f)
		{
			SettingButton.animation["SettingAnim"].normalizedTime = 1f;
			SettingButton.animation["SettingAnim"].speed = -1f;
			SettingButton.animation.Play("SettingAnim");

		}
		//setting buttons

		if (MoreButton.animation["MoreAnim"].speed == -1f)
		{
			MoreButton.animation["MoreAnim"].normalizedTime = 0f;
			MoreButton.animation["MoreAnim"].speed = 1f;
			MoreButton.animation.Play("MoreAnim");
		}
		else if (MoreButton.animation["MoreAnim"].speed == 1f)
		{
			MoreButton.animation["MoreAnim"].normalizedTime = 1f;
			MoreButton.animation["MoreAnim"].speed = -1f;
			MoreButton.animation.Play("MoreAnim");

		}
		//setting buttons

		if (ShareButton.animation["ShareAnim"].speed == -1f)
		{
			ShareButton.animation["ShareAnim"].normalizedTime = 0f;
			ShareButton.animation["ShareAnim"].speed = 1f;
			ShareButton.animation.Play("ShareAnim");
		}
		else if (ShareButton.animation["ShareAnim"].speed == 1f)
		{
			ShareButton.animation["ShareAnim"].normalizedTime = 1f;
			ShareButton.animation["ShareAnim"].speed = -1f;
			ShareButton.animation.Play("ShareAnim");

		}

		//setting buttons

		if (SoundButton.animation["SoundAnim"].speed == -1f)
		{
			SoundButton.animation["SoundAnim"].normalizedTime = 0f;
			SoundButton.animation["SoundAnim"].speed = 1f;
			SoundButton.animation.Play("SoundAnim");
		}
		else if (SoundButton.animation["SoundAnim"].speed == 1f)
		{
			SoundButton.animation["SoundAnim"].normalizedTime = 1f;
			SoundButton.animation["SoundAnim"].speed = -1f;
			SoundButton.animation.Play("SoundAnim");
			
		}
		//setting buttons
		
		if (SoundButtonoff.animation["SoundAnim"].speed == -1f)
		{
			SoundButtonoff.animation["SoundAnim"].normalizedTime = 0f;
			SoundButtonoff.animation["SoundAnim"].speed = 1f;
			SoundButtonoff.animation.Play("SoundAnim");
		}
		else if (SoundButtonoff.animation["SoundAnim"].speed == 1f)
		{
			SoundButtonoff.animation["SoundAnim"].normalizedTime = 1f;
			SoundButtonoff.animation["SoundAnim"].speed = -1f;
			SoundButtonoff.animation.Play("SoundAnim");
			
		}
		
		if (MusicButton.animation["MusicAnim"].speed == -1f)
		{
			MusicButton.animation["MusicAnim"].normalizedTime = 0f;
			MusicButton.animation["MusicAnim"].speed = 1f;
			MusicButton.animation.Play("MusicAnim");
		}
		else if (MusicButton.animation["MusicAnim"].speed == 1f)
		{
			MusicButton.animation["MusicAnim"].normalizedTime = 1f;
			MusicButton.animation["MusicAnim"].speed = -1f;
			MusicButton.animation.Play("MusicAnim");
			
		}
		//setting buttons
		
		if (MusicButtonoff.animation["MusicAnim"].speed == -1f)
		{
			MusicButtonoff.animation["MusicAnim"].normalizedTime = 0f;
			MusicButtonoff.animation["MusicAnim"].speed = 1f;
			MusicButtonoff.animation.Play("MusicAnim");
		}
		else if (MusicButtonoff.animation["MusicAnim"].speed == 1f)
		{
			MusicButtonoff.animation["MusicAnim"].normalizedTime = 1f;
			MusicButtonoff.animation["MusicAnim"].speed = -1f;
			MusicButtonoff.animation.Play("MusicAnim");
			
		}
	
	}

	/// <summary>
	/// Flips the saved "MusicOn" flag and swaps in the matching button. The click check reads the
	/// old value, so switching off clicks and switching on is silent.
	/// </summary>
	virtual public void sound()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			if (PlayerPrefs.GetString("MusicOn") == "True")
			{
				audio.PlayOneShot(buttonClick, 0.1f);
			}
		
			SoundButton.SetActive(false);
			SoundButtonoff.SetActive(true);
		
			// Replays the clip forward on the button just shown and leaves its speed at 1, so the
			// next levelLoad call plays it backward.
			SoundButtonoff.animation["SoundAnim"].normalizedTime = 0f;
			SoundButtonoff.animation["SoundAnim"].speed = 1f;
			SoundButtonoff.animation.Play("SoundAnim");
		
			PlayerPrefs.SetString("MusicOn", "False");
			PlayerPrefs.Save();
		}
		else
		{
			if (PlayerPrefs.GetString("MusicOn") == "True")
			{
				audio.PlayOneShot(buttonClick, 0.1f);
			}
		
			SoundButton.SetActive(true);
			SoundButtonoff.SetActive(false);
		
			SoundButton.animation["SoundAnim"].normalizedTime = 0f;
			SoundButton.animation["SoundAnim"].speed = 1f;
			SoundButton.animation.Play("SoundAnim");
		
			PlayerPrefs.SetString("MusicOn", "True");
			PlayerPrefs.Save();
		}
	}

	virtual public void showVideo()
	{
	}

	/// <summary>
	/// Flips the saved "SoundOn" flag and swaps the Music buttons. The click here still follows
	/// "MusicOn".
	/// </summary>
	virtual public void music()
	{
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			if (PlayerPrefs.GetString("MusicOn") == "True")
			{
				audio.PlayOneShot(buttonClick, 0.1f);
			}
		
			MusicButton.SetActive(false);
			MusicButtonoff.SetActive(true);
		
		
			MusicButtonoff.animation["MusicAnim"].normalizedTime = 0f;
			MusicButtonoff.animation["MusicAnim"].speed = 1f;
			MusicButtonoff.animation.Play("MusicAnim");
		
			PlayerPrefs.SetString("SoundOn", "False");
			PlayerPrefs.Save();
		}
		else
		{
			if (PlayerPrefs.GetString("MusicOn") == "True")
			{
				audio.PlayOneShot(buttonClick, 0.1f);
			}
		
			MusicButton.SetActive(true);
			MusicButtonoff.SetActive(false);
		
		
			MusicButton.animation["MusicAnim"].normalizedTime = 0f;
			MusicButton.animation["MusicAnim"].speed = 1f;
			MusicButton.animation.Play("MusicAnim");
		
			PlayerPrefs.SetString("SoundOn", "True");
			PlayerPrefs.Save();
		}
	}

	virtual public void yes()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.1f);
		}
		// Application.Quit has no effect inside the Unity editor.
		Application.Quit();
	}

	/// <summary>
	/// Closes the quit panel and clears isQuit, so OnGUI stops hiding the controls. It then shows
	/// the play, more and share buttons and the matching on or off version of each toggle.
	/// </summary>
	virtual public void no()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.1f);
		}
		isQuit = false;
		QuitPanel.SetActive(false);
		PlayerPrefs.SetInt("No", 1);
		MoreButton.SetActive(true);
		ShareButton.SetActive(true);
		playbuttn.SetActive(true);
	
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			MusicButton.SetActive(true);
		}
		if (PlayerPrefs.GetString("SoundOn") == "False")
		{
			MusicButtonoff.SetActive(true);
		}
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			SoundButton.SetActive(true);
		}
		if (PlayerPrefs.GetString("MusicOn") == "False")
		{
			SoundButtonoff.SetActive(true);
		}
	}

	virtual public void goToPractice()
	{
		// Loads build index 9 right away, without showing the loading image or setting Loading.
		Application.LoadLevel(9);
	}

	/// <summary>
	/// This method and practiceHoverFunc schedule each other every 0.4 seconds, which makes the
	/// practice button blink. Clearing ishover stops OnGUI from scheduling another chain.
	/// </summary>
	virtual public void practiceNormalFunc()
	{
		practiceHover.SetActive(false);
		practice.SetActive(true);
		Invoke("practiceHoverFunc", 0.4f);
		ishover = false;
	}

	virtual public void practiceHoverFunc()
	{
		practiceHover.SetActive(true);
		practice.SetActive(false);
		Invoke("practiceNormalFunc", 0.4f);
	}

	/// <summary>
	/// Each levelNnormal and levelhoverN pair schedules the other after 0.3 seconds, so one blink
	/// cycle lasts 0.6 seconds. The normal half clears ishover on every pass.
	/// </summary>
	virtual public void level1normal()
	{
		level1.SetActive(true);
		level1hover.SetActive(false);
		Invoke("levelhover1", 0.3f);
		ishover = false;
	}

	virtual public void level2normal()
	{
		level2.SetActive(true);
		level2hover.SetActive(false);
		Invoke("levelhover2", 0.3f);
		ishover = false;
	}

	virtual public void level3normal()
	{
		level3hover.SetActive(false);
		level3.SetActive(true);
		Invoke("levelhover3", 0.3f);
		ishover = false;
	}

	virtual public void level4normal()
	{
		level4.SetActive(true);
		level4hover.SetActive(false);
		Invoke("levelhover4", 0.3f);
		ishover = false;
	}

	virtual public void level5normal()
	{
		level5.SetActive(true);
		level5hover.SetActive(false);
		Invoke("levelhover5", 0.3f);
		ishover = false;
	}

	virtual public void level6normal()
	{
		level6.SetActive(true);
		level6hover.SetActive(false);
		Invoke("levelhover6", 0.3f);
		ishover = false;
	}

	virtual public void level7normal()
	{
		level7.SetActive(true);
		level7hover.SetActive(false);
		Invoke("levelhover7", 0.3f);
		ishover = false;
	}

	/// <summary>
	/// The hover half of the level 1 blink. It swaps in the hover image and hands back to
	/// level1normal.
	/// </summary>
	virtual public void levelhover1()
	{
		level1hover.SetActive(true);
		level1.SetActive(false);
		Invoke("level1normal", 0.3f);
	}

	virtual public void levelhover2()
	{
		level2hover.SetActive(true);
		level2.SetActive(false);
		Invoke("level2normal", 0.3f);
	}

	virtual public void levelhover3()
	{
		level3hover.SetActive(true);
		level3.SetActive(false);
		Invoke("level3normal", 0.3f);
	}

	virtual public void levelhover4()
	{
		level4hover.SetActive(true);
		level4.SetActive(false);
		Invoke("level4normal", 0.3f);
	}

	virtual public void levelhover5()
	{
		level5hover.SetActive(true);
		level5.SetActive(false);
		Invoke("level5normal", 0.3f);
	}

	virtual public void levelhover6()
	{
		level6hover.SetActive(true);
		level6.SetActive(false);
		Invoke("level6normal", 0.3f);
	}

	virtual public void levelhover7()
	{
		level7hover.SetActive(true);
		level7.SetActive(false);
		Invoke("level7normal", 0.3f);
	}

	/// <summary>
	/// Opens the store page in the system browser and does not leave the menu.
	/// </summary>
	virtual public void moregames()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.1f);
		}
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Studio%20Games&hl=en");
	}

	/// <summary>
	/// Closes level selection and brings back the player camera and menu buttons. "No" is written
	/// as 1 and then 0, so it ends up stored as 0.
	/// </summary>
	public virtual void back()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.1f);
		}
	
		isLevelSelect = false;
		selectionIMG.SetActive(false);
		PlayerPrefs.SetInt("No", 1);
		playerCam.SetActive(true);
		menuBtns.SetActive(true);
		PlayerPrefs.SetInt("No", 0);
	}

	public virtual void StoryFunc()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.1f);
		}
		// Until levelLoad1 has stored "han" under "pehliBar", the story images are shown. After
		// that, scene 1 loads directly.
		if (PlayerPrefs.GetString("pehliBar") != "han")
		{
			oneImg.SetActive(true);
			TwoImg.SetActive(true);
			ThreeImg.SetActive(true);
			nextbtn.SetActive(true);
			Time.timeScale = 1f;
		}
		else
		{
			loadingImg.SetActive(true);
			// Once Loading is set, Update draws this load's progress on the bar.
			Loading = Application.LoadLevelAsync(1);
			PlayerPrefs.SetInt("NextButton", 1);
		}
	}

	virtual public void levelLoad1()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.1f);
		}
	
		loadingImg.SetActive(true);
		// Marks the story as seen, so StoryFunc skips it from then on.
		PlayerPrefs.SetString("pehliBar", "han");
		PlayerPrefs.Save();
		Loading = Application.LoadLevelAsync(1);
	
	}

	virtual public void levelLoad2()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.1f);
		}
		loadingImg.SetActive(true);
		Loading = Application.LoadLevelAsync(2);
	}

	virtual public void levelLoad3()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.1f);
		}
		loadingImg.SetActive(true);
		// Store.weaponCount is reset before build index 4 loads.
		Store.weaponCount = 0;
		Loading = Application.LoadLevelAsync(4);
	}

	virtual public void levelLoad4()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.1f);
		}
		loadingImg.SetActive(true);
		Loading = Application.LoadLevelAsync(5);
	}

	virtual public void levelLoad5()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.1f);
		}
		loadingImg.SetActive(true);
		Loading = Application.LoadLevelAsync(7);
	}

	virtual public void levelLoad6()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.1f);
		}
		loadingImg.SetActive(true);
		Loading = Application.LoadLevelAsync(10);
	}

	virtual public void levelLoad7()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.1f);
		}
		loadingImg.SetActive(true);
		Loading = Application.LoadLevelAsync(11);
	}

	/// <summary>
	/// When run as a coroutine, it shows the large Android activity indicator and then yields once.
	/// </summary>
	virtual public System.Collections.IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0f);
	}
	
	/// <summary>
	/// Switches to the store view and turns off this component. That stops Update and OnGUI until
	/// StoreBtnFunc turns it back on.
	/// </summary>
	virtual public void playbutton()
	{
		storeCam.SetActive(true);
		play.SetActive(false);
		storeGrafix.SetActive(true);
		enabled = false;
	}

	virtual public void Quitbutton()
	{
		QuitPanel.SetActive(true);
		
		// isQuit lets OnGUI hide the menu controls while the panel shows. The "Quit" key is stored
		// for other code to read.
		isQuit = true;
		PlayerPrefs.SetInt("Quit", 1);
	}

	virtual public void Main()
	{
	}
}
