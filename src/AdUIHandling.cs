/*
 * Draws four full-width debug buttons with IMGUI. Each button sets AdConstants.currentState first
 * and then calls ChangeState on the AdManager found on the UI-tagged object. Awake keeps this
 * object alive across scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
public class AdUIHandling : MonoBehaviour
{
	void Awake ()
	{
		DontDestroyOnLoad (this);
	}

	void Start ()
	{

	}

	void Update ()
	{

	}

	void OnGUI ()
	{
		if (GUI.Button (new Rect (0, 0, Screen.width, 70), "OnMainMenu"))
		{
			AdConstants.currentState = AdConstants.States.OnMainMenu;
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
        }
		if (GUI.Button (new Rect (0, 80, Screen.width, 70), "OnPlaying"))
		{
			AdConstants.currentState = AdConstants.States.OnPlaying;
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
		}
		if (GUI.Button (new Rect (0, 160, Screen.width, 70), "OnPause"))
		{
			AdConstants.currentState = AdConstants.States.OnPause;
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
		}
		// The rows sit at y 0, 80, 160 and 250, each 70 pixels tall.
		if (GUI.Button (new Rect (0, 250, Screen.width, 70), "OnGameOber"))
		{
			AdConstants.currentState = AdConstants.States.OnGameOver;
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
        }
	}
}
