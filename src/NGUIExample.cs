/*
 * Drives the game's menu screens: it decides which NGUI panels are visible, slides the store, skin
 * and cash-shop windows in and out, and handles the sound, music and touch-control toggles. Awake
 * caches the shared test script and applies the saved music setting. Start hides the secondary
 * windows, caches the main camera and applies the saved sound setting, and Update keeps the
 * on-screen arrow buttons in step with the touch-control flag. Most methods use whether the dock
 * panel is active to tell the main menu from the result screen, and that decides whether closing a
 * window brings the result panel back. Shared game state lives in DravenexGame.instanciate and
 * Container.resetlevel, which several methods read and write.
 */
using UnityEngine;



using System.Collections;

using System.Collections.Generic;

using ChartboostSDK;


public class NGUIExample : MonoBehaviour
{
	public GameObject DockPanel;
	public GameObject Score;
	public GameObject Pocetcoins;
	public GameObject ProgressBar;
	public UIPanel resultPanel;
	public UIPanel storePanel;
	public UIPanel startPanel;
	public UIPanel NotEnoughCoinsPanel;
	public UIPanel Demo;
	public UIPanel CashopWindow1;
	public UIPanel CashopWindow2;
	public GameObject SkinWindow1;
	public GameObject SkinWindow2;
	public GameObject SkinWindow3;
	public GameObject SkinWindow4;
	/// <summary>
	/// X1, X2 and X3 are the indicators switched by the touch-control, sound-effect and menu-music
	/// toggles in that order.
	/// </summary>
	public GameObject X1;
	public GameObject X2;
	public GameObject X3;
	public JumpAnim JumpAnimScript;
	public GameObject SettingsPanel;
	public UIButton homeButton;
	public UIButton storeButton;
	public UIButton resultButton;
	public GameObject MainCamera;
	public GameObject GamePausedPanel;
	public GameObject FreeCoins;
	
	bool restartStarted =false;

	public AudioSource audiowindu;
	/// <summary>
	/// Filled from Camera2.testscript in Awake; GoToStartPanel and TouchControll dereference it, so
	/// they rely on Awake having run.
	/// </summary>
	test testscript;
	/// <summary>
	/// Assigned only in Start, so ShowMainMenuu and GoToStartPanel need Start to have run before
	/// they are called.
	/// </summary>
	Camera maincamera;

	/// <summary>
	/// These three toggle flags start false in every new instance and are never loaded from
	/// PlayerPrefs, so they can disagree with the saved settings.
	/// </summary>
	bool soundMuted;
	bool settingsShown;
	bool touchControlOn;
	public   AudioSource MenuMusicObject;
	bool fromresult;
	
	
/// <summary>
/// Container.resetlevel is 1 when the scene reloads straight into play, so the menu is hidden
/// after the panels below are reset.
/// </summary>
void Start()
	{
		//###### Here we hide things ######
		//###### We also show things ######
		
		//###### Skin Panels ######
		if(SkinWindow1.activeInHierarchy)
		{
			SkinWindow1.SetActive(false);
		}
		
		if(SkinWindow2.activeInHierarchy)
		{
			SkinWindow2.SetActive(false);
		}
		
		if(SkinWindow3.activeInHierarchy)
		{
			SkinWindow3.SetActive(false);
		}
		
		if(SkinWindow4.activeInHierarchy)
		{
			SkinWindow4.SetActive(false);
		}
		
		//###### Panels ######
		if(storePanel.gameObject.activeInHierarchy)
		{
			storePanel.gameObject.SetActive(false);
		}
		
		if(resultPanel.gameObject.activeInHierarchy)
		{
			resultPanel.gameObject.SetActive(false);
		}
		if(CashopWindow1.gameObject.activeInHierarchy)
		{
			CashopWindow1.gameObject.SetActive(false);
		}
		if(CashopWindow2.gameObject.activeInHierarchy)
		{
			CashopWindow2.gameObject.SetActive(false);
		}
		// Dock and progress bar are forced on so the scene opens in the main-menu layout that the
		// dock checks elsewhere depend on.
		if(!DockPanel.gameObject.activeInHierarchy)
		{
			DockPanel.gameObject.SetActive(true);
		}
		if(!ProgressBar.gameObject.activeInHierarchy)
		{
			ProgressBar.gameObject.SetActive(true);
		}
		if(Container.resetlevel==1)
		{
			HideMainMenu();
		}

		maincamera = Camera.main; 

		//Sounds
		if(PlayerPrefs.GetInt ("sound")==0)
		{
			// In "sound", 0 means sound on and 1 means muted, and vypnisound takes true to mute. A
			// missing key reads as 0, so sound starts on.
			vypnisound (false);
		}else
		if(PlayerPrefs.GetInt ("sound")==1)
		{
			vypnisound (true);
		}
	}

