/*
 * Treats a ball entering this trigger as a goal: it spawns a goal effect just above the ball, then
 * a rain effect, and four seconds later opens the victory menu.
 */
using UnityEngine;
using System.Collections;

public class GameWinManager : MonoBehaviour {

	void OnTriggerEnter(Collider collision) 
	{

		if (collision.gameObject.tag == "Ball") {
			GameObject effects = Instantiate(Resources.Load("Effects/GoalHit")) as GameObject;
			effects.transform.position = new Vector3(
				collision.gameObject.transform.position.x,
				collision.gameObject.transform.position.y + 0.3f,
				collision.gameObject.transform.position.z
				);
			StartCoroutine (showVictoryMenu ());
		}
	}
	
	IEnumerator showVictoryMenu() {

		GameObject effects = Instantiate(Resources.Load("Effects/Rain Effect")) as GameObject;
		effects.transform.position = new Vector3 (effects.transform.position.x, effects.transform.position.y,
		                                          Camera.main.transform.position.z);
		
		// Making the collider solid stops further trigger entries, and because this runs before
		// the first yield, a second ball contact cannot start the coroutine again.
		gameObject.GetComponent<BoxCollider> ().isTrigger = false;
		yield return new WaitForSeconds (4);
		Instantiate (Resources.Load ("Menus/VictoryMenu"));
	}
}
