/*
 * Runs the game-over screen: Awake hides the score labels, Start plays background music and tweens
 * the title, buttons and share icons in with staggered delays, then ShowScore runs 1.5 seconds
 * later to fill and fade in the scores and submit the best to the leaderboard, with showAd
 * following 0.3 seconds after that.
 */
using UnityEngine;
using System.Collections;

public class GameOver : MonoBehaviour {

	public  GameObject Tittle;
	public  GameObject Char;
	public  GameObject PlayBt;
	public  GameObject Mg;
	public  GameObject Lb;
	public  GameObject score_btns;
	public  GameObject Home;

	public TextMesh Score;
	public TextMesh BestScore;

	public GameObject whatsAppBtn;
	public GameObject messangerBtn;
	public GameObject fbBtn;
	public GameObject twitterBtn;

	public GameObject scoreTitle;
	public GameObject bestScoreTitle;
	
	void Awake () {
		// Fading to alpha 0 here, before Start, keeps the labels invisible until ShowScore fades
		// them back in.
		iTween.FadeTo(scoreTitle,iTween.Hash("alpha", 0, "time", 0.1f));
		iTween.FadeTo(bestScoreTitle,iTween.Hash("alpha", 0, "time", 0.1f));

		iTween.FadeTo(Score.gameObject,iTween.Hash("alpha", 0, "time", 0.1f));
		iTween.FadeTo(BestScore.gameObject,iTween.Hash("alpha", 0, "time", 0.1f));

		// Starting at 0.2 seconds and lasting 1 second, these scales finish at 1.2 seconds, before
		// ShowScore fades the labels in at 1.5 seconds.
		iTween.ScaleTo(scoreTitle,iTween.Hash( "x" , 1 , "y" , 1 , "time" , 1 , "delay" , 0.2f , "easetype" , iTween.EaseType.linear));
		iTween.ScaleTo(bestScoreTitle,iTween.Hash( "x" , 1 , "y" , 1 , "time" , 1 , "delay" , 0.2f , "easetype" , iTween.EaseType.linear));
		iTween.ScaleTo(Score.gameObject,iTween.Hash( "x" , 1 , "y" , 1 , "time" , 1 , "delay" , 0.2f , "easetype" , iTween.EaseType.linear));
		iTween.ScaleTo(BestScore.gameObject,iTween.Hash( "x" , 1 , "y" , 1 , "time" , 1 , "delay" , 0.2f , "easetype" , iTween.EaseType.linear));
	}

	void Start () {

        BGSoundManager.Instance.PlayAudioClip(AllSounds.Instance.BGSounds[2]);
		
		iTween.ScaleTo(Tittle,iTween.Hash( "x" , 1 , "y" , 1 , "time" , 1 , "delay" , 0 , "easetype" , iTween.EaseType.spring));
		iTween.MoveTo(PlayBt,iTween.Hash( "x" , 0f , "z" , 0 , "time" , 0.5 , "delay" , 1.8 , "easetype" , iTween.EaseType.easeOutBack));
		iTween.ScaleTo(Lb,iTween.Hash( "x" , 1 , "y" , 1 , "time" , 0.5f , "delay" , 1 , "easetype" , iTween.EaseType.spring));
		iTween.ScaleTo(Home,iTween.Hash( "x" , 1 , "y" , 1 , "time" , 0.5f , "delay" , 1 , "easetype" , iTween.EaseType.spring));
		iTween.MoveTo(Lb,iTween.Hash("x", -0.7f, "time", 0.5, "delay",1.2,"easetype",iTween.EaseType.easeOutBack));
		iTween.MoveTo(Home,iTween.Hash("x", 0.7f, "time", 0.5, "delay",1.2f,"easetype",iTween.EaseType.easeOutBack));

		// Share buttons slide to y -5.6 at delays from 1.6 to 1.9 seconds, 0.1 apart, so they
		// arrive one after another.
		iTween.MoveTo(whatsAppBtn,iTween.Hash("y", -5.6f, "time", 0.8, "delay",1.6,"easetype",iTween.EaseType.easeOutBack));
		iTween.MoveTo(messangerBtn,iTween.Hash("y", -5.6f, "time", 0.8, "delay",1.7,"easetype",iTween.EaseType.easeOutBack));
		iTween.MoveTo(fbBtn,iTween.Hash("y", -5.6f, "time", 0.8, "delay",1.8,"easetype",iTween.EaseType.easeOutBack));
		iTween.MoveTo(twitterBtn,iTween.Hash("y", -5.6f, "time", 0.8, "delay",1.9,"easetype",iTween.EaseType.easeOutBack));

		Invoke ("ShowScore" , 1.5f);
		if(bannerConfigs.mee)
		{
			bannerConfigs.mee.showBanner();
		}
	}

	void playAnimSound()
	{
        // StartCoroutine runs the coroutine up to its first yield at once, so the second clip is
        // requested in the same frame as this one.
        SoundManager.Instance.PlayAudioClip(AllSounds.Instance.OtherSounds[5]);
		StartCoroutine( playLevelFailSound(AllSounds.Instance.OtherSounds[5].length));
	}
	
	/// <summary>
	/// Plays the fail clip, waits for its full length, then returns background music to the first
	/// track.
	/// </summary>
	IEnumerator playLevelFailSound(float waitTime)
	{
        SoundManager.Instance.PlayAudioClip(AllSounds.Instance.OtherSounds[4]);
		yield return new WaitForSeconds(AllSounds.Instance.OtherSounds[4].length);
        BGSoundManager.Instance.PlayAudioClip(AllSounds.Instance.BGSounds[0]);
	}
	
	void ShowScore () {
		Invoke("showAd" , 0.3f);

		// Score comes from PlayerCollision's static counter; PlayerPrefs.GetInt returns 0 when
		// BestScore was never saved.
		Score.text = PlayerCollision.Score.ToString() ;
		BestScore.text = PlayerPrefs.GetInt("BestScore").ToString();

		// Fades are staggered at 0, 0.4, 0.5 and 0.9 seconds so each title appears before its
		// value.
		iTween.FadeTo(scoreTitle,iTween.Hash("alpha", 1, "time", 0.5f, "delay",0f));
		
		iTween.FadeTo(Score.gameObject,iTween.Hash("alpha", 1, "time", 0.5f, "delay",0.4f));

		iTween.FadeTo(bestScoreTitle,iTween.Hash("alpha", 1, "time", 0.5f, "delay",0.5f));
		
		iTween.FadeTo(BestScore.gameObject,iTween.Hash("alpha", 1, "time", 0.5f, "delay",0.9f));
		

		PlayGameServices.submitScore(GSConfig.LB_1 , GUI_Menu.myScript.BestScore);
	}

	void showAd()
	{
		if(gameConfigs.mee)
		{
			gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page);
			
		}
	}
	
	void Update () {
		
	}
}