	/// <summary>
	/// The outgoing panel plays its exit clip while the incoming one is placed at world x=500,
	/// activated and given its entry clip; the left-arrow version is the same but starts the
	/// incoming panel at x=-500.
	/// </summary>
	private void DravenexAnimationSwapRightArrow(UIPanel SuchaciPanel, UIPanel NextPanel, string suchanimationName , string dostreduanim)
	{
		SuchaciPanel.animation.Play (suchanimationName);
		NextPanel.transform.position= new Vector3(500,0,0);
		NGUITools.SetActive(NextPanel.gameObject,true);
		NextPanel.animation.Play (dostreduanim);
	}
	private void DravenexAnimationSwapLeftArrow(UIPanel SuchaciPanel, UIPanel NextPanel, string suchanimationName , string dostreduanim)
	{
		SuchaciPanel.animation.Play (suchanimationName);
		NextPanel.transform.position= new Vector3(-500,0,0);
		NGUITools.SetActive(NextPanel.gameObject,true);
		NextPanel.animation.Play (dostreduanim);
	}



	#region Change Cash_Shop Panels
	public void GoToCashShop1WithPopAnimation()
	{
		NGUITools.SetActive(CashopWindow1.gameObject,true);
		// The isInited guard makes the cash shop initialize only on its first opening.
		if(!DravenexCashShop.isInited)
		{
			DravenexCashShop.init();
		}
	}
	public void DravenexAnimationSwapRightArrowMove()
	{
		DravenexAnimationSwapRightArrow(CashopWindow1, CashopWindow2,"such_do_lava","z 500 na 0");
	}
	public void DravenexAnimationSwapLeftArrowMove()
	{
		DravenexAnimationSwapLeftArrow(CashopWindow2, CashopWindow1,"such_do_prava","z minus500 na 0");
	}
	#endregion
	public void GoToStartPanel() {
		// The subed flag ensures the Chartboost handlers are attached once, so repeated returns to
		// the start panel don't add duplicate subscriptions that would each fire per event.
		if(!DravenexGame.instanciate.subed)
		{
			Chartboost.didFailToLoadInterstitial += DravenexGame.instanciate.ad.OnCHBFailCashe;
			Chartboost.didCloseInterstitial += DravenexGame.instanciate.ad.Oninterstitialclosed;
			DravenexGame.instanciate.subed=true;
		}
		// Leaving a paused game restores timeScale to 1 and hides the pause panel; without this
		// the menu would come up with the game still frozen.
		if(GamePausedPanel.activeInHierarchy)
		{
			Time.timeScale=1;
			GamePausedPanel.SetActive(false);
		}
		ShowMainMenuu();
		// The arrow swaps leave the cash-shop windows at world x of 500 or -500, so both are
		// recentred before they are next opened.
		CashopWindow1.transform.position = new Vector3(0,0,0);
		CashopWindow2.transform.position = new Vector3(0,0,0);
		// The score is zeroed and the display refreshed, and powerups are blocked until play
		// resumes.
		LevelSpawn.Score =0;
		scoreshower.i.UpdateScore();
		DravenexGame.instanciate.CanUsePowerups = false;
		
		// Camera and background are put back to their menu positions before levels and the test
		// script are reset.
		maincamera.transform.position = new Vector3 (0,0,-4);
		maincamera.GetComponentInChildren<background>().gameObject.transform.localPosition = new Vector3(0,19.2888f,4);
		DravenexGame.ResetLevelsFire ();
		testscript.ResetDoMainMenu ();
		DravenexGame.instanciate.life1.enabled = false;
		DravenexGame.instanciate.life2.enabled = false;
	}


	
	public void ExitCash_Shop()
	{
		// An inactive dock means the shop was opened from the result screen, so only that branch
		// reactivates the result panel; both branches hide and recentre the two windows and show
		// FreeCoins.
		if(!DockPanel.activeInHierarchy)
		{
			CashopWindow1.gameObject.SetActive(false);
			CashopWindow2.gameObject.SetActive(false);
			CashopWindow1.transform.position = new Vector3(0,0,0);
			CashopWindow2.transform.position = new Vector3(0,0,0);
			resultPanel.gameObject.SetActive(true);
			FreeCoins.SetActive(true);
		}else
		{
			CashopWindow1.gameObject.SetActive(false);
			CashopWindow2.gameObject.SetActive(false);
			CashopWindow1.transform.position = new Vector3(0,0,0);
			CashopWindow2.transform.position = new Vector3(0,0,0);
			FreeCoins.SetActive(true);
		}
	}

	
	
