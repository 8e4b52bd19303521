/*
 * Picks a random stage and passes it to the attached StageSelectionScreen.
 */
using UnityEngine;

public class StageSelection : MonoBehaviour {
    void Start() {
    }

    void Update() {
    }

    void startLoading() {
		// Integer Random.Range excludes the maximum, so this yields 0 through 4.
		int stageNumber = Random.Range(0,5);
        GetComponent<StageSelectionScreen>().TrySelectStage(stageNumber);
    }
}
