/*
 * Answers an alert box: both buttons close it; yes also loads the menu scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class AlertDialagueManager : MonoBehaviour
{
	public GameObject Alertbox;
  public void OnYesClick()
  {
    Destroy (Alertbox);
    // Time scale persists across scene loads, so normal speed is restored first.
    Time.timeScale = 1f;
    Instantiate (Resources.Load ("Menus/LoadingMenu"));
    ControllerScript.LoadMenuScene ();
  }
  public void OnNoClick()
  {
    Destroy (Alertbox);
  }
}
