using UnityEngine;

public class DestroyEffects : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke ("DestroyMe",3);
	}

	private void DestroyMe() {
		Destroy (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
