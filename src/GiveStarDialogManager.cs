/*
 * Rating dialog: exit destroys the whole dialog hierarchy, and OK opens a store page whose path
 * comes from GameConstants.androidRateUsURL.
 */
using UnityEngine;

public class GiveStarDialogManager : MonoBehaviour {
	
	public GameObject[] stars;
	int starNumber;

	void Start () {

		for (int i = 0 ; i < stars.Length ; i++) {
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnCollisionEnter(Collision col){
		print(col.gameObject.name);
		
	}
	public void starButtonClicked(GameObject buttonClicked)
	{
	}
	
	public void exitButtonClicked()
	{
		Destroy (transform.root.gameObject);
	}
	public void okClicked(){
		Application.OpenURL("https://play.google.com" + GameConstants.androidRateUsURL);
	}
}
