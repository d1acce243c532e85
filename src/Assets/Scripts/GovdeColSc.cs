/*
 * Counts the triggers this body enters and sets the count to 100 once it reaches TotalChkp on
 * CarControl's EngineRun.
 */
using UnityEngine;

public class GovdeColSc : MonoBehaviour {

	public int chkp;//Gecilen kontrol noktasi, 100 bitis

	void OnTriggerEnter (Collider other) {
		chkp++;
		GameObject CarControl = GameObject.Find ("CarControl");
		EngineRun engrun = CarControl.GetComponent<EngineRun> ();
		if (chkp >= engrun.TotalChkp) {
			chkp = 100;
		}
	}
}
