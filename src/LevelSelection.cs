/*
 * Drives a level-select and character-store menu whose state lives in the PlayerPrefs keys
 * "levels", "cash" and "player"+i. Start scrolls the level list to the saved progress, refreshes
 * ownership icons through _init_Store, and opens the store if the static isStore flag was set
 * beforehand. Update re-enables level buttons up to the saved level and shows the cash each frame.
 * Picking a level sets the static currentLevel, which Fight then maps to an AI difficulty;
 * Purchase spends cash and re-runs _init_Store.
 */
using UnityEngine;
using UnityStandardAssets.Utility;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class LevelSelection : MonoBehaviour {

	/// <summary>
	/// Static, so the chosen enemy is shared with any other script reading it.
	/// </summary>
	public static int currentEnemy,currentHitPower;
	public GameObject LevelSelctionPanel;
	public GameObject StorePanel;
	public GameObject InApppanel;
	public GameObject fightPanel;
	public ScrollRect LevelRect;
	private int index;
	public GameObject playerContentGUI;
	public GameObject playerLockParent;
	/// <summary>
	/// Indexed the same way as the "player"+i keys and the store's child order.
	/// </summary>
	public int[] CharacterPrice;
	public GameObject NotEnoughCoins;
	public Scrollbar scrollBar;
	public ScrollRect scrollRect;
	public Text Cash;

	/// <summary>
	/// Checked once in Start and cleared by GamePlayDesign, so the store auto-opens only once per
	/// setting.
	/// </summary>
	public static bool isStore;

	void Start(){
		// With "levels" at 9 this gives 0.5, about the middle of the list.
		LevelRect.GetComponent<ScrollRect> ().horizontalNormalizedPosition = PlayerPrefs.GetInt ("levels") /18f;
		_init_Store ();
		if (isStore) {
			GamePlayDesign ("store");
		}
		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.Nativealargedestroy ();
		AdsManager.Instance.ShowBannerAtBottom ();
	}
	void Update(){
		print (scrollBar.value);
		Cash.text = PlayerPrefs.GetInt ("cash").ToString ();
		// The bound is inclusive: "levels" of 3 unlocks buttons 0 to 3, so child 2 needs more than
		// that many children.
		for (int i = 0; i <= PlayerPrefs.GetInt ("levels"); i++) {
			LevelSelctionPanel.transform.GetChild (2).GetChild (i).GetComponent<Button> ().interactable = true;
			LevelSelctionPanel.transform.GetChild (2).GetChild (i).GetChild (0).gameObject.SetActive (true);
		}
	}
	public Text LevelNumText;
	public Text coinsText;
	public static int currentLevel = 0;
	public string[] levelNumber;
	/// <summary>
	/// lvlNum must be at least 1 and within levelNumber, since it is used as a one-based index.
	/// </summary>
	public void _LevelSelection(int lvlNum){
		currentLevel = lvlNum;
		// Unplayed levels pay 100 per level and replays 50, so level 4 with "levels" at 2 shows
		// 400.
		if (currentLevel > PlayerPrefs.GetInt ("levels")) {
			coinsText.text = (currentLevel * 100).ToString();
		} else {
			coinsText.text = (currentLevel * 50).ToString();
		}
		LevelNumText.text = levelNumber[currentLevel-1];
		// Needs a UI click as the caller, because the follow target is the currently selected
		// object.
		LevelSelctionPanel.transform.GetChild (1).GetComponent<SmoothFollow> ().target = EventSystem.current.currentSelectedGameObject.transform;
	}
	public void Fight(){
		// A currentLevel of 0 means no level has been chosen, so nothing happens.
		if (currentLevel > 0) {
			LevelSelctionPanel.transform.parent.parent.gameObject.SetActive (false);

			LevelRect.GetComponent<ScrollRect> ().horizontalNormalizedPosition = PlayerPrefs.GetInt ("levels") /20f;
			// Levels 1–5 map to setting 0, 6–8 to 1, 9–12 to 2, 13–15 to 3, 16–18 to 4, higher to
			// 5; level 10 gives 2.
			UFE.SetAIDifficulty (UFE.config.aiOptions.difficultySettings [(currentLevel<=5) ? 0 :(currentLevel<=8) ? 1 :(currentLevel<=12) ? 2: (currentLevel<=15) ? 3 :(currentLevel<=18) ? 4 : 5]);
			AdsManager.Instance.ShowInterstitial();
			AdsManager.Instance.Nativealargedestroy ();
		}
	}
	public void FightDelay(){
	}

	public void _CurrentEnemy(int Enemy){
		currentEnemy = Enemy;
	}

	public void _init_Store(){
		for (int i = 0; i < playerLockParent.transform.childCount; i++) {
			if (PlayerPrefs.GetInt ("player"+i) == 1) {
				playerLockParent.transform.GetChild (i).GetChild (1).gameObject.SetActive (false);
			}
		}
		// Marks the first character as owned when no record exists yet.
		if (!PlayerPrefs.HasKey ("player0")) {
			PlayerPrefs.SetInt ("player0",1);
		}
		index = PlayerPrefs.GetInt ("players");
		// Owned characters show child 7 and hide 6 and 8; unowned ones the reverse.
		for (int i = 0; i <= playerContentGUI.transform.childCount-1; i++) {
			if (PlayerPrefs.GetInt ("player"+i) == 1) {
				playerContentGUI.transform.GetChild (i).GetChild (1).GetChild (6).gameObject.SetActive (false);
				playerContentGUI.transform.GetChild (i).GetChild (1).GetChild (7).gameObject.SetActive (true);
				playerContentGUI.transform.GetChild (i).GetChild (1).GetChild (8).gameObject.SetActive (false);
			}
			else{
				playerContentGUI.transform.GetChild (i).GetChild (1).GetChild (6).gameObject.SetActive (true);
				playerContentGUI.transform.GetChild (i).GetChild (1).GetChild (7).gameObject.SetActive (false);
				playerContentGUI.transform.GetChild (i).GetChild (1).GetChild (8).gameObject.SetActive (true);
			}
		}
	}
	public void Purchase(int _index){
		if (PlayerPrefs.GetInt ("cash") >= CharacterPrice[_index]) {
			index = _index;
			PlayerPrefs.SetInt ("cash",PlayerPrefs.GetInt ("cash")-CharacterPrice[_index]);
			PlayerPrefs.SetInt ("player"+index,1);
			_init_Store ();
		} else {
			// The warning popup removes itself after 4 seconds.
			Destroy (Instantiate (NotEnoughCoins,Vector3.zero,Quaternion.identity), 4);
		}
	}
	/// <summary>
	/// Names other than the four handled do nothing.
	/// </summary>
	public void GamePlayDesign(string name){
		if (name == "store") {
			StorePanel.SetActive (true);
			isStore = false;
			AdsManager.Instance.ShowBannerAtBottom ();
		} else if (name == "store2") {
			StorePanel.SetActive (true);
			LevelSelctionPanel.SetActive (false);
			isStore = false;
			AdsManager.Instance.ShowBannerAtBottom ();
		} else if (name == "characterSelection") {
			StorePanel.SetActive (false);
			LevelSelctionPanel.SetActive (false);
			AdsManager.Instance.ShowBannerAtBottom ();
		} else if (name == "inapp") {
			if (StorePanel.activeSelf) {
				InApppanel.SetActive (true);
			} else {
				InApppanel.SetActive (true);
			}
			AdsManager.Instance.ShowBannerAtBottom ();
		}
	}

	public void rewardVideo(){
		RewardedVideo_Admob.instance.Reward_Video_Show (2);
	}
}
