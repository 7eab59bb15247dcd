/*
 * Runs the level-failed menu. On start it adds the round's coins to the saved total, shows that
 * total, tells the ad manager the game is over, and hides the low-coins notice. Skip spends
 * COINS_REQUIRED_TO_SKIP saved coins to revive the player in place. Replay and quit load a scene
 * and restore timeScale. Reviving reads the static lane states on PlayerRunScript and pulls the
 * player back along z by InitializationPoint, though never behind the spawn point. It then clears
 * the death animations and flags and destroys the menu's root object so play continues.
 */
using UnityEngine;

public class LevelFailed : MonoBehaviour
{
    public UILabel scorelabel;
    private int score = 0;

    public GameObject checkbox;

    /// <summary>
    /// Static so other scripts can read it; Awake resets it to false and resumeGame sets it to
    /// true.
    /// </summary>
    public static bool isGameOver = false;
    public GameObject coinsprite;
    public GameObject coins;

    /// <summary>
    /// Z of the level's start marker, copied from PlayerRunScript; initialpath - 7 is the spawn z
    /// and the furthest back a revive may place the player.
    /// </summary>
    private float initialpath;
    /// <summary>
    /// How far back along z the player is moved on revive; Start sets it to 13.
    /// </summary>
    private float InitializationPoint;


    void Awake()
    {
        isGameOver = false;
    }

    /// <summary>
    /// As the script is activated, we will update the score and save it to the player preferences.
    /// </summary>
    ///
    void Start()
    {
        // Needs a Player-tagged object whose PlayerRunScript.Start has already run, because
        // initialpath is filled in there.
        initialpath = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerRunScript>().initialpath;
        InitializationPoint = 13;

        // GameManager.coin holds the coins picked up this run; zeroing it right after adding it to
        // the saved total means those coins are not added a second time.
        ControllerScript.updateCoins(GameManager.coin + ControllerScript.getcoins());
        GameManager.coin = 0;
        scorelabel.text = "" + ControllerScript.getcoins();

        // Ad handling is skipped when no UI-tagged object exists.
        GameObject uiObject = GameObject.FindGameObjectWithTag("UI");
        if (uiObject != null)
        {
            AdConstants.currentState = AdConstants.States.OnGameOver;
            uiObject.GetComponent<AdManager>().ChangeState();
        }
        // The checkbox is shown only when a skip is refused for lack of coins.
        checkbox.SetActive(false);
    }

    void Update()
    {

    }

