/*
 * Flips the player's lane state between Right and Left whenever the object named "Hips" enters
 * this trigger, records the previous and current states on PlayerRunScript, and clears both HUD
 * slide flags.
 */
using UnityEngine;

public class TriggerScript : MonoBehaviour {        
    
    int counter;
	// Use this for initialization
	void Start () {
        counter = 0;
	}

    void OnTriggerEnter(Collider collision)
    {
        // Only the collider named "Hips" counts; other colliders are ignored.
        if (collision.gameObject.name == "Hips")
        {            
            // Only Right and Left are swapped; any other state is left unchanged, but the slide
            // flags below are still cleared.
            if (PlayerRunScript.P_states == Player_States.Right)
            {
                PlayerRunScript.P_states = Player_States.Left;
                PlayerRunScript.Previous = PlayerRunScript.Current;
                PlayerRunScript.Current = PlayerRunScript.P_states;
                Debug.Log("Previous: " + PlayerRunScript.Previous + " Current: " + PlayerRunScript.Current);
            }
            else if (PlayerRunScript.P_states == Player_States.Left)
            {
                PlayerRunScript.P_states = Player_States.Right;
                PlayerRunScript.Previous = PlayerRunScript.Current;
                PlayerRunScript.Current = PlayerRunScript.P_states;
                Debug.Log("Previous: " + PlayerRunScript.Previous + " Current: " + PlayerRunScript.Current);
            }
            HudManager.playerslideleft = false;
            HudManager.playerslideright = false;
        }
    }

    
}
