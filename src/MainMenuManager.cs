/*
 * Drives the main menu. On start it makes sure a persistent MenuManager exists and reports the
 * main-menu state to the ad manager. Its button handlers open other menu prefabs, the rating page
 * or the leaderboard, or switch the ad manager to its more-games state.
 */
using UnityEngine;

public class MainMenuManager : MonoBehaviour
{
	void Start () {
		// The tag check avoids spawning a duplicate; MenuManager's Awake also destroys extra
		// copies.
		if(GameObject.FindGameObjectWithTag("MenuManager") == null)
        {
			Instantiate(Resources.Load("Menus/MenuManager"));
		}
		GameObject uiObject = GameObject.FindGameObjectWithTag("UI");
		if (uiObject != null)
		{
			AdConstants.currentState = AdConstants.States.OnMainMenu;
			uiObject.GetComponent<AdManager>().ChangeState();
		}
	}
	public void OnPlayButtonClick(){
        Instantiate(Resources.Load("Menus/MapMenu"));
        // The main menu is destroyed once the map menu is spawned, and timeScale is set back to 1
        // for play.
        Destroy(transform.root.gameObject);
		Time.timeScale = 1;
	}
	public void OnSettingButtonClick(){
        Instantiate(Resources.Load("Menus/SettingMenu"));
        Debug.Log ("Settings");
	}


    public void OnRateButtonClick() {


		Instantiate(Resources.Load("Menus/RateUsDialog"));
    }

    public void clearAll() {
        // Erases every PlayerPrefs key for this app.
        PlayerPrefs.DeleteAll();
    }
	void Update () {
		// On Android the back button is reported as Escape, so back on this menu quits the app.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.Quit();
		}
	}

	public void moreGamesButtonClicked() {

		Debug.Log("moreGamesButtonClicked");
		GameObject uiObject = GameObject.FindGameObjectWithTag("UI");
		if (uiObject != null)
		{
			AdConstants.currentState = AdConstants.States.OnMoreGames;
			uiObject.GetComponent<AdManager>().ChangeState();
		}
	}

	public void RateUsButtonClicked () {
		
		Application.OpenURL(GameConstants.ratepopubUrl);
	}

	public void LeaderboardButtonClicked (){
		ControllerScript.displayLeaderBoard(GameConstants.leaderBoardKey);
	}
}