	#region Hide/Show Main Menu

	public void ShowMainMenuu() {
		// Clears the restart marker that Start and Update check, so later code does not treat the
		// scene as a restart.
		Container.resetlevel=0;
		// startPanel is switched off here with the rest and back on below, leaving it the only
		// panel of this group that is visible.
		NGUITools.SetActive(this.startPanel.gameObject, false);
		NGUITools.SetActive(this.resultPanel.gameObject, false);
		NGUITools.SetActive(this.NotEnoughCoinsPanel.gameObject, false);
		NGUITools.SetActive(this.Demo.gameObject, false);
		NGUITools.SetActive(this.CashopWindow1.gameObject, false);
		NGUITools.SetActive(this.CashopWindow2.gameObject, false);

		NGUITools.SetActive(Score, false);

		NGUITools.SetActive(Pocetcoins, false);

		NGUITools.SetActive(this.startPanel.gameObject, true);

		NGUITools.SetActive(this.DockPanel, true);
		ProgressBar.SetActive(true);
		maincamera.transform.position = new Vector3(0,0,-4);
	}
	
	public void HideMainMenu() {
		NGUITools.SetActive(this.startPanel.gameObject, false);
		NGUITools.SetActive(this.resultPanel.gameObject, false);
		NGUITools.SetActive(this.NotEnoughCoinsPanel.gameObject, false);
		NGUITools.SetActive(this.Demo.gameObject, false);
		NGUITools.SetActive(this.CashopWindow1.gameObject, false);
		NGUITools.SetActive(this.CashopWindow2.gameObject, false);
		NGUITools.SetActive(Score, false);
		NGUITools.SetActive(Pocetcoins, false);
		NGUITools.SetActive(this.startPanel.gameObject, false);
		NGUITools.SetActive(this.DockPanel, false);
		ProgressBar.SetActive(false);
		
		// Score and coin counter were switched off above with the menu and are switched on here,
		// so they end up visible during play; setting Startt on the shared test script is what
		// begins the run.
		Score.SetActive(true);
		Pocetcoins.SetActive(true);
		DravenexGame.instanciate.testscript.Startt=true;
	}
	#endregion

	public void GoToResult()
	{
		GoToPanel(resultPanel);
		UpdateDockButtons(resultButton);
	}
	
	
	#region store

