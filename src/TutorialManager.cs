/*
 * Shows one tutorial dialog at a time and slows or stops game time while it is open. Each show
 * method activates its own dialog, hides the other three and sets two flags. The dialog flag
 * records that it was shown, and the has flag records the move it teaches. Nothing here clears
 * those flags, so other code can read them to avoid showing a dialog twice. Each Ok button
 * restores normal time and hides only its own dialog. hideAllTutorialMenus restores time and hides
 * all four dialogs.
 */
using UnityEngine;

public class TutorialManager : MonoBehaviour
{
    public bool isPlayingTutorial;
    public bool hasJumped;
    public bool hasmoveRight;
    public bool hasmoveLeft;
    public bool hasSlidedown;
    public bool JumpedDialog;
    public bool MoveRightDialog;
    public bool MoveLeftDialog;
    public bool SlideDialog;
    public GameObject moveRightDialog;
    public GameObject moveLeftDialog;
    public GameObject jumpDialog;
    public GameObject slideDialog;

    void Start()
    {
        // All dialogs start hidden, so none is active until a show method is called.
        moveRightDialog.SetActive(false);
        moveLeftDialog.SetActive(false);
        jumpDialog.SetActive(false);
        slideDialog.SetActive(false);
    }

    void Update()
    {

    }

    public void hideAllTutorialMenus()
    {
        Time.timeScale = 1f;
        moveRightDialog.SetActive(false);
        moveLeftDialog.SetActive(false);
        jumpDialog.SetActive(false);
        slideDialog.SetActive(false);
    }

    public void showMoveRightDialog()
    {
        // Move dialogs run time at a tenth of normal speed instead of freezing it, so the scene
        // still advances slowly behind them.
        Time.timeScale = 0.1f;
        moveRightDialog.SetActive(true);
        moveLeftDialog.SetActive(false);
        jumpDialog.SetActive(false);
        slideDialog.SetActive(false);
        MoveRightDialog = true;
        hasmoveRight = true;
    }

    public void showMoveLeftDialog()
    {
        Time.timeScale = 0.1f;
        moveLeftDialog.SetActive(true);
        moveRightDialog.SetActive(false);
        jumpDialog.SetActive(false);
        slideDialog.SetActive(false);
        MoveLeftDialog = true;
        hasmoveLeft = true;
    }

    public void showJumpDialog()
    {
        // Jump and slide dialogs freeze time completely; it stays at 0 until OkJumpButton,
        // OkSLideDownButton or hideAllTutorialMenus sets it back to 1.
        Time.timeScale = 0f;
        slideDialog.SetActive(false);
        moveLeftDialog.SetActive(false);
        moveRightDialog.SetActive(false);
        jumpDialog.SetActive(true);
        JumpedDialog = true;
        hasJumped = true;        
    }

    public void showSlideDialog()
    {
        Time.timeScale = 0f;
        slideDialog.SetActive(true);
        moveLeftDialog.SetActive(false);
        moveRightDialog.SetActive(false);
        jumpDialog.SetActive(false);        
        SlideDialog = true;
        hasSlidedown = true;        
    }

    public void OkJumpButton()
    {
        Time.timeScale = 1;
        jumpDialog.SetActive(false);
    }

    public void OkMoveRightButton()
    {
        Time.timeScale = 1;
        moveRightDialog.SetActive(false);
    }

    public void OkMoveLeftButton()
    {
        Time.timeScale = 1;
        moveLeftDialog.SetActive(false);
    }

    public void OkSLideDownButton()
    {
        Time.timeScale = 1;
        slideDialog.SetActive(false);
    }
}
