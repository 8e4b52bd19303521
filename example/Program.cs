// Does the engine's part: builds the menu, calls Start and Update, clicks.
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityStandardAssets.Utility;

// Plays the engine's part for LevelSelection. It seeds saved prefs, builds the object tree and
// runs Start and Update by message. It then picks level 4, fights, opens the store, buys two
// characters and asks for a rewarded video, printing what it sees along the way. Scene builds the
// hierarchy in a fixed child order, and Scene.Level and the tests find objects by position, so
// reordering Make calls changes what they reach.
PlayerPrefs.SetInt ("levels", 3);
PlayerPrefs.SetInt ("cash", 700);
LevelSelection menu = Scene.Menu ();
menu.gameObject.SendMessage ("Start");
menu.gameObject.SendMessage ("Update");
Console.WriteLine ("Cash " + menu.Cash.text);
// Level is one-based here: 4 selects the button at child index 3, the one named "Level 4".
Scene.Click (menu, 4);
Console.WriteLine (menu.LevelNumText.text + " reward " + menu.coinsText.text);
menu._CurrentEnemy (2);
menu.Fight ();
menu.GamePlayDesign ("store2");
// With 700 cash and prices {0, 500, 1000}, buying player1 takes cash to 200, and player2 is then
// refused, as the purchase test expects.
for (int i = 1; i <= 2; i++) {
	menu.Purchase (i);
	Console.WriteLine ("Cash " + PlayerPrefs.GetInt ("cash") + ", player" + i + " " + PlayerPrefs.GetInt ("player" + i));
}
menu.rewardVideo ();
Scene.Loading ().SendMessage ("startLoading");

public static class Scene {
	/// <summary>
	/// Children are appended in call order, so each object's index under its parent is its creation
	/// order.
	/// </summary>
	static GameObject Make(string name, GameObject parent, bool active = true){
		GameObject g = new GameObject (name);
		g.transform.SetParent (parent.transform);
		g.SetActive (active);
		return g;
	}
	public static LevelSelection Menu(){
		GameObject root = new GameObject ("Menu");
		LevelSelection menu = root.AddComponent<LevelSelection> ();
		// The panel sits under Canvas, and its children are Title (0), Camera (1) and Levels (2).
		// Level reads index 2, and the tests look for SmoothFollow at index 1.
		GameObject panel = menu.LevelSelctionPanel = Make ("LevelSelctionPanel", Make ("Canvas", root));
		Make ("Title", panel);
		Make ("Camera", panel).AddComponent<SmoothFollow> ();
		GameObject levels = Make ("Levels", panel);
		menu.LevelRect = menu.scrollRect = levels.AddComponent<ScrollRect> ();
		menu.levelNumber = new string[20];
		for (int i = 0; i < 20; i++) {
			menu.levelNumber[i] = "Level " + (i + 1);
			GameObject button = Make (menu.levelNumber[i], levels);
			button.AddComponent<Button> ();
			Make ("Mark", button, false);
		}
		menu.StorePanel = Make ("StorePanel", root, false);
		menu.InApppanel = Make ("InApppanel", root, false);
		menu.fightPanel = Make ("fightPanel", root);
		menu.Cash = Make ("Cash", root).AddComponent<Text> ();
		menu.LevelNumText = Make ("LevelNumText", root).AddComponent<Text> ();
		menu.coinsText = Make ("coinsText", root).AddComponent<Text> ();
		menu.scrollBar = Make ("scrollBar", root).AddComponent<Scrollbar> ();
		menu.playerLockParent = Make ("playerLockParent", root);
		menu.playerContentGUI = Make ("playerContentGUI", root);
		// Each lock entry holds Icon (0) and Lock (1), and each player entry holds Name (0) and
		// Content (1) with nine items.
		for (int i = 0; i < 3; i++) {
			GameObject locks = Make ("Player" + i, menu.playerLockParent);
			Make ("Icon", locks);
			Make ("Lock", locks);
			GameObject player = Make ("Player" + i, menu.playerContentGUI);
			Make ("Name", player);
			GameObject content = Make ("Content", player);
			for (int j = 0; j < 9; j++)
				Make ("Item" + j, content);
		}
		menu.CharacterPrice = new int[] { 0, 500, 1000 };
		menu.NotEnoughCoins = new GameObject ("NotEnoughCoins");
		return menu;
	}
	public static GameObject Loading(){
		GameObject loading = new GameObject ("Loading");
		loading.AddComponent<StageSelection> ();
		loading.AddComponent<StageSelectionScreen> ();
		return loading;
	}
	public static Transform Level(LevelSelection menu, int index) => menu.LevelSelctionPanel.transform.GetChild (2).GetChild (index);
	public static void Click(LevelSelection menu, int level){
		EventSystem.current.currentSelectedGameObject = Level (menu, level - 1).gameObject;
		menu._LevelSelection (level);
	}
}
