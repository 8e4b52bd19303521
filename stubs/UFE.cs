// Stand-in for the fighting engine: prints the AI difficulty entry and the stage that it is given.
using System;

public class UFE {
	public static Config config = new Config ();
	public static void SetAIDifficulty(int entry) => Console.WriteLine ("AI difficulty " + entry);
}
public class Config { public AIOptions aiOptions = new AIOptions (); }
public class AIOptions { public int[] difficultySettings = { 0, 1, 2, 3, 4, 5 }; }
public class StageSelectionScreen : UnityEngine.MonoBehaviour {
	public void TrySelectStage(int stage) => Console.WriteLine ("Stage " + stage);
}
