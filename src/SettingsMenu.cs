/*
 * Runs the settings menu. It shows the saved team's flag and the stored sound setting, and writes
 * sound changes through ControllerScript. It opens team selection in place of itself and toggles a
 * replay sprite without storing it.
 */
using UnityEngine;

public class SettingsMenu : MonoBehaviour
{
	public UISprite Soundbutton;
	public UISprite ReplayButton;

	public UISprite flagName;

	void Start () {
		GameConstants.loadMySelectedTeam();
		// The team name is used directly as the flag sprite name for the normal and hover states.
		flagName.spriteName = GameConstants.mySelectedTeam;
		flagName.GetComponent<UIButton>().normalSprite = GameConstants.mySelectedTeam;
		flagName.GetComponent<UIButton>().hoverSprite = GameConstants.mySelectedTeam;

		if (ControllerScript.isSoundOn()) {
			Soundbutton.spriteName = "ON";
		} else {
			Soundbutton.spriteName = "OFF";
		}
        
	}
	public void OnSoundButtonClick(){
		// The toggle reads its state from the sprite, which Start sets to ON or OFF from the
		// stored setting.
		if (Soundbutton.spriteName == "ON") {
			ControllerScript.toggleSoundOnOff(false);
			Soundbutton.spriteName = "OFF";
		} else if (Soundbutton.spriteName == "OFF") {
			Soundbutton.spriteName = "ON";
			ControllerScript.toggleSoundOnOff(true);
			Debug.Log (Soundbutton.spriteName);
		}
	}
	public void OnCrossButtonClick(){
		Destroy (gameObject.transform.root.gameObject);
		Debug.Log ("Quitting");
	}

	public void OnTeamSelectClick() {
		Instantiate(Resources.Load("Menus/TeamSelectMenu"));
		Destroy(transform.root.gameObject);
	}
    public void OnReplayButtonClick(){
		// Only the sprite changes; nothing is stored.
		if (ReplayButton.spriteName == "ON") {
			ReplayButton.spriteName = "OFF";
		} else if (ReplayButton.spriteName == "OFF") {
			ReplayButton.spriteName = "ON";
			Debug.Log (ReplayButton.spriteName);		}
	}
}
