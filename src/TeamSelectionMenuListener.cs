/*
 * Drives the team and profile menu. Start labels each child flag of CountryWidget with a team
 * name, shows the saved team's logo and restores the saved player name and age toggles. The arrow
 * buttons and the flag buttons change GameConstants.mySelectedTeam and the logo directly.
 * nextButtonClicked stores name, age and team in PlayerPrefs, then removes the whole menu after a
 * short delay. The other buttons swap this menu's root for a freshly loaded menu prefab.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;
using System.Xml.Schema;

public class TeamSelectionMenuListener : MonoBehaviour {

	public UISprite team1Logo;
	private int indexOfTeam1;
	private string[] arrayOfTeamLogo;
	private string prevSelectedTeam;
	public UILabel teamName;
	public UILabel nameLabel;
	public UILabel ageLabel;
	public UILabel status;
	public UIToggle option1;
	public UIToggle option2;
	public UIToggle option3;
	private string playerName;
	private int age;
	private int uiflag = 0;
	public GameObject closeBtn;
	public Transform CountryWidget;
	void Start ()
	{

        GameConstants.loadMySelectedTeam ();
        this.prevSelectedTeam = GameConstants.mySelectedTeam;        
        this.arrayOfTeamLogo = ControllerScript.getArrayOfTeams ();
		// Flags are named in child order, so the nth child gets the nth team name;
		// sliderFlagButtonClicked later reads that name back.
		foreach (Transform flag in this.CountryWidget)
		{
			flag.name = this.arrayOfTeamLogo [this.uiflag];
			flag.GetComponent<UISprite> ().spriteName = this.arrayOfTeamLogo [this.uiflag];
			flag.GetComponent<UIButton> ().normalSprite = this.arrayOfTeamLogo [this.uiflag];
			this.uiflag++;
		}

		// Without a saved name the close button is destroyed, so OncloseButtonClick cannot be
		// reached from it.
		if (GameConstants.getPlayerName () == string.Empty) {
			Destroy (closeBtn);
		} else {
			nameLabel.text = GameConstants.getPlayerName ();

			// Age 1 selects option1 and 2 selects option2; any other value, including 3, selects
			// option3, which matches the encoding saved in nextButtonClicked.
			if (GameConstants.getPlayerAge () == 1) {
				option1.value = true;
			} else if (GameConstants.getPlayerAge () == 2) {
				option2.value = true;
			} else {
				option3.value = true;
			}
		}

		// Falls back to the first team so the logo sprite is never set from an empty team.
		if (GameConstants.mySelectedTeam == string.Empty)
		{
			GameConstants.mySelectedTeam = arrayOfTeamLogo [0];
		}

		team1Logo.spriteName = GameConstants.mySelectedTeam;        
	}

	private void OnClick()
	{
		if (this.gameObject.name.Equals("DownArrow_1"))
		{
		}
		else
		{
			if (this.gameObject.name.Equals ("UpArrow_1"))
			{
				return;
			}
			if (this.gameObject.name.Equals ("StartButton"))
			{
				return;
			}
			if (this.gameObject.name.Equals ("BackButton"))
			{
			}
		}
	}

	public void downArrowClicked()
	{
		// Wraps forward: with 5 teams, index 4 becomes 5, which is not below Length, so it resets
		// to 0.
		if (++indexOfTeam1 >= arrayOfTeamLogo.Length)
		{
			indexOfTeam1 = 0;
		}
		Debug.Log ("idnex2" + indexOfTeam1);
		team1Logo.spriteName = arrayOfTeamLogo [indexOfTeam1 % arrayOfTeamLogo.Length];
		GameConstants.mySelectedTeam = arrayOfTeamLogo [indexOfTeam1 % arrayOfTeamLogo.Length];        
		// The logo collapses to zero scale and iTween grows it back to 1 over 0.05 seconds, giving
		// a pop-in effect.
		team1Logo.gameObject.transform.localScale = new Vector3 (0f, 0f, 0f);
		iTween.ScaleTo (team1Logo.gameObject, iTween.Hash ("x", 1, "y", 1, "z", 1, "Time", 0.05f));
        print("i'm in start");
    }

	public void upArrowClicked()
	{
		// Wraps backward: index 0 becomes -1 and is set to Length - 1.
		if (--indexOfTeam1 < 0)
		{
			indexOfTeam1 = arrayOfTeamLogo.Length - 1;
		}
		team1Logo.spriteName = arrayOfTeamLogo [indexOfTeam1 % arrayOfTeamLogo.Length];
		GameConstants.mySelectedTeam = arrayOfTeamLogo [indexOfTeam1 % arrayOfTeamLogo.Length];
		team1Logo.gameObject.transform.localScale = new Vector3 (0f, 0f, 0f);
		iTween.ScaleTo (team1Logo.gameObject, iTween.Hash ("x", 1, "y", 1, "z", 1, "Time", 0.05f, "EaseType", "easeOutBounce"));
	}

	public void backButtonClicked (int backButton)
	{
	}

	public void nextButtonClicked ()
	{
		// An empty label is stored as "Name", so the "playerName" key is always written.
		if (nameLabel.text != string.Empty) {
			this.playerName = nameLabel.text;
			PlayerPrefs.SetString ("playerName", playerName);
		} else {
			this.playerName = "Name";
			PlayerPrefs.SetString ("playerName", playerName);
		}
		// option2 is checked first: option2 gives 2, then option3 gives 3, and anything else gives
		// 1.
		this.age = option2.value ? 2 : option3.value ? 3 : 1;
		PlayerPrefs.SetInt ("playerAge", age);

		GameConstants.saveMySelectedTeam ();
		Debug.Log (GameConstants.mySelectedTeam);
		status.text = "updated";
		// The half-second delay keeps the "updated" status visible before the menu is destroyed.
		Invoke ("destroy", 0.5f);
		
	}

	void destroy(){
		// The root is destroyed, not just this object, so the whole menu hierarchy goes.
		Destroy(this.gameObject.transform.root.gameObject);
	}

	public void sliderFlagButtonClicked(GameObject flag) {
		team1Logo.spriteName = flag.name;
		teamName.text = flag.name;
		GameConstants.mySelectedTeam = flag.name;
	}

	/// <summary>
	/// Confirm saves the selected team before leaving; cancel leaves without saving, though
	/// mySelectedTeam stays changed in memory.
	/// </summary>
	private void AlertDialogConfirmButtonClicked()
	{                
		GameConstants.saveMySelectedTeam();                                  
		OpenSelectionMenu ();      
	}

	private void AlertDialogCancelButtonClicked()
	{                
		OpenSelectionMenu ();
	}

	/// <summary>
	/// Replaces this menu with the settings menu by loading that prefab first and then destroying
	/// this root.
	/// </summary>
	public void OncloseButtonClick(){
		Instantiate (Resources.Load ("Menus/SettingMenu"));
		Destroy (transform.root.gameObject);
	}

	void OpenSelectionMenu()
	{		
		Instantiate (Resources.Load ("Menus/MainMenu"));
		if (GameObject.FindGameObjectWithTag ("TutorGuide") != null) 
		{			            
		}          
		Destroy (this.gameObject.transform.root.gameObject);       
	}

	void OnDestroy(){
		Debug.Log ("Removed From Listener");
	}
}
