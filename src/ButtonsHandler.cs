/*
 * Drives the multiplayer lobby screen: on start, staggered tweens slide the title, board and
 * buttons into place. Each frame the first touch is raycast against the UI colliders, and the hit
 * collider's name picks an action in ButtonClicked. Quick play shows a loading indicator, starts a
 * timeout coroutine and then requests a match. The profile panel slides in or out through
 * ShowProfile.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ButtonsHandler : MonoBehaviour 
{
	public Camera UICamera;
	public GameObject ProfileObj;
	public TextMesh LoadingTxt;
	public GameObject ProgressIndicator;
	public GameObject Tittle;
	public GameObject Board;
	public GameObject Invitation;
	public GameObject PlayFrnds;
	public GameObject QuickPlay;
	public GameObject Home;
	public GameObject Profile;
	
	Ray ray;
	RaycastHit hit;
	Vector3 touchPosition;
	void Start ()
	{
		Debug.Log("--ButtonsHandler start");
		// Falls back to the main camera when no UI camera is assigned, so Update has a camera to
		// cast rays from.
		if(!UICamera)
			UICamera = Camera.main;
		InitialTweens();
	}

	void InitialTweens()
	{
		Debug.Log ("InitialTweens");
		// Delays step by 0.2 seconds from 0 to 1.2, so elements arrive one after another; the last
		// five move in local space.
		iTween.MoveTo(Tittle, iTween.Hash("x", 0, "time", 1, "delay",0 ));
		iTween.MoveTo(Board, iTween.Hash("y", 1.08, "time", 1, "delay", 0.2 ));
		iTween.MoveTo(QuickPlay, iTween.Hash("x", 0, "time", 1, "delay", 0.4 ,"islocal", true));
		iTween.MoveTo(PlayFrnds, iTween.Hash("x", 0, "time", 1, "delay", 0.6 ,"islocal", true));
		iTween.MoveTo(Invitation, iTween.Hash("x", 0, "time", 1, "delay", 0.8 ,"islocal", true));
		iTween.MoveTo(Home, iTween.Hash("x", 1.47, "time", 1, "delay", 1 ,"islocal", true, "easetype", iTween.EaseType.easeInBounce));
		iTween.MoveTo(Profile, iTween.Hash("x", -1.8, "time", 1, "delay", 1.2,"islocal", true ,  "easetype", iTween.EaseType.easeInBounce));
	}
	void Update () 
	{
		if (Input.touchCount > 0)
		{
			touchPosition = Input.GetTouch(0).position;
			ray = UICamera.ScreenPointToRay(touchPosition);
			if (Physics.Raycast(ray, out hit))
            {
				// A click fires only when the first touch's ray hits a collider and the mouse
				// button reports release in that same frame.
				if(Input.GetMouseButtonUp(0))
				{
					ButtonClicked(hit.collider.name);
				}
			}
		}
	}
	
	void ButtonClicked(string colliderName)
	{
		Debug.Log("Button clicked "+colliderName);
		switch(colliderName)
		{
			case "Home":
				Application.LoadLevel("Menu");
			break;
			case "Profile":
				ShowProfile(true);
			break;
			case "QuickRun":
				ProgressIndicator.SetActive(true);
				LoadingTxt.text = "Wating for Player";
				// The timeout starts before the match request, so the indicator and menu fallback
				// still run when QuickMatch does nothing, as when offline.
				StartCoroutine(ConnectionError(30f));
				QuickMatch();
			break;	
			case "PlayWithFriends":
				GPGMultiplayer.showPlayerSelector(1, 1, 1);
			break;
			case "Invitation":
				GPGMultiplayer.showInvitationInbox();
			break;
			case "Close_Profile":
				ShowProfile(false);
			break;
		}
	}
	
	IEnumerator ConnectionError(float wait)
	{
		yield return new WaitForSeconds(wait);
		// Leaves any joined room before showing the failure text, then waits 1.5 s and 1 s before
		// returning to the menu.
		if(GPGMultiplayer.getRoom() != null)
			{
				GPGMultiplayer.leaveRoom();
			}
		LoadingTxt.text = "Unable to Connect \n Please Try again";
		yield return new WaitForSeconds(1.5f);
		ProgressIndicator.SetActive(false);
		yield return new WaitForSeconds(1f);
		Application.LoadLevel("Menu");

	}
		
	//quick match
	void QuickMatch()
	{
		if(IsInternetAvailable())
		{
			// When not signed in, this only starts authentication and does not request the match.
			if(PlayGameServices.isSignedIn())
			{
				GPGMultiplayer.startQuickMatch(1, 1, 0L, 1);
			}
			else
			{
				PlayGameServices.authenticate();
			}
		}
		else
		{
			Debug.Log("No internet connection");
		}
	}

	public static bool IsInternetAvailable()
	{
		if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork
			|| Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	public void ShowProfile(bool show)
	{
		if(show)
		{
			iTween.MoveTo(ProfileObj, iTween.Hash("y", 0, "time", 0.5f ,"islocal", true));
		}
		else
		{
			iTween.MoveTo(ProfileObj, iTween.Hash("y", 15, "time", 0.3f ,"islocal", true));
		}
	}
}
