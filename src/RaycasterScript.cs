/*
 * Shows tutorial prompts from a forward ray. One second after start it disables itself unless the
 * Tutorial-tagged TutorialManager is playing the tutorial. While the tutorial runs, each physics
 * step looks for hurdles ahead and asks the manager to show the matching dialog.
 */
using UnityEngine;

public class RaycasterScript : MonoBehaviour
{
    
    RaycastHit hit;
    TutorialManager tutorialMenu;

    // Use this for initialization
    void Start()
    {
        // Throws if no Tutorial-tagged object with a TutorialManager exists.
        tutorialMenu = GameObject.FindGameObjectWithTag("Tutorial").GetComponent<TutorialManager>();
        Invoke("checkForTurorial", 1);
    }


    void checkForTurorial()
    {
        if (!tutorialMenu.isPlayingTutorial)
        {
            gameObject.SetActive(false);
        }
    }


    // Update is called once per frame
    void FixedUpdate()
    {
        RaycastHit hit;
        if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit, Mathf.Infinity))
        {
            Debug.DrawRay(transform.position, transform.TransformDirection(Vector3.forward) * hit.distance, Color.yellow);

            // Only hits nearer than 7 units, while the tutorial plays, on objects whose names
            // start with Hur are considered.
            if (hit.distance < 7 && tutorialMenu.isPlayingTutorial)
            {
                if (hit.collider.name.Substring(0, 3) == "Hur")
                {
                    // Named hurdles trigger their dialog within 4 units, and any other Hur-named
                    // object triggers the jump dialog only within 2. Example: HurdleS at 3 units
                    // shows the slide dialog, while another Hur-named object at 3 units shows
                    // nothing until it is nearer than 2.
                    if (hit.collider.name == "HurdleMovingPlayer" && hit.distance < 4) 
                    {
                        print("mopvinf player");
                        // Each show call is skipped while the manager's matching flag is set.
                        if (!tutorialMenu.MoveRightDialog)
                        {
                            tutorialMenu.showMoveRightDialog();
                        }                      
                    }
                    else if (hit.collider.name == "HurdleS" && hit.distance < 4)
                    {
                        if (!tutorialMenu.SlideDialog)
                        {
                            tutorialMenu.showSlideDialog();
                        }
                    }
                    else if (hit.collider.name == "HurdleFence" && hit.distance < 4)
                    {
                        if (!tutorialMenu.MoveLeftDialog)
                        {
                            tutorialMenu.showMoveLeftDialog();
                        }
                    }
                    else if (hit.distance < 2)
                    {
                        if (!tutorialMenu.JumpedDialog)
                        {
                            tutorialMenu.showJumpDialog();
                     
                        }
                        
                    }
                }
            }
        }
    }
}
