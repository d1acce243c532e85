using UnityEngine;

public class SoldanDireksiyon : MonoBehaviour {

	void  Start () {
	
	}
	void  Update () {
	
	}
	public void  Sagdan () {
		GameObject MyCarGode = GameObject.Find ("CarControl");
		EngineRun Direk = MyCarGode.GetComponent<EngineRun> ();
		if (Direk.DireksiyonSagda == 0) {
			Direk.DireksiyonSagda = 1;
		} else {
			Direk.DireksiyonSagda = 0;
		}
	}
}
