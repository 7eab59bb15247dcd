/*
 * Runs the pause menu. It tells the ad manager about the pause, resumes by restoring timeScale and
 * destroying itself, reloads the gameplay scene on replay, and flips the sound sprite between ON
 * and OFF.
 */
using UnityEngine;

public class PausedMenuManager : MonoBehaviour
{
	public UISprite Soundbutton;

	void Start () {

		GameObject uiObject = GameObject.FindGameObjectWithTag("UI");
		if (uiObject != null)
		{
			AdConstants.currentState = AdConstants.States.OnPause;
			uiObject.GetComponent<AdManager>().ChangeState();
		}
	}



	public void OnPlayButtonClick(){
		Time.timeScale = 1;
        Destroy(transform.root.gameObject);
	}

	public void OnSettingButtonClick(){

        Instantiate(Resources.Load("Menus/AlertDialague"));

	}

	public void OnReplayButtonClick(){
		ControllerScript.LoadGamePlayScene();
		Time.timeScale = 1;
	}

	public void OnCrossButtonClick(){
        Debug.Log("Quitting");
	}

	public void OnSoundButtonClick(){
		// Only the sprite changes here; a sprite name other than ON or OFF is left as it is.
		if (Soundbutton.spriteName == "ON") {
			Soundbutton.spriteName = "OFF";
		} else if (Soundbutton.spriteName == "OFF") {
			Soundbutton.spriteName = "ON";
			Debug.Log (Soundbutton.spriteName);
		}
	}

}