	public void GoToStore()
	{
		// fromresult records that the store was opened over the result screen; BackOutStore clears
		// it.
		if(DravenexGame.instanciate.ResultPanel.activeInHierarchy==true)
		{
			fromresult=true;

		}


		// Main-menu case: the store is snapped to local x=-500 and tweened to x=-18 over 0.7 s
		// with easeOutBack, which overshoots slightly. Meanwhile the dock drops to y=-500. The two
		// inner branches differ only in whether the store must be activated first.
		if(DockPanel.activeInHierarchy)
		{
			if(storePanel.gameObject.activeInHierarchy)
			{
				FreeCoins.SetActive(false);

				storePanel.gameObject.transform.localPosition= new Vector3(-500f,0f,0f);
				iTween.MoveTo(storePanel.gameObject, iTween.Hash("x",-18, "time",0.7f, "easetype", "easeOutBack", "islocal",true));
				iTween.MoveTo(DockPanel.gameObject,  iTween.Hash("y",-500,"time",0.7f,"islocal",true));
			}else
			{
				
				FreeCoins.SetActive(false);
				storePanel.gameObject.transform.localPosition= new Vector3(-500f,0f,0f);
				storePanel.gameObject.SetActive(true);
				iTween.MoveTo(storePanel.gameObject, iTween.Hash("x",-18, "time",0.7f, "easetype", "easeOutBack", "islocal",true));
				iTween.MoveTo(DockPanel.gameObject,  iTween.Hash("y",-500,"time",0.7f,"islocal",true));
			}
		}else
		{
			// Result-screen case: the result panel is hidden and the store slides in the same way,
			// but the dock is not moved.
			resultPanel.gameObject.SetActive(false);
			if(storePanel.gameObject.activeInHierarchy)
			{
				storePanel.gameObject.transform.localPosition= new Vector3(-500f,0f,0f);
				iTween.MoveTo(storePanel.gameObject, iTween.Hash("x",-18, "time",0.7f, "easetype", "easeOutBack", "islocal",true));
			}else
			{
				storePanel.gameObject.transform.localPosition= new Vector3(-500f,0f,0f);
				storePanel.gameObject.SetActive(true);
				iTween.MoveTo(storePanel.gameObject, iTween.Hash("x",-18, "time",0.7f, "easetype", "easeOutBack", "islocal",true));
			}
		}
		
	}
	
	
	public void BackOutStore()
	{
		if(fromresult==true)
		{
			fromresult=false;
		}

		// Only skin windows 1 and 2 are closed here; all four are closed and parked by
		// StorePanel_X.
		if(SkinWindow1.activeInHierarchy||SkinWindow2.activeInHierarchy)
		{
			SkinWindow1.SetActive(false);
			SkinWindow2.SetActive(false);
		}

		// The store slides back to x=-500 and the dock returns to y=-333, the same resting height
		// StorePanel_X uses; FreeCoins is shown again.
		if(DockPanel.activeInHierarchy)
		{
			if(storePanel.gameObject.activeInHierarchy)
			{
				iTween.MoveTo(storePanel.gameObject, iTween.Hash("x",-500, "time",0.7f, "easetype", "easeOutBack", "islocal",true));
				iTween.MoveTo(DockPanel.gameObject,  iTween.Hash("y",-333,"time",0.7f,"islocal",true));
				FreeCoins.SetActive(true);
			}else
			{
				storePanel.gameObject.SetActive(true);
				iTween.MoveTo(storePanel.gameObject, iTween.Hash("x",-500, "time",0.7f, "easetype", "easeOutBack", "islocal",true));
				iTween.MoveTo(DockPanel.gameObject,  iTween.Hash("y",-333,"time",0.7f,"islocal",true));
				FreeCoins.SetActive(true);
			}
		}else
		{
			// Result-screen case: re-shows the result panel that GoToStore hid, then runs the same
			// slide-out.
			resultPanel.gameObject.SetActive(true);
			if(storePanel.gameObject.activeInHierarchy)
			{
				iTween.MoveTo(storePanel.gameObject, iTween.Hash("x",-500, "time",0.7f, "easetype", "easeOutBack", "islocal",true));
				iTween.MoveTo(DockPanel.gameObject,  iTween.Hash("y",-333,"time",0.7f,"islocal",true));
				FreeCoins.SetActive(true);
			}else
			{
				storePanel.gameObject.SetActive(true);
				iTween.MoveTo(storePanel.gameObject, iTween.Hash("x",-500, "time",0.7f, "easetype", "easeOutBack", "islocal",true));
				iTween.MoveTo(DockPanel.gameObject,  iTween.Hash("y",-333,"time",0.7f,"islocal",true));
				FreeCoins.SetActive(true);
			}
		}
	}
	#endregion

