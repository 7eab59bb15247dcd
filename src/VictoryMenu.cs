/*
 * Runs when the victory menu appears. It marks the current level complete, adds this run's coins
 * to the stored total, shows that total and switches the ad manager to its game-over state. Its
 * buttons advance to the next level, return to the menu or replay. Each button resets
 * Time.timeScale to 1 after starting the scene load.
 */
using UnityEngine;
using Assets.Plugins.SmartLevelsMap.Scripts;

public class VictoryMenu : MonoBehaviour {

	public UISprite star1;
	public UISprite star2;
	public UISprite star3;
	public UILabel scorelabel;
	private int score;
	
	void Start () {
        LevelsMap.CompleteLevel(GameManager.levelno);
        score = GameManager.coin;
        Debug.Log(score);
        star1.enabled = true;
		star2.enabled = true;
		star3.enabled = true;

            // The run's coins are added to the stored total and then zeroed, so opening this menu
            // again does not add them twice. For example, 40 coins on top of 100 stored gives 140,
            // and GameManager.coin becomes 0.
            ControllerScript.updateCoins(GameManager.coin + ControllerScript.getcoins());
            GameManager.coin = 0;

        // The label shows the new stored total, not just this run's coins.
        scorelabel.text = "" + ControllerScript.getcoins();

        GameObject UI = GameObject.FindGameObjectWithTag("UI");

        // The ad state changes only if an object tagged "UI" exists, and that object must carry an
        // AdManager.
        if (UI != null)
        {
            AdConstants.currentState = AdConstants.States.OnGameOver;
            UI.GetComponent<AdManager>().ChangeState();
        }
                    
    }

    public void OnNextButtonClick()
    {
        // Level 30 is treated as the last level: it returns to the menu instead of incrementing
        // levelno.
        if (GameManager.levelno == 30)
        {
            Instantiate(Resources.Load("Menus/LoadingMenu"));
            ControllerScript.LoadMenuScene();
            Time.timeScale = 1;
        }
        else
        {
            GameManager.levelno++;
            ControllerScript.LoadGamePlayScene();
            Time.timeScale = 1;
        }
    }

    public void OnPlayButtonClick()
    {
        Instantiate(Resources.Load("Menus/LoadingMenu"));
        ControllerScript.LoadMenuScene();
        Time.timeScale = 1;
    }

    public void OnReplayButtonClick()
    {
        ControllerScript.LoadGamePlayScene();
        Time.timeScale = 1;
    }

    public void OnCrossButtonClick() {
        Debug.Log("Quitting");
	}
}
