// The host's part that Unity's editor data holds: the scenes "MainMenu" and "SoccerMatch" and every
// prefab and resource the scripts load, each built with the names, tags and fields they look up.
// Art and sounds are blank placeholders.
using System;
using UnityEngine;

namespace Example
{
	public static class Scenes
	{
		// Registers everything, creates the persistent "UI" object and loads MainMenu.
		public static void Start ()
		{
			Register ();
			EngineHost.Build (() => {
				GameObject ui = new GameObject ("UI") { tag = "UI" };
				ui.AddComponent<AdManager> ();
				ui.AddComponent<AdController> ();
				ui.AddComponent<AdmobAdListener> ();
				ui.AddComponent<UnityAdListener> ();
				ui.AddComponent<FacebookAdListener> ();
				ui.AddComponent<AdUIHandling> ();
				ui.AddComponent<GameCenterManagerScript> ();
			});
			Application.LoadLevel ("MainMenu");
			EngineHost.Frame ();
			EngineHost.Frame ();
		}

		public static void Register ()
		{
			EngineHost.RegisterScene ("MainMenu", () => MainMenu (new GameObject ("MainMenu")));
			EngineHost.RegisterScene ("SoccerMatch", SoccerMatch);
			EngineHost.RegisterPrefab ("Menus/MainMenu", MainMenu);
			EngineHost.RegisterPrefab ("Menus/MenuManager", MenuManagerPrefab);
			EngineHost.RegisterPrefab ("Menus/TeamSelectMenu", TeamSelectMenu);
			EngineHost.RegisterPrefab ("Menus/SettingMenu", SettingMenu);
			EngineHost.RegisterPrefab ("Menus/RateUsDialog", root => root.AddComponent<GiveStarDialogManager> ().stars = new GameObject[0]);
			EngineHost.RegisterPrefab ("Menus/MapMenu", root => { });
			EngineHost.RegisterPrefab ("Menus/LoadingMenu", root => { });
			EngineHost.RegisterPrefab ("Menus/PausedMenu", root => root.AddComponent<PausedMenuManager> ().Soundbutton = Sprite (root, "SoundButton", "ON"));
			EngineHost.RegisterPrefab ("Menus/AlertDialague", root => root.AddComponent<AlertDialagueManager> ().Alertbox = root);
			EngineHost.RegisterPrefab ("Menus/LevelFailedMenu", LevelFailedMenu);
			EngineHost.RegisterPrefab ("Menus/VictoryMenu", VictoryMenuPrefab);
			for (int level = 0; level <= 30; level++) {
				EngineHost.RegisterPrefab ("Levels/Level-" + level, Level);
			}
			foreach (string effect in new string[] { "HurdleHit2", "GoalHit", "Rain Effect" }) {
				EngineHost.RegisterPrefab ("Effects/" + effect, root => root.AddComponent<DestroyEffects> ());
			}
			foreach (string team in ControllerScript.getArrayOfTeams ()) {
				EngineHost.RegisterResource ("PlayerUniforms/player_" + team, new Texture2D (1, 1) { name = "player_" + team });
			}
		}

		static GameObject Child (GameObject parent, string name, float x = 0, float y = 0, float z = 0)
		{
			GameObject go = new GameObject (name);
			go.transform.parent = parent.transform;
			go.transform.localPosition = new Vector3 (x, y, z);
			return go;
		}

		static UILabel Label (GameObject parent, string name) { return Child (parent, name).AddComponent<UILabel> (); }

		static UISprite Sprite (GameObject parent, string name, string spriteName)
		{
			UISprite sprite = Child (parent, name).AddComponent<UISprite> ();
			sprite.spriteName = spriteName;
			return sprite;
		}

		static GameObject Box (GameObject parent, string name, float x, float y, float z, bool trigger = false)
		{
			GameObject go = Child (parent, name, x, y, z);
			go.AddComponent<BoxCollider> ().isTrigger = trigger;
			return go;
		}

		static void MainMenu (GameObject root)
		{
			root.AddComponent<MainMenuManager> ();
			Label (root, "CoinsLabel").gameObject.AddComponent<CoinLabelManager> ();
		}

		static void MenuManagerPrefab (GameObject root)
		{
			root.tag = "MenuManager";
			root.AddComponent<AudioSource> ();
			root.AddComponent<MenuManager> ().backgroundSound = new AudioClip ("menu music");
		}