	#region NotEnoughCoins

	public void GoToNotEnoughCoins()
	{
		GoToPanel(NotEnoughCoinsPanel);
	}
	public void GoOutNotEnoughCoins()
	{
		NGUITools.SetActive(this.NotEnoughCoinsPanel.gameObject, false);
	}
	#endregion

	#region Demo
	public void GoToDemo()
	{
		NGUITools.SetActive(this.Demo.gameObject, true);
	}

	public void GoOutDemo()
	{
		NGUITools.SetActive(this.Demo.gameObject, false);
	}
	#endregion
	

	#region TEST
	public void ResetPlayerPref()
	{
		PlayerPrefs.DeleteAll();
	}
	
	#endregion
	
	#region Animations
	/// <summary>
	/// Each forward step activates window N, pushes the store and every earlier window to x=-500
	/// and brings window N to x=0. Windows wait at x=500, where StorePanel_X parks them, so they
	/// enter from the right. For example, Move_to_Skin3 sends Skin2, Skin1 and the store to -500
	/// and Skin3 to 0.
	/// </summary>
	public void StorePanel_Move_to_Skin1()
	{
		SkinWindow1.SetActive(true);
		iTween.MoveTo(storePanel.gameObject, iTween.Hash("x",-500, "time",0.7f, "easetype", "easeOutBack", "islocal",true));
		iTween.MoveTo(SkinWindow1, iTween.Hash("x",0, "time",0.7f, "easetype", "easeOutBack", "islocal",true));
	}
	
	public void StorePanel_Move_to_Skin2()
	{
		SkinWindow2.SetActive(true);		
		iTween.MoveTo(SkinWindow1.gameObject, iTween.Hash("x",-500 , "time",0.7f, "easetype", "easeOutBack", "islocal",true));
		iTween.MoveTo(storePanel.gameObject, iTween.Hash("x",-500, "time",0.7f, "easetype", "easeOutBack", "islocal",true));
		iTween.MoveTo(SkinWindow2, iTween.Hash("x",0, "time",0.7f, "easetype", "easeOutBack", "islocal",true));
	}
	
	public void StorePanel_Move_to_Skin3()
	{
		SkinWindow3.SetActive(true);
		iTween.MoveTo(SkinWindow2, iTween.Hash("x",-500 , "time",0.7f, "easetype", "easeOutBack", "islocal",true));
		iTween.MoveTo(SkinWindow1.gameObject, iTween.Hash("x",-500 , "time",0.7f, "easetype", "easeOutBack", "islocal",true));
		iTween.MoveTo(storePanel.gameObject, iTween.Hash("x",-500, "time",0.7f, "easetype", "easeOutBack", "islocal",true));
		iTween.MoveTo(SkinWindow3, iTween.Hash("x",0, "time",0.7f, "easetype", "easeOutBack", "islocal",true));
	}
	
	public void StorePanel_Move_to_Skin4()
	{
		SkinWindow4.SetActive(true);
		iTween.MoveTo(SkinWindow3, iTween.Hash("x",-500 , "time",0.7f, "easetype", "easeOutBack", "islocal",true));
		iTween.MoveTo(SkinWindow2, iTween.Hash("x",-500 , "time",0.7f, "easetype", "easeOutBack", "islocal",true));
		iTween.MoveTo(SkinWindow1.gameObject, iTween.Hash("x",-500 , "time",0.7f, "easetype", "easeOutBack", "islocal",true));
		iTween.MoveTo(storePanel.gameObject, iTween.Hash("x",-500, "time",0.7f, "easetype", "easeOutBack", "islocal",true));
		iTween.MoveTo(SkinWindow4, iTween.Hash("x",0, "time",0.7f, "easetype", "easeOutBack", "islocal",true));
	}
	
