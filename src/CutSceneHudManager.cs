/*
 * Labels the cut-scene HUD with GameManager.levelno and lets its skip button end the cut scene at
 * once.
 */
using UnityEngine;

public class CutSceneHudManager : MonoBehaviour {

	public UILabel levelNumber;

	// Use this for initialization
	void Start () {
		levelNumber.text = "Level: " + GameManager.levelno;
	}
	
	
	public void SkipClick() {
		CutSceneManagerScript.instance.CutSceneCompleted ();
	}
}