		static void TeamSelectMenu (GameObject root)
		{
			TeamSelectionMenuListener menu = root.AddComponent<TeamSelectionMenuListener> ();
			menu.team1Logo = Sprite (root, "TeamLogo", string.Empty);
			menu.teamName = Label (root, "TeamName");
			menu.nameLabel = Label (root, "NameLabel");
			menu.ageLabel = Label (root, "AgeLabel");
			menu.status = Label (root, "Status");
			menu.option1 = Child (root, "Age1").AddComponent<UIToggle> ();
			menu.option1.group = 1;
			menu.option2 = Child (root, "Age2").AddComponent<UIToggle> ();
			menu.option2.group = 1;
			menu.option3 = Child (root, "Age3").AddComponent<UIToggle> ();
			menu.option3.group = 1;
			menu.closeBtn = Child (root, "CloseButton");
			menu.CountryWidget = Child (root, "CountryWidget").transform;
			for (int i = 0; i < ControllerScript.getArrayOfTeams ().Length; i++) {
				Sprite (menu.CountryWidget.gameObject, "Flag" + i, string.Empty).gameObject.AddComponent<UIButton> ();
			}
		}

		static void SettingMenu (GameObject root)
		{
			SettingsMenu menu = root.AddComponent<SettingsMenu> ();
			menu.Soundbutton = Sprite (root, "SoundButton", "ON");
			menu.ReplayButton = Sprite (root, "ReplayButton", "ON");
			menu.flagName = Sprite (root, "FlagButton", string.Empty);
			menu.flagName.gameObject.AddComponent<UIButton> ();
		}

		static void LevelFailedMenu (GameObject root)
		{
			root.tag = "lossMenu";
			LevelFailed menu = root.AddComponent<LevelFailed> ();
			menu.scorelabel = Label (root, "ScoreLabel");
			menu.checkbox = Child (root, "NotEnoughCoins");
			menu.coins = Label (root, "SkipCoins").gameObject;
			menu.coins.GetComponent<UILabel> ().text = ControllerScript.COINS_REQUIRED_TO_SKIP.ToString ();
			menu.coinsprite = Sprite (root, "CoinSprite", "coin").gameObject;
			GameObject skipLevel = Child (root, "SkipLevelDialog");
			skipLevel.AddComponent<SkipDialague> ().Alertbox = skipLevel;
		}

		static void VictoryMenuPrefab (GameObject root)
		{
			VictoryMenu menu = root.AddComponent<VictoryMenu> ();
			menu.star1 = Sprite (root, "Star1", "star");
			menu.star2 = Sprite (root, "Star2", "star");
			menu.star3 = Sprite (root, "Star3", "star");
			menu.star1.enabled = menu.star2.enabled = menu.star3.enabled = false;
			menu.scorelabel = Label (root, "ScoreLabel");
		}

		// One layout for every level: lanes at x -1.2, 0 and 1.2, the run from z 0 to 30.
		static void Level (GameObject root)
		{
			root.tag = "Level";
			Child (root, "initialPath").tag = "initialPath";
			Child (root, "FinalPath", 0, 0, 30).tag = "FinalPath";
			Box (root, "HurdleFence", 0, 0.5f, 6);
			GameObject opponent = Box (root, "HurdleMovingPlayer", -1.2f, 0.5f, 16);
			opponent.AddComponent<Animator> ();
			opponent.AddComponent<PlayerAnimation> ();
			opponent.AddComponent<HurdlePlayerRunScript> ();
			Box (root, "HurdleS", 0, 0.5f, 16);
			Box (root, "HurdleBar", 0, 0.5f, 21);
			for (int i = 0; i < 3; i++) {
				GameObject coin = Box (root, "Coin", 1.2f, 0.5f, 4 + 4 * i, true);
				coin.tag = "coin";
				coin.AddComponent<CoinScript> ();
			}
			Box (root, "Trigger", 1.2f, 0.5f, 18, true).AddComponent<TriggerScript> ();
			GameObject ball = Box (root, "Ball", 0, 0.25f, 27.5f);
			ball.tag = "Ball";
			ball.AddComponent<Rigidbody> ();
			GameObject goal = Box (root, "Goal", 0, 1, 32, true);
			goal.tag = "Goal";
			goal.AddComponent<GameWinManager> ();
		}

