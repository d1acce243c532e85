using UnityEngine;

public class Scene1Sc : MonoBehaviour {

	// Use this for initialization
    public int RekGoster;//1ilk rekkam bundan sonra olmaycak.
    
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // The banner shows on the first Update only. A newly loaded scene brings a fresh
        // component, which shows it again.
        if (RekGoster == 0)
        {
            GameObject Reklam = GameObject.Find("MyInterstitial");
            AdMobBannerInterstitial adb = Reklam.GetComponent<AdMobBannerInterstitial>();
            adb.ShowBanner();
            RekGoster = 1;
        }
	}
public void LoadScene2()
{
    Application.LoadLevel(1);

}

}
