using UnityEngine;

public class GovdeColSc : MonoBehaviour {

	public int chkp;//Gecilen kontrol noktasi, 100 bitis

	void OnTriggerEnter (Collider other) {
		chkp++;
		GameObject MyCarGode = GameObject.Find ("CarControl");
		EngineRun Direk = MyCarGode.GetComponent<EngineRun> ();
		if (chkp >= Direk.TotalChkp) {
			chkp = 100;
		}
	}
}
