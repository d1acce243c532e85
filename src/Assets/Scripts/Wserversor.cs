/*
 * Downloads a plain-text server list and copies the address and port of one line, picked by Row,
 * into the Menu on the same GameObject. WServerSorcam chooses the URL from Menu.Faz and starts a
 * coroutine that waits for the download and parses it character by character.
 */
using UnityEngine;
using System.Collections;

public class Wserversor : MonoBehaviour {
	/// <summary>
	/// 1-based line number to take; the first line of the list is row 1.
	/// </summary>
	public int Row;
    

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    
   public void WServerSorcam()
   {
       Menu M = this.gameObject.GetComponent<Menu>();
       string ServerListUrl = "http://gameserver.example/tr/servip.htm";
       if (M.Faz>400)
       {
           ServerListUrl = "127.0.0.1/tr/servip.htm";
       }
       WWW www = new WWW(ServerListUrl);
   
     
     
     StartCoroutine(WaitForRequest(www));
    
   }
   
   IEnumerator WaitForRequest(WWW www)
    {
        // Wait for download to complete
        yield return www;
        if (www.error == null && www.data.Length > 0)
        {
            Menu M = this.gameObject.GetComponent<Menu>();
            GUI.enabled = true;

            string WWWorg = www.data;
            int myRow = 1;
            int GMp = 0;

            string IPn = string.Empty;
            string Port1 = string.Empty;
            string Fazeks = string.Empty;
            string PlayerCounts = string.Empty;

            // GMp is a small state machine: 0 collects the address up to a comma (skipping
            // newlines), 1 the port, 2 the next field, 3 a count up to a space, and then 4 and 5
            // skip to the end of the line.
            foreach (char harf in WWWorg)
            {

                // States are checked from 3 down to 0, so the comma ending one field switches
                // state without being added to the next field in the same pass.
                if (GMp == 3)
                {


                    if (harf != ' ')
                        PlayerCounts += harf;

                    if (harf == ' ')
                        GMp = 4;


                }

                if (GMp == 2)
                {


                    if (harf != ',')
                        Fazeks += harf;

                    if (harf == ',')
                        GMp = 3;


                }
                if (GMp == 1)
                {


                    if (harf != ',')
                        Port1 += harf;

                    if (harf == ',')
                        GMp = 2;


                }
                if (GMp == 0)
                {

                    if (harf != ',' && harf != '\n')
                        IPn += harf;

                    if (harf == ',')
                        GMp = 1;



                }
                if (GMp == 4)
                {
                    GMp = 5;
                }
                if (GMp == 5)
                {
                    if (harf == '\n')
                    {
                        if (myRow == Row)
                        {
                            M.IPn = IPn;
                            M.Port = int.Parse(Port1);
                        }
                        GMp = 0;
                        IPn = string.Empty;
                        Port1 = string.Empty;
                        Fazeks = string.Empty;
                        PlayerCounts = string.Empty;
                        myRow++;
                    }
                }
            }


        }
        else
        {
            Debug.Log("WWW Error: " + www.error);

        }
    }
}