		static void SoccerMatch ()
		{
			GameObject manager = new GameObject ("GameManager") { tag = "GameManager" };
			manager.AddComponent<AudioSource> ();
			manager.AddComponent<GameManager> ().backgroundSound = new AudioClip[] { new AudioClip ("game music 1"), new AudioClip ("game music 2") };

			GameObject tutorialObject = new GameObject ("Tutorial") { tag = "Tutorial" };
			TutorialManager tutorial = tutorialObject.AddComponent<TutorialManager> ();
			tutorial.moveRightDialog = Child (tutorialObject, "MoveRightDialog");
			tutorial.moveLeftDialog = Child (tutorialObject, "MoveLeftDialog");
			tutorial.jumpDialog = Child (tutorialObject, "JumpDialog");
			tutorial.slideDialog = Child (tutorialObject, "SlideDialog");

			GameObject hud = new GameObject ("Hud");
			GameObject sprintButton = Child (hud, "SprintButton");

			GameObject player = new GameObject ("Player") { tag = "Player" };
			player.AddComponent<Animator> ();
			player.AddComponent<AudioSource> ();
			player.AddComponent<PlayerAnimation> ();
			PlayerRunScript run = player.AddComponent<PlayerRunScript> ();
			run.playerUniform = new Material ();
			run.jumpSound = new AudioClip ("jump");
			run.deathSound = new AudioClip ("death");
			run.goalSound = new AudioClip ("goal");
			run.Sprintbutton = sprintButton;
			Box (player, "Hips", 0, 1, 0, true);
			foreach (string foot in new string[] { "LeftFoot", "RightFoot" }) {
				GameObject footObject = Box (player, foot, foot == "LeftFoot" ? -0.2f : 0.2f, 0.1f, 0, true);
				footObject.tag = "Foot";
				footObject.AddComponent<FootColliderManager> ().SprintButton = sprintButton;
			}
			Box (player, "Upperpart", 0, 1.6f, 0, true).AddComponent<LossManager> ();
			Child (player, "Raycaster", 0, 0.5f, 0.6f).AddComponent<RaycasterScript> ();

			GameObject hudManagerObject = Child (hud, "HudManager");
			HudManager hudManager = hudManagerObject.AddComponent<HudManager> ();
			hudManager.progressbar = Child (hudManagerObject, "ProgressBar").AddComponent<UISlider> ();
			hudManager.HudPlayButton = Child (hudManagerObject, "PlayButton");
			hudManager.levelNumber = Label (hudManagerObject, "LevelLabel");
			hudManager.coins = Label (hudManagerObject, "CoinsLabel");
			hudManager.manIcon = Child (hudManagerObject, "ManIcon");
			Child (hud, "UserControls").tag = "UserControls";
			Label (hud, "FPSLabel").gameObject.AddComponent<FPSTest> ();

			GameObject mainCamera = new GameObject ("Main Camera") { tag = "MainCamera" };
			mainCamera.transform.position = new Vector3 (0, 3, -15);
			mainCamera.AddComponent<Camera> ();
			mainCamera.AddComponent<CameraMove> ();
			GameObject cleanup = Child (mainCamera, "CleanupRay", 0, -2.5f, 0);
			cleanup.transform.localRotation = Quaternion.Euler (0, 180, 0);
			cleanup.AddComponent<RayDestroy> ();

			GameObject cutSceneCamera = new GameObject ("CutSceneCamera");
			cutSceneCamera.AddComponent<Camera> ();
			cutSceneCamera.AddComponent<SmoothFollow> ().target = player.transform;

			GameObject cutSceneHud = new GameObject ("CutSceneHud");
			cutSceneHud.AddComponent<CutSceneHudManager> ().levelNumber = Label (cutSceneHud, "LevelLabel");

			GameObject cutScene = new GameObject ("CutScene");
			cutScene.AddComponent<QuickCutsceneController> ();
			CutSceneManagerScript cutSceneManager = cutScene.AddComponent<CutSceneManagerScript> ();
			cutSceneManager.HUD = hud;
			cutSceneManager.mainCamera = mainCamera;
			cutSceneManager.cutSceneCamera = cutSceneCamera;
			cutSceneManager.cutSceneHUD = cutSceneHud;
		}
	}
}
