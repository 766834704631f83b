using UnityEngine;

/// <summary>
/// The game scene's HUD: the round's state, the best score, and the Save Me and buy-coins popups.
/// </summary>
public class GUI_Menu : MonoBehaviour {

	public static GUI_Menu myScript;
	public static bool Gamestarted;
	public int BestScore;
	public GameObject MyPlayerClone;
	public GameObject SaveMePopUp;
	public GameObject BuyCoinsPopUp;
	public int SaveMePrice = 100;

	void Awake(){
		myScript = this;
		BestScore = PlayerPrefs.GetInt("BestScore");
	}
	/// <summary>
	/// Like Menu.buyCharacters: with enough coins the price is spent and the round resumes;
	/// without, the buy-coins popup opens.
	/// </summary>
	public void SaveMeClick(){
		int availableCoins = PlayerPrefs.GetInt("availableCoins",0);
		if(availableCoins>=SaveMePrice){
			availableCoins-=SaveMePrice;
			PlayerPrefs.SetInt("availableCoins",availableCoins);
			SaveMePopUp.SetActive(false);
			Gamestarted=true;
			Time.timeScale=1;
			MyPlayerClone.SetActive(true);
		}else{
			BuyCoinsPopUp.SetActive(true);
		}
	}
	public void hideBuyCoins(){
		BuyCoinsPopUp.SetActive(false);
	}
}
