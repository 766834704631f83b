/*
 * Drives the main menu scene: a staged intro of title letters and buttons, the sound toggles, a
 * coin shop overlay and a character carousel for browsing, buying and selecting characters. Awake
 * sets the static obj and hides everything; Start then runs StartAnim, which chains into
 * showButtons. The carousel slides CharList in steps of moveLength, and moveRange, playerIndex and
 * charIndex move together, with the indices saved to PlayerPrefs. showLvlSelection is true while
 * the carousel is open and halts the idle bounce loop of character1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Menu : MonoBehaviour {
	public GameObject PlayBtn;
	public GameObject SinglePlayBT;
	public GameObject Tittle1, Tittle2;
	public Animator Char;
	Vector3 Hidebtnposi = new Vector3(3.12f,-4.7f,0);

	public static Menu obj;
	public bool isHideBtns;
	public GameObject Settings_PopUp;
	public GameObject Menu_AllBtns;
	public GameObject BlackFade;

	public static bool IsSinglePlayer;

	public GameObject Soundon, Soundoff, noadsbtn, lbBtn;
	private bool onTimeclick;
	public GameObject LeftArrow, RightArrow, backArrow, CharList;
	public GameObject character1, character2, character3, character4;
	public GameObject CharNameObj, gamePlayBtn, buyBtn;
	/// <summary>
	/// Local x offset of CharList: 0 shows the first character, and each step toward the next one
	/// subtracts moveLength, down to -3*moveLength for the fourth.
	/// </summary>
	int moveRange;
	/// <summary>
	/// Degrees added to each character's Y rotation every frame; it is 0 while the carousel is
	/// closed or sliding.
	/// </summary>
	float charRotAngle;
	public int moveLength;
	public float CharacterRotAngle;
	public TextMesh CharName;
	public GameObject titleR, titleU, titleN, titleP, titleI, titleX, titleShadow;
	public bool showLvlSelection;

	/// <summary>
	/// Carousel position from 0, changed in step with moveRange by charMove and reset to 0 when the
	/// carousel opens.
	/// </summary>
	private int playerIndex;
	/// <summary>
	/// Owned character count; a carousel index counts as owned while it is below this value.
	/// </summary>
	private int unlockedCharacters;
	public int availableCoins;
	public TextMesh buyAmount;
	/// <summary>
	/// Price of the character on screen, set by charMove for indices 1 to 3; it stays 0 until the
	/// first such move and is left unchanged when returning to index 0.
	/// </summary>
	private int thisPlayerPrice;
	public GameObject buyTransBG, buyCoinsBG;
	public GameObject buy1, buy2, buy3, buy4, buyCloseBtn;
	/// <summary>
	/// Runs before Start, so obj is set and the UI is hidden before StartAnim reveals it.
	/// </summary>
	void Awake(){
		Debug.Log("--------- Bribevia In Menu Awake .... ");
		obj = this;
		SetDefaults ();
		IsSinglePlayer = false;
		BGSoundManager.Instance.PlayAudioClip(AllSounds.Instance.BGSounds[0]);
		print ("Bribevia In before sore");
		
		Debug.Log ("Bribevia In Menu");
		if (bannerConfigs.mee) {
			bannerConfigs.mee.showBanner();
		}

	}
	/// <summary>
	/// Runs right after showButtons activates the no-ads button, hiding it again once the billing
	/// handler has saved the flag as "true".
	/// </summary>
	private void checkLocks(){
		if(PlayerPrefs.GetString(gameConfigs.NoAdsDone)=="true"){
			if(noadsbtn.activeInHierarchy){
				noadsbtn.gameObject.SetActive(false);
			}
		}
	}
	/// <summary>
	/// SoundOff and SoundOn swap the visible toggle and mute or unmute both sound managers
	/// together.
	/// </summary>
	public void SoundOff(){

		Soundon.SetActive(false);
		Soundoff.SetActive(true);
		SoundManager.Instance.IsMute = true;
		BGSoundManager.Instance.IsMute = true;

	}

	public void SoundOn(){

		Soundon.SetActive(true);
		Soundoff.SetActive(false);
		SoundManager.Instance.IsMute = false;
		BGSoundManager.Instance.IsMute = false;

	}
	/// <summary>
	/// A first launch gets 100 coins before the balance is cached. Everything StartAnim animates in
	/// is hidden or faded to zero alpha here.
	/// </summary>
	void SetDefaults(){
		Debug.Log ("--- menu setDefaults");
		if(!PlayerPrefs.HasKey("availableCoins"))
		{
			PlayerPrefs.SetInt("availableCoins",100);
		}
		availableCoins = PlayerPrefs.GetInt("availableCoins",0);
		showLvlSelection = false;
		iTween.FadeTo (titleR, iTween.Hash ("alpha", 0, "time", 0.1f));
		iTween.FadeTo (titleU, iTween.Hash ("alpha", 0, "time", 0.1f));
		iTween.FadeTo (titleN, iTween.Hash ("alpha", 0, "time", 0.1f));
		BlackFade.SetActive (false);
		Char.enabled = false;
		SinglePlayBT.SetActive (false);
		PlayBtn.SetActive (false);
		Soundon.SetActive (false);
		Soundoff.SetActive (false);
		noadsbtn.SetActive (false);
		lbBtn.SetActive (false);
	}
	void Start () {
		StartCoroutine(StartAnim(0f));
		if (gameConfigs.mee != null) {
			gameConfigs.mee.runActions(gameConfigs.MENU_page);
		}
	}

	/// <summary>
	/// Rotation is applied per frame, so the spin speed depends on frame rate; charRotAngle 0 keeps
	/// the characters still.
	/// </summary>
	void Update () {


		character1.transform.Rotate (new Vector3 (0, charRotAngle, 0));
		character2.transform.Rotate (new Vector3 (0, charRotAngle, 0));
		character3.transform.Rotate (new Vector3 (0, charRotAngle, 0));
		character4.transform.Rotate (new Vector3 (0, charRotAngle, 0));

	}
	
	/// <summary>
	/// The first three letters fade, scale and drop to local y 5.87 with delays of 0, 0.1 and 0.5
	/// s, while the remaining letters and the shadow scale in by 1.5 s. After one second the two
	/// play buttons slide in from x -8 and x 8, 0.2 s apart.
	/// </summary>
	public IEnumerator StartAnim(float waitTime){
		yield return new WaitForSeconds(waitTime);
		iTween.FadeTo (titleR, iTween.Hash ("alpha", 1, "time", 0.2f));
		iTween.ScaleTo (titleR, iTween.Hash ("x", 1, "y", 1, "time", 0.6f, "easetype", iTween.EaseType.spring));
		iTween.MoveTo (titleR, iTween.Hash ("y", 5.87f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));

		iTween.FadeTo (titleU, iTween.Hash ("alpha", 1, "time", 0.2f, "delay", 0.1f));
		iTween.ScaleTo (titleU, iTween.Hash ("x", 1, "y", 1, "time", 0.6f, "delay", 0.1f , "easetype", iTween.EaseType.spring));
		iTween.MoveTo (titleU, iTween.Hash ("y", 5.87f, "time", 0.5f, "islocal", true, "delay", 0.1f,  "easetype", iTween.EaseType.linear));

		iTween.FadeTo (titleN, iTween.Hash ("alpha", 1, "time", 0.2f, "delay", 0.5f));
		iTween.ScaleTo (titleN, iTween.Hash ("x", 1, "y", 1, "time", 0.6f,"delay", 0.5f , "easetype", iTween.EaseType.spring));
		iTween.MoveTo (titleN, iTween.Hash ("y", 5.87f, "time", 0.5f, "islocal", true, "delay", 0.5f,  "easetype", iTween.EaseType.linear));

		iTween.ScaleTo (titleP, iTween.Hash ("x", 1, "y", 1, "time", 0.6f,"delay", 0.8f , "easetype", iTween.EaseType.spring));
		iTween.ScaleTo (titleI, iTween.Hash ("x", 1, "y", 1, "time", 0.6f,"delay", 1f, "easetype", iTween.EaseType.spring));
		iTween.ScaleTo (titleX, iTween.Hash ("x", 1, "y", 1, "time", 0.6f,"delay", 1.2f, "easetype", iTween.EaseType.spring));
		iTween.ScaleTo (titleShadow, iTween.Hash ("x", 1, "y", 1, "time", 0.6f,"delay", 1.5f , "easetype", iTween.EaseType.easeOutElastic));
		Invoke("fadeOutShadow",2);

		iTween.MoveTo (character1, iTween.Hash ("y", -1.85f, "islocal", true, "time", 1,  "easetype", iTween.EaseType.easeOutElastic));
		// Begins the idle bounce once character1 has dropped in.
		Invoke("charScaleOut",1);
		yield return new WaitForSeconds(1f);

		iTween.MoveFrom (SinglePlayBT, iTween.Hash ("x", -8, "time", 0.5f));
		SinglePlayBT.SetActive (true);
		yield return new WaitForSeconds(0.2f);
		iTween.MoveFrom (PlayBtn, iTween.Hash ("x", 8, "time", 0.5f));
		PlayBtn.SetActive (true);
		
		yield return new WaitForSeconds(0.3f);

		StartCoroutine(showButtons());
	}

	IEnumerator showButtons(){
		yield return new WaitForSeconds(0);
		iTween.MoveFrom (lbBtn, iTween.Hash ("y", -8, "time", 0.3, "easetype", iTween.EaseType.easeOutBack));
		lbBtn.SetActive (true);
		yield return new WaitForSeconds(0.01f);
		// Only the toggle that matches the current mute state slides in; the other is placed at y
		// -3.575 while hidden, so a later toggle shows it at that height.
		if(SoundManager.Instance.IsMute){
			Soundoff.SetActive(true);
			iTween.MoveFrom (Soundoff, iTween.Hash ("y", -8 ,"time", 0.3 ,"delay", 0.01, "easetype", iTween.EaseType.easeOutBack));
			Soundon.transform.position = new Vector3(Soundon.transform.position.x,-3.575f,Soundon.transform.position.z);
		}
		else
		{
			Soundon.SetActive(true);
			iTween.MoveFrom (Soundon, iTween.Hash ("y", -8 ,"time", 0.3 ,"delay", 0.01, "easetype", iTween.EaseType.easeOutBack));
			Soundoff.transform.position = new Vector3(Soundoff.transform.position.x,-3.575f,Soundoff.transform.position.z);
		}

		yield return new WaitForSeconds(0.02f);
		iTween.MoveFrom (noadsbtn, iTween.Hash ("y", -8 ,"time", 0.3 ,"delay", 0.02, "easetype", iTween.EaseType.easeOutBack));
		noadsbtn.SetActive (true);
		checkLocks();
	}

	/// <summary>
	/// fadeOutShadow and fadeInShadow schedule each other every 0.4 s, so the shadow blinks for as
	/// long as this object lives.
	/// </summary>
	void fadeOutShadow(){
		Invoke("fadeInShadow",0.4f);
		iTween.FadeTo (titleShadow, iTween.Hash ("alpha", 0 ,"time", 0.4f));
	}

	void fadeInShadow(){
		Invoke("fadeOutShadow",0.4f);
		iTween.FadeTo (titleShadow, iTween.Hash ("alpha", 1 ,"time", 0.4f));
	}

	/// <summary>
	/// charScaleOut and charScaleIn call each other every 0.6 s, squashing character1 to 0.9 height
	/// and back. Each checks showLvlSelection first, so setting it ends the loop at the next call,
	/// and hideCharSelection restarts it by calling charScaleOut.
	/// </summary>
	void charScaleOut(){
		if(!showLvlSelection){
		Invoke("charScaleIn",0.6f);
		iTween.ScaleTo (character1, iTween.Hash ("y", 0.9f, "time", 0.6f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (character1, iTween.Hash ("y", -1.8f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		}
	}

	void charScaleIn(){
		if(!showLvlSelection){
		Invoke("charScaleOut",0.6f);
		iTween.ScaleTo (character1, iTween.Hash ("y", 1, "time", 0.6f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (character1, iTween.Hash ("y", -1.8f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		}
	}

	void EnableChar(){
		Char.enabled = true;
	}

	public void HideSetting(){
		Settings_PopUp.SetActive (false);
		Menu_AllBtns.SetActive (true);
		BlackFade.SetActive (false);
		
	}
	public void ShowSetting(){
		Settings_PopUp.SetActive (true);
		Menu_AllBtns.SetActive (false);
		print ("its");
	}

	/// <summary>
	/// Opens the carousel at index 0: the bounce loop is halted through showLvlSelection and
	/// iTween.Stop, character1 returns to full height, the controls animate in and spinning starts.
	/// moveRange is not reset here; hideCharSelection puts it back to 0 on close, which keeps it
	/// matched to playerIndex 0.
	/// </summary>
	public IEnumerator ShowCharSelection(){
		yield return new WaitForSeconds(0);
		unlockedCharacters = PlayerPrefs.GetInt("unlockedCharacters",1);
		StartCoroutine(hideMenuButtons());
		showLvlSelection = true;
		playerIndex = 0;
		PlayerPrefs.SetInt("playerIndex",playerIndex);
		iTween.Stop(character1);
		iTween.ScaleTo (character1, iTween.Hash ("y", 1, "time", 0.3f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (character1, iTween.Hash ("y", -1.8f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (LeftArrow, iTween.Hash ("x", -2.7f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo (backArrow, iTween.Hash ("x", -2.8f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo (CharNameObj, iTween.Hash ("x", 0, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.easeOutBack));
		iTween.ScaleTo (gamePlayBtn, iTween.Hash ("x", 1, "y", 1, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.spring));
		Debug.Log("---CharRotAngle::" + CharacterRotAngle);
		charRotAngle = CharacterRotAngle;
	}
	IEnumerator hideMenuButtons(){
		yield return new WaitForSeconds(0);
		Menu_AllBtns.SetActive (false);
	}
	/// <summary>
	/// Closes the carousel in stages: controls animate out; after 0.3 s CharList snaps to offset 0
	/// and all rotations are cleared; after another 0.4 s showLvlSelection is cleared before
	/// charScaleOut runs, since charScaleOut does nothing while the flag is still set.
	/// </summary>
	public IEnumerator hideCharSelection(){
		yield return new WaitForSeconds(0);
		iTween.MoveTo (LeftArrow, iTween.Hash ("x", -5f, "time", 0.5f, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo (RightArrow, iTween.Hash ("x", 5f, "time", 0.5f, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo (backArrow, iTween.Hash ("x", -5f, "time", 0.5f, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo (CharNameObj, iTween.Hash ("x", -5f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.easeInBack));
		iTween.Stop(gamePlayBtn);
		iTween.Stop(buyBtn);
		iTween.ScaleTo (gamePlayBtn, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.easeInBack));
		iTween.ScaleTo (buyBtn, iTween.Hash ("x", 0, "y", 0, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(0.3f);
		moveRange = 0;
		CharList.transform.localPosition = new Vector3(moveRange, CharList.transform.localPosition.y , CharList.transform.localPosition.z );
		charRotAngle = 0;
		Quaternion rot = Quaternion.identity;
		character1.transform.localRotation = rot;
		character2.transform.localRotation = rot;
		character3.transform.localRotation = rot;
		character4.transform.localRotation = rot;
		yield return new WaitForSeconds(0.4f);
		showLvlSelection = false;
		charScaleOut();
		Menu_AllBtns.SetActive (true);
		BlackFade.SetActive (false);
	}

	/// <summary>
	/// moveCase 1 steps to the next character and any other value steps back. A step past either
	/// end is ignored, but the button, arrow and name updates still run.
	/// </summary>
	public IEnumerator charMove(int moveCase){
		yield return new WaitForSeconds(0);
		Quaternion rot = Quaternion.identity;
		if (moveCase == 1) {
			// moveRange stays within -3*moveLength to 0, four positions; with moveLength 5 these
			// are 0, -5, -10 and -15, and a further step at -15 is refused.
			if (moveRange > -moveLength*3) {
				charRotAngle = 0;
				moveRange -= moveLength;
				character1.transform.localRotation = rot;
				character2.transform.localRotation = rot;
				character3.transform.localRotation = rot;
				character4.transform.localRotation = rot;
				playerIndex ++;
				PlayerPrefs.SetInt("playerIndex",playerIndex);
			}
		}else{
			if (moveRange < 0) {
				charRotAngle = 0;
				moveRange += moveLength;
				character1.transform.localRotation = rot;
				character2.transform.localRotation = rot;
				character3.transform.localRotation = rot;
				character4.transform.localRotation = rot;
				playerIndex --;
				PlayerPrefs.SetInt("playerIndex",playerIndex);
			}
		}
		iTween.Stop(gamePlayBtn);
		iTween.Stop(buyBtn);
		yield return new WaitForSeconds(0.1f);
		iTween.ScaleTo (gamePlayBtn, iTween.Hash ("x", 0, "y", 0, "time", 0.2f, "easetype", iTween.EaseType.easeInBack));
		iTween.ScaleTo (buyBtn, iTween.Hash ("x", 0, "y", 0, "time", 0.2f, "easetype", iTween.EaseType.easeInBack));
		// Example: unlockedCharacters 2 at playerIndex 2 gives 3 > 2, so the buy button shows
		// instead of play.
		if (playerIndex+1 > unlockedCharacters) {
			iTween.ScaleTo (buyBtn, iTween.Hash ("x", 1, "y", 1, "time", 0.2f, "delay", 0.3f, "easetype", iTween.EaseType.spring));
		}else{
			iTween.ScaleTo (gamePlayBtn, iTween.Hash ("x", 1, "y", 1, "time", 0.2f, "delay", 0.3f, "easetype", iTween.EaseType.spring));
		}
		// At offset 0 the left arrow sits at x -2.7 and the right arrow at x 5; at the last offset
		// the left goes to -5 and the right to 2.7; in between both sit at ±2.7.
		if (moveRange == 0) {
			iTween.Stop(LeftArrow);
			iTween.Stop(RightArrow);
			iTween.MoveTo (LeftArrow, iTween.Hash ("x", -2.7f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
			iTween.MoveTo (RightArrow, iTween.Hash ("x", 5f, "time", 0.5f, "easetype", iTween.EaseType.easeInBack));

		} else if (moveRange == -3*moveLength){
			iTween.Stop(LeftArrow);
			iTween.Stop(RightArrow);
			iTween.MoveTo (LeftArrow, iTween.Hash ("x", -5f, "time", 0.5f, "easetype", iTween.EaseType.easeInBack));
			iTween.MoveTo (RightArrow, iTween.Hash ("x", 2.7f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		}else{
			iTween.Stop(LeftArrow);
			iTween.Stop(RightArrow);
			iTween.MoveTo (LeftArrow, iTween.Hash ("x", -2.7f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
			iTween.MoveTo (RightArrow, iTween.Hash ("x", 2.7f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		}
		// This evaluates as (moveRange / moveLength) * -1, so moveLength must be nonzero; with
		// moveLength 5 and moveRange -10 it gives 2.
		int charIndex = moveRange / moveLength*-1;
		PlayerPrefs.SetInt("charIndex",charIndex);
		Debug.Log("---charIndex::" + charIndex + "::" + moveRange + "::moveLength::" + moveLength);
		// Index 0 sets only the name, so buyAmount and thisPlayerPrice keep the previous values;
		// that index counts as owned while unlockedCharacters is at least 1, its default.
		if(charIndex == 0){
			CharName.text = "Luigi";
		} else if(charIndex == 1){
			CharName.text = "Brock";
			buyAmount.text = "500";
			thisPlayerPrice = 500;
		}else if(charIndex == 2){
			CharName.text = "Pixie Charlie";
			buyAmount.text = "1000";
			thisPlayerPrice = 1000;
		}else if(charIndex == 3){
			CharName.text = "Bruce Wui";
			buyAmount.text = "2000";
			thisPlayerPrice = 2000;
		}
		iTween.Stop(CharList);
		iTween.MoveTo (CharList, iTween.Hash ("x", moveRange, "time", 0.5f));
		yield return new WaitForSeconds(0.5f);
		charRotAngle = CharacterRotAngle;
	}
	/// <summary>
	/// Buys when the cached balance covers thisPlayerPrice: coins are deducted and saved, the owned
	/// count grows by one and buy is swapped for play. Example: 700 coins buying at 500 leaves 200
	/// and unlockedCharacters goes from 1 to 2. Otherwise the coin shop opens.
	/// </summary>
	public void buyCharacters(){
		if(availableCoins>=thisPlayerPrice){
			iTween.Stop(buyBtn);
			iTween.ScaleTo (buyBtn, iTween.Hash ("x", 0, "y", 0, "time", 0.2f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (gamePlayBtn, iTween.Hash ("x", 1, "y", 1, "time", 0.2f, "delay", 0.2f, "easetype", iTween.EaseType.spring));
			availableCoins-=thisPlayerPrice;
			PlayerPrefs.SetInt("availableCoins",availableCoins);
			unlockedCharacters++;
			PlayerPrefs.SetInt("unlockedCharacters",unlockedCharacters);
		}else{
			Debug.Log("---- ShowBuyCoins Screen");
			showBuyCoins();
		}
	}
	/// <summary>
	/// The four pack buttons pop in 0.2 s apart, with the close button last; hideBuyCoins plays the
	/// same steps in reverse.
	/// </summary>
	public void showBuyCoins(){
		buyTransBG.SetActive(true);
		iTween.ScaleTo (buyCoinsBG, iTween.Hash ("x", 1, "y", 1, "time", 0.5f, "easetype", iTween.EaseType.spring));
		iTween.ScaleTo (buy1, iTween.Hash ("x", 0.3f, "y", 0.8f, "time", 0.4f ,"delay",0.4f,"easetype", iTween.EaseType.spring));
		iTween.ScaleTo (buy2, iTween.Hash ("x", 0.3f, "y", 0.8f, "time", 0.4f ,"delay",0.6f,"easetype", iTween.EaseType.spring));
		iTween.ScaleTo (buy3, iTween.Hash ("x", 0.3f, "y", 0.8f, "time", 0.4f ,"delay",0.8f,"easetype", iTween.EaseType.spring));
		iTween.ScaleTo (buy4, iTween.Hash ("x", 0.3f, "y", 0.8f, "time", 0.4f ,"delay",1f,"easetype", iTween.EaseType.spring));
		iTween.ScaleTo (buyCloseBtn, iTween.Hash ("x", 0.9f, "y", 0.9f, "time", 0.4f ,"delay",1.2f,"easetype", iTween.EaseType.spring));
	}
	public void hideBuyCoins(){
		buyTransBG.SetActive(false);
		iTween.ScaleTo (buyCloseBtn, iTween.Hash ("x", 0, "y", 0, "time", 0.4f , "easetype", iTween.EaseType.easeInBack));
		iTween.ScaleTo (buy4, iTween.Hash ("x", 0, "y", 0, "time", 0.4f , "delay", 0.2f, "easetype", iTween.EaseType.easeInBack));
		iTween.ScaleTo (buy3, iTween.Hash ("x", 0, "y", 0, "time", 0.4f , "delay", 0.4f , "easetype", iTween.EaseType.easeInBack));
		iTween.ScaleTo (buy2, iTween.Hash ("x", 0, "y", 0, "time", 0.4f , "delay", 0.6f , "easetype", iTween.EaseType.easeInBack));
		iTween.ScaleTo (buy1, iTween.Hash ("x", 0, "y", 0, "time", 0.4f , "delay", 0.8f , "easetype", iTween.EaseType.easeInBack));
		iTween.ScaleTo (buyCoinsBG, iTween.Hash ("x", 0, "y", 0, "time", 0.5f , "delay", 1.1f , "easetype", iTween.EaseType.spring));

	}
}