	/// <summary>
	/// Back steps undo one forward step: the current window goes to x=500 and the previous one
	/// returns to x=0, or the store returns to its resting x=-18.
	/// </summary>
	public void StorePanel_Move_backto_UsingStore()
	{
		iTween.MoveTo(SkinWindow1.gameObject, iTween.Hash("x",500 , "time",0.7f, "easetype", "easeOutBack", "islocal",true));
		iTween.MoveTo(storePanel.gameObject, iTween.Hash("x",-18, "time",0.7f, "easetype", "easeOutBack", "islocal",true));
	}
	
	public void StorePanel_Move_backto_Skin1()
	{
		iTween.MoveTo(SkinWindow1.gameObject, iTween.Hash("x",0, "time",0.7f, "easetype", "easeOutBack", "islocal",true));
		iTween.MoveTo(SkinWindow2, iTween.Hash("x",500, "time",0.7f, "easetype", "easeOutBack", "islocal",true));
	}
	
	public void StorePanel_Move_backto_Skin2()
	{
		iTween.MoveTo(SkinWindow3, iTween.Hash("x",500, "time",0.7f, "easetype", "easeOutBack", "islocal",true));
		iTween.MoveTo(SkinWindow2, iTween.Hash("x",0, "time",0.7f, "easetype", "easeOutBack", "islocal",true));
	}
	
	public void StorePanel_Move_backto_Skin3()
	{
		iTween.MoveTo(SkinWindow3, iTween.Hash("x",0, "time",0.7f, "easetype", "easeOutBack", "islocal",true));
		iTween.MoveTo(SkinWindow4, iTween.Hash("x",500, "time",0.7f, "easetype", "easeOutBack", "islocal",true));
	}
	
	public void StorePanel_X()
	{
		// Closes the whole store stack at once. All four skin windows are hidden and parked at
		// (500,36,0), ready for the next slide-in. The store is snapped to x=-500 without a tween
		// and the dock is tweened back to y=-333; in the result-screen case the result panel is
		// also re-shown.
		if(DockPanel.activeInHierarchy)
		{
			FreeCoins.SetActive(true);
			SkinWindow1.SetActive(false);
			SkinWindow1.transform.localPosition = new Vector3(500,36,0);
			SkinWindow2.SetActive(false);
			SkinWindow2.transform.localPosition = new Vector3(500,36,0);
			SkinWindow3.SetActive(false);
			SkinWindow3.transform.localPosition = new Vector3(500,36,0);
			SkinWindow4.SetActive(false);
			SkinWindow4.transform.localPosition = new Vector3(500,36,0);
			storePanel.gameObject.transform.localPosition= new Vector3(-500f,0f,0f);
			iTween.MoveTo(DockPanel.gameObject, iTween.Hash("y",-333,"time",0.7f,"islocal",true));
		}else
		{
			FreeCoins.SetActive(true);
			SkinWindow1.SetActive(false);
			SkinWindow1.transform.localPosition = new Vector3(500,36,0);
			SkinWindow2.SetActive(false);
			SkinWindow2.transform.localPosition = new Vector3(500,36,0);
			SkinWindow3.SetActive(false);
			SkinWindow3.transform.localPosition = new Vector3(500,36,0);
			SkinWindow4.SetActive(false);
			SkinWindow4.transform.localPosition = new Vector3(500,36,0);
			resultPanel.gameObject.SetActive(true);
			storePanel.gameObject.transform.localPosition= new Vector3(-500f,0f,0f);
			iTween.MoveTo(DockPanel.gameObject, iTween.Hash("y",-333,"time",0.7f,"islocal",true));
		}
	}
	#endregion
	
