/*
 * Checks LevelSelection against the stub engine. The constructor clears saved prefs, seeds three
 * levels and 700 cash, and resets the static currentLevel and isStore, because statics and
 * PlayerPrefs outlive a single test; then it builds a fresh menu. Output swaps Console's writer so
 * that tests can assert on what the stubs print.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;
using Xunit;

public class MenuTests {
	LevelSelection menu;

	public MenuTests(){
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetInt ("levels", 3);
		PlayerPrefs.SetInt ("cash", 700);
		LevelSelection.currentLevel = 0;
		LevelSelection.isStore = false;
		menu = Scene.Menu ();
	}

	static string Output(Action action){
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		action ();
		return output.ToString ();
	}

	[Fact]
	public void StartScrollsShowsOwnedAndOpensStore(){
		// With nine saved levels, Start is expected to scroll to 0.5. An owned player1 hides its
		// Lock (child 1), and a pending isStore opens the store and is then cleared.
		PlayerPrefs.SetInt ("levels", 9);
		PlayerPrefs.SetInt ("player1", 1);
		LevelSelection.isStore = true;
		menu.gameObject.SendMessage ("Start");
		Assert.Equal (0.5f, menu.LevelRect.horizontalNormalizedPosition);
		Assert.False (menu.playerLockParent.transform.GetChild (1).GetChild (1).gameObject.activeSelf);
		Assert.True (menu.StorePanel.activeSelf);
		Assert.False (LevelSelection.isStore);
	}

	[Fact]
	public void UpdateShowsCashAndOpensSavedLevels(){
		menu.gameObject.SendMessage ("Update");
		Assert.Equal ("700", menu.Cash.text);
		// Three saved levels leave index 3, the fourth button, open with its Mark shown, while
		// index 4 stays locked.
		Assert.True (Scene.Level (menu, 3).GetComponent<Button> ().interactable && Scene.Level (menu, 3).GetChild (0).gameObject.activeSelf);
		Assert.False (Scene.Level (menu, 4).GetComponent<Button> ().interactable);
	}

	[Fact]
	public void ChoosingALevelShowsRewardAndName(){
		Scene.Click (menu, 4);
		Assert.Equal ("400", menu.coinsText.text);
		Scene.Click (menu, 2);
		Assert.Equal ("100", menu.coinsText.text);
		Assert.Equal ("Level 2", menu.LevelNumText.text);
		Assert.Same (Scene.Level (menu, 1), menu.LevelSelctionPanel.transform.GetChild (1).GetComponent<SmoothFollow> ().target);
	}

	[Fact]
	public void FightNeedsALevel(){
		Assert.Equal ("", Output (menu.Fight));
		Scene.Click (menu, 13);
		// Before any level is chosen, Fight prints nothing. After level 13 is chosen, the AI
		// difficulty entry passed is 3 and the menu object is deactivated.
		Assert.Contains ("AI difficulty 3", Output (menu.Fight));
		Assert.False (menu.gameObject.activeSelf);
	}

	[Fact]
	public void PurchaseNeedsEnoughCash(){
		menu.Purchase (1);
		Assert.Equal (200, PlayerPrefs.GetInt ("cash"));
		Assert.True (menu.playerContentGUI.transform.GetChild (1).GetChild (1).GetChild (7).gameObject.activeSelf);
		// Player1 costs 500, taking 700 to 200. Player2 costs 1000, so the purchase is refused
		// with a NotEnoughCoins copy, and cash and ownership stay as they were.
		Assert.Contains ("Instantiate NotEnoughCoins", Output (() => menu.Purchase (2)));
		Assert.Equal (200, PlayerPrefs.GetInt ("cash"));
		Assert.Equal (0, PlayerPrefs.GetInt ("player2"));
	}

	[Fact]
	public void PanelsOpenByName(){
		menu.GamePlayDesign ("store2");
		Assert.True (menu.StorePanel.activeSelf && !menu.LevelSelctionPanel.activeSelf);
		menu.GamePlayDesign ("inapp");
		Assert.True (menu.InApppanel.activeSelf);
		menu.LevelSelctionPanel.SetActive (true);
		menu.GamePlayDesign ("characterSelection");
		Assert.False (menu.StorePanel.activeSelf || menu.LevelSelctionPanel.activeSelf);
	}

	[Fact]
	public void RewardVideoAndStage(){
		Assert.Contains ("Reward_Video_Show 2", Output (menu.rewardVideo));
		GameObject loading = Scene.Loading ();
		// Sends startLoading 100 times and expects the distinct digits in all printed output to be
		// exactly 0 through 4.
		string stages = Output (() => { for (int i = 0; i < 100; i++) loading.SendMessage ("startLoading"); });
		Assert.Equal ("01234", string.Concat (stages.Where (char.IsDigit).Distinct ().Order ()));
	}
}
