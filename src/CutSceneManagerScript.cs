/*
 * Runs a one-off cut scene: Start hides the gameplay HUD and main camera, switches to the
 * cut-scene camera and triggers the cut-scene controller half a second later. CutSceneCompleted
 * restores the gameplay view and destroys the cut-scene HUD and this object.
 */
using UnityEngine;

public class CutSceneManagerScript : MonoBehaviour {
	
	public static CutSceneManagerScript instance {
		get {
			return mInstance;
		}
	}
	private static CutSceneManagerScript mInstance = null;

	public GameObject HUD;
	public GameObject mainCamera;
	public GameObject cutSceneCamera;
	public GameObject cutSceneHUD;


	/// <summary>
	/// Only the first instance becomes the static instance; a later one keeps the earlier reference
	/// unless that object was destroyed, which Unity's null check treats as null.
	/// </summary>
	public void Awake() {
		
		if (mInstance == null) {
			mInstance = this;
		}
	}

	// Use this for initialization
	void Start () {
		HUD.gameObject.SetActive(false);
		mainCamera.SetActive(false);
		cutSceneCamera.SetActive(true);
		Invoke("initiateCutScene", 0.5f);
	}

	private void initiateCutScene() {
		gameObject.GetComponent<QuickCutsceneController>().ActivateCutscene ();
	}
	
	public void CutSceneCompleted() {
		HUD.gameObject.SetActive(true);
		mainCamera.gameObject.SetActive(true);
		cutSceneCamera.gameObject.SetActive(false);
		gameObject.GetComponent<QuickCutsceneController>().EndCutscene ();

		// destroy HUD
		Destroy (cutSceneHUD);
		// destroy this object as well
		Destroy (gameObject);
	}
}