	/// <summary>
	/// Every listed panel is switched off first and the target is switched on last, so the target
	/// may be one of them. For example, GoToResult turns resultPanel off and then on again. Demo
	/// and skin windows 3 and 4 are left as they are.
	/// </summary>
	public void GoToPanel(UIPanel targetPanel)
	{
		NGUITools.SetActive(startPanel.gameObject, false);
		NGUITools.SetActive(resultPanel.gameObject, false);
		NGUITools.SetActive(NotEnoughCoinsPanel.gameObject, false);
		NGUITools.SetActive(CashopWindow1.gameObject, false);
		NGUITools.SetActive(CashopWindow2.gameObject, false);
		NGUITools.SetActive(SkinWindow1.gameObject, false);
		NGUITools.SetActive(SkinWindow2.gameObject, false);
		NGUITools.SetActive(targetPanel.gameObject, true);
	}
	
	
	/// <summary>
	/// Re-enables all three dock buttons and then disables the one for the current page, so it
	/// can't be pressed again while that page is showing.
	/// </summary>
	private void UpdateDockButtons(UIButton focusButton)
	{
		homeButton.isEnabled = true;
		storeButton.isEnabled = true;
		resultButton.isEnabled = true;
		focusButton.isEnabled = false;
	}


	public void HideTutorial()
	{
		DravenexGame.instanciate.Tutorial.SetActive(false);
		DravenexGame.instanciate.Title.gameObject.SetActive(true);
		DravenexGame.instanciate.PlayButton.SetActive(true);
	}

	public  void vypnimusic()
	{
		// The music source is the first AudioSource found under the start panel.
		AudioSource audioSource =startPanel.GetComponentInChildren<AudioSource>();
		
		
		// In "Sound", 1 means music off, as in Awake, so this call fades the music up when it is
		// off and down otherwise. The saved value flips only when the fade coroutine finishes.
		if(PlayerPrefs.GetInt ("Sound")==1)
		{
			StartCoroutine(FadeMusicUp(audioSource));
			X3.SetActive(true);
		}
		else
		{
			StartCoroutine(FadeMusicDown(audioSource));
			X3.SetActive(false);
		}
	}


public void vypnisound(bool onoff)
{
	// false switches sound on: the JumpAnim volumes go to 1, the audiowindu source plays, X2 is
	// shown and "sound" is saved as 0. true does the reverse and saves 1.
	if(onoff==false)
	{
		JumpAnimScript.Jvolume=1;
		JumpAnimScript.Avolume=1;
		JumpAnimScript.Cvolume=1;
		JumpAnimScript.Dvolume=1;
		JumpAnimScript.Jvolume=1;
		JumpAnimScript.Kvolume=1;
		JumpAnimScript.Rvolume=1;
		audiowindu.Play();
		X2.SetActive(true);
		PlayerPrefs.SetInt ("sound",0);
	}else
	{
		JumpAnimScript.Jvolume=0;
		JumpAnimScript.Avolume=0;
		JumpAnimScript.Cvolume=0;
		JumpAnimScript.Dvolume=0;
		JumpAnimScript.Jvolume=0;
		JumpAnimScript.Kvolume=0;
		JumpAnimScript.Rvolume=0;
		audiowindu.Pause();
		X2.SetActive(false);
		PlayerPrefs.SetInt ("sound",1);
	}
}

