/*
 * Reads the machine's address as shown on a web page. GetExtIp starts the request, and the
 * coroutine, after a successful non-empty download, cuts the text after a marker and before the
 * next '<', logs it and saves it under WANIP.
 */
using UnityEngine;
using System.Collections;

public class Extipsor : MonoBehaviour {

    public WWW myExtIPWWW;
    public string myExtIP=string.Empty;
    
    

    IEnumerator WaitForRequest(WWW myExtIPWWW)
    {
        // Wait for download to complete
        yield return myExtIPWWW;
        if (myExtIPWWW.error == null && myExtIPWWW.data.Length > 0)
        {
           
                yield return myExtIPWWW;
            myExtIP=myExtIPWWW.data;
            // Skips the five-letter marker plus two more characters.
            myExtIP = myExtIP.Substring(myExtIP.IndexOf("yazip") + 7);
            myExtIP = myExtIP.Substring(0, myExtIP.IndexOf("<"));
    

             Debug.Log(myExtIP);
             
             PlayerPrefs.SetString("WANIP",myExtIP);
             
        }
        
        
    }
    
    public void GetExtIp ()
    {
     myExtIPWWW = new WWW("http://www.ipadresi.net/");
     
    StartCoroutine(WaitForRequest(myExtIPWWW));

    }
	// Use this for initialization
	void Start () {

       
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