    /// <summary>
    /// This function will resume the current game if player has enough coins.
    /// </summary>
    public void OnSkipButtonClick()
    {
        // With fewer saved coins than the cost, the notice pops in from 1.2 scale over half a
        // second and the coin display is hidden. The tween ignores timeScale because this menu is
        // opened with time frozen at 0.
        if (ControllerScript.getcoins() < ControllerScript.COINS_REQUIRED_TO_SKIP)
        {
            iTween.ScaleFrom(checkbox.gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "z", 1.2f, "Time", 0.5f, "ignoretimescale", true));
            coins.SetActive(false);
            coinsprite.SetActive(false);
            checkbox.SetActive(true);
        }
        else
        {
            // The cost is deducted before resuming, so equal coins and cost leave a saved total of
            // zero.
            ControllerScript.updateCoins(ControllerScript.getcoins() - ControllerScript.COINS_REQUIRED_TO_SKIP);
            resumeGame();
        }
    }

    public void OnReplayButtonClick()
    {
        ControllerScript.LoadGamePlayScene();
        // timeScale goes back to 1 because the failed menu was opened with time frozen.
        Time.timeScale = 1;
    }

    public void OnQuitButtonClick()
    {
        Instantiate(Resources.Load("Menus/LoadingMenu"));
        ControllerScript.LoadMenuScene();
        Time.timeScale = 1;
    }


    public void resumeGame()
    {
        Debug.Log(PlayerRunScript.P_states);

        // && binds tighter than ||, so this branch runs when Current and Previous are Left and
        // Right in either order. In that case P_states is rolled back to Previous and Current
        // follows it.
        if (PlayerRunScript.Current == Player_States.Right && PlayerRunScript.Previous == Player_States.Left || PlayerRunScript.Current == Player_States.Left && PlayerRunScript.Previous == Player_States.Right)
        {
            PlayerRunScript.P_states = PlayerRunScript.Previous;
            PlayerRunScript.Current = PlayerRunScript.P_states;
            // Pending slide requests are cleared so PlayerRunScript.FixedUpdate does not continue
            // a lane change after the revive.
            HudManager.playerslideleft = HudManager.playerslideright = false;

            // Example with initialpath 10, which puts the floor at z 3: a player who died at z 20
            // goes back to 7, while one at 14 would land at 1 and is clamped to 3.
            if (GameObject.FindGameObjectWithTag("Player").transform.position.z - InitializationPoint < initialpath - 7)
            {
                GameObject.FindGameObjectWithTag("Player").transform.position = new Vector3(GameObject.FindGameObjectWithTag("Player").transform.position.x, GameObject.FindGameObjectWithTag("Player").transform.position.y, initialpath - 7);
            }

            else
            {
                GameObject.FindGameObjectWithTag("Player").transform.position = new Vector3(GameObject.FindGameObjectWithTag("Player").transform.position.x, GameObject.FindGameObjectWithTag("Player").transform.position.y, GameObject.FindGameObjectWithTag("Player").transform.position.z - InitializationPoint);
            }

        }


        else if (PlayerRunScript.Current == Player_States.Center)
        {
           
            if (GameObject.FindGameObjectWithTag("Player").transform.position.z - InitializationPoint < initialpath - 7)
            {
                GameObject.FindGameObjectWithTag("Player").transform.position = new Vector3(GameObject.FindGameObjectWithTag("Player").transform.position.x, GameObject.FindGameObjectWithTag("Player").transform.position.y, initialpath - 7);
            }

            else
            {
                GameObject.FindGameObjectWithTag("Player").transform.position = new Vector3(GameObject.FindGameObjectWithTag("Player").transform.position.x, GameObject.FindGameObjectWithTag("Player").transform.position.y, GameObject.FindGameObjectWithTag("Player").transform.position.z - InitializationPoint);
            }
            
            PlayerRunScript.Current = Player_States.Center;
            HudManager.playerslideleft = HudManager.playerslideright = false;
        }

        else
        {
            if (GameObject.FindGameObjectWithTag("Player").transform.position.z - InitializationPoint < initialpath - 7)
            {
                GameObject.FindGameObjectWithTag("Player").transform.position = new Vector3(GameObject.FindGameObjectWithTag("Player").transform.position.x, GameObject.FindGameObjectWithTag("Player").transform.position.y, initialpath - 7);
            }

            else
            {
                GameObject.FindGameObjectWithTag("Player").transform.position = new Vector3(GameObject.FindGameObjectWithTag("Player").transform.position.x, GameObject.FindGameObjectWithTag("Player").transform.position.y, GameObject.FindGameObjectWithTag("Player").transform.position.z - InitializationPoint);
            }
            // Current takes the lane committed by the last finished slide.
            PlayerRunScript.Current = PlayerRunScript.P_states;
            HudManager.playerslideleft = HudManager.playerslideright = false;
        }

        // Setting HudManager.isGameStart lets PlayerRunScript.FixedUpdate call RunPlayer again,
        // which also needs isdead to be false, as cleared below.
        Time.timeScale = 1;
        isGameOver = true;

        GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerAnimation>().TurnOffAnimation("Death");
        GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerAnimation>().TurnOffAnimation("SlidingDeath");
        GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerRunScript>().isdead = false;
        HudManager.isGameStart = true;
        GameObject.Find("HudManager").GetComponent<HudManager>().UpdateCoinsLabel();
        // Destroying the root removes the whole menu, this component included.
        Destroy(transform.root.gameObject);
    }

}