	/// <summary>
	/// soundMuted is not loaded from the saved setting, so the first call in a session always mutes.
	/// </summary>
	public void vypnisoundusage()
	{
		// Toggles by passing the current flag state to vypnisound and then flipping the flag.
		if(soundMuted==false)
		{
			vypnisound(true);
			soundMuted=!soundMuted;
		}else
		{
			if(soundMuted==true)
			{vypnisound(false);
				soundMuted=!soundMuted;}
		}
	}
/// <summary>
/// settingsShown tracks panel visibility and starts false, so the first call opens the panel.
/// </summary>
public void ShowSettings()
{
	if(settingsShown==true)
	{
		SettingsPanel.SetActive(false);
		settingsShown=!settingsShown;

	}else
	{
		if(settingsShown==false)
		{ SettingsPanel.SetActive(true);
			settingsShown=!settingsShown;}
	}
}
public void TouchControll()
{	  
	
	// Turning touch control on sets moveSpeed to 220 and shows X1; turning it off sets 14. The
	// DravenexGame flag set here is what Update reads to show the arrow buttons.
	if(touchControlOn==false)
	{
		DravenexGame.instanciate.TouchControll=true;
		X1.SetActive(true);
		testscript.moveSpeed=220;
		touchControlOn=!touchControlOn;
	}else
	{
		if(touchControlOn==true)
		{
			DravenexGame.instanciate.TouchControll=false;
			X1.SetActive(false);
			testscript.moveSpeed=14;
			touchControlOn=!touchControlOn;
		}
	}
}

private IEnumerator FadeMusicDown(AudioSource audioSource)

{
	// Each frame keeps the volume the fraction 1 - 3*deltaTime of itself. At 60 fps that is about
	// 0.95, so starting from 1 the volume drops below 0.01 after roughly 90 frames, about 1.5 s.
	// yield return 0 waits one frame between steps.
	while (audioSource.volume > 0.01f) {
		//compares if volume is greater than 0 
		
		audioSource.volume = Mathf.Lerp (audioSource.volume, 0, 3 * Time.deltaTime);
		//mathf.lerp is a formula that computes+-with desired result .lerp is a function-intepolation
		yield return 0; }
	
	
	// Sound must be 0 always
	audioSource.volume = 0;
	/// stop music
	audioSource.Stop ();
	//stop audio source
	PlayerPrefs.SetInt ("Sound",1);
		
}
		
private IEnumerator FadeMusicUp(AudioSource audioSource)
		
{

	// Playback starts before the loop so the rising volume is heard. The loop mirrors
	// FadeMusicDown, approaching 1 and stopping at 0.99; the volume is then snapped to 1 and
	// "Sound" saved as 0 (music on).
	audioSource.Play ();
	//be sure it is playing - just in case
	
	while (audioSource.volume < 0.99f) 
	{
		audioSource.volume = Mathf.Lerp (audioSource.volume, 1, 3 * Time.deltaTime);
		//mathf.lerp is a formula that computes+-with desired result .lerp is a function-intepolation

		//check volume
		yield return 0;
	}
	
	audioSource.volume = 1;
	//always check even with last second 
	
	PlayerPrefs.SetInt ("Sound",0);

}

public void Awake()
{
	// Runs in Awake, before any of this class's iTween calls can be made from menu buttons.
	iTween.Init(this.gameObject);

	if(!MainCamera.gameObject.activeInHierarchy)
	{
		MainCamera.gameObject.SetActive(true);
	}
	
	// Cached here because several menu methods call into this script directly.
	testscript =Camera2.testscript;
 
	// With music off ("Sound" is 1), X3 is hidden, playOnAwake is cleared and the track is
	// stopped. Otherwise music plays and X3 is shown; a missing key reads as 0, so this is the
	// default.
	if(PlayerPrefs.GetInt ("Sound")==1)
	{
		X3.SetActive(false);
		MenuMusicObject.playOnAwake=false;
		MenuMusicObject.Stop();
	}else
	{
		X3.SetActive(true);
		MenuMusicObject.playOnAwake=true;
		MenuMusicObject.Play();
	}

}
void Update()
{
	// restartStarted makes this fire once per scene load, and only when the scene was entered as a
	// restart.
	if(restartStarted==false&&Container.resetlevel==1)
	{
		DravenexGame.instanciate.testscript.Startt=true;
		restartStarted=true	;

	}
	// The four arrow objects are set every frame to match TouchControll, so a toggle shows up on
	// the next frame in both menu and game.
	if(DravenexGame.instanciate.TouchControll==true)
	{
		DravenexGame.instanciate.LEFT_in_MENU.SetActive(true);
		DravenexGame.instanciate.RIGHT_in_MENU.SetActive(true);
		DravenexGame.instanciate.LEFT_in_GAME.SetActive(true);
		DravenexGame.instanciate.RIGHT_in_GAME.SetActive(true);
	}else
	{
		DravenexGame.instanciate.LEFT_in_MENU.SetActive(false);
		DravenexGame.instanciate.RIGHT_in_MENU.SetActive(false);
		DravenexGame.instanciate.LEFT_in_GAME.SetActive(false);
		DravenexGame.instanciate.RIGHT_in_GAME.SetActive(false);
	
	}

}
}
