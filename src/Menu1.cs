/*
 * Draws an immediate-mode menu whose buttons load the store scene, share a fixed message through
 * gameConfigs.mee, show an Android promo-code prompt or run a Facebook share, after Start runs the
 * menu-page actions.
 */
using UnityEngine;
public class Menu1 : MonoBehaviour {
public GUIStyle username_style;
    // Use this for initialization
    void Start () {
        if(gameConfigs.mee)
        {
            gameConfigs.mee.runActions(gameConfigs.MENU_page);
            
        }
        print("this");
	}
	
	// Update is called once per frame
	void Update () {
	}
    void OnGUI()
    {
        // OnGUI may run several times per frame, but GUI.Button returns true only on the event
        // where the click is released, so each press acts once.
        if (GUI.Button(new Rect(400, 470, 200, 100), "Go Store"))
        {
            Application.LoadLevel("store");

        }
        // The button is drawn first and gameConfigs.mee checked after, so the button still shows
        // when mee is absent but does nothing.
        if (GUI.Button(new Rect(200, 600, 200, 100), "Whatsapp") && gameConfigs.mee)
        {
            gameConfigs.mee.shareWhatsapp("I am Playing this game http://share.example/pixelboy/wa/");
        }
        if (GUI.Button(new Rect(10, 600, 150, 100), "Twitter") && gameConfigs.mee)
        {
            gameConfigs.mee.shareTwitter("I am Playing this game http://share.example/pixelboy/tw/");
        }
        if (GUI.Button(new Rect(10, 700, 150, 100), "FB Messenger") && gameConfigs.mee)
        {
            gameConfigs.mee.shareFBMessenger ("I am Playing this game http://share.example/pixelboy/fm/");
        }
        if (GUI.Button(new Rect(100, 470, 200, 100), "PromoCode"))
        {
            AndroidJavaClass localajc = new AndroidJavaClass("com.example.passmsg.MainActivity");
            string promoMessage = "Enter Promo code to Unlock All Levels..";
            string promoCode = "2015";
            localajc.CallStatic("showPromoCode",promoMessage, promoCode);
            Debug.Log("Renlatia showPromo clicked.");
        }

        if (GUI.Button(new Rect(100,200 , 200, 100), "FB Share"))
        {
            GameConfigs2015.shareNew();

        }
    }
}
