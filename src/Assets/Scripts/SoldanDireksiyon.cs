/*
 * Sagdan flips DireksiyonSagda between 0 and 1 on CarControl's EngineRun, which mirrors the HUD
 * controls on its next Update.
 */
using UnityEngine;

public class SoldanDireksiyon : MonoBehaviour {

	void  Start () {
	
	}
	void  Update () {
	
	}
	public void  Sagdan () {
		GameObject CarControl = GameObject.Find ("CarControl");
		EngineRun engrun = CarControl.GetComponent<EngineRun> ();
		if (engrun.DireksiyonSagda == 0) {
			engrun.DireksiyonSagda = 1;
		} else {
			engrun.DireksiyonSagda = 0;
		}
	}
}
