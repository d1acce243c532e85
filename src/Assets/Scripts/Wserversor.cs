using UnityEngine;
using System.Collections;

public class Wserversor : MonoBehaviour {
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
       string Mymynethere = "http://gameserver.example/tr/servip.htm";
       if (M.Faz>400)
       {
           Mymynethere = "127.0.0.1/tr/servip.htm";
       }
       WWW www = new WWW(Mymynethere);
   
     
     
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

            string WWWorg;
            WWWorg = www.data;
            int myRow;
            myRow = 1;
            int GMp;
            GMp = 0;

            string IPn = string.Empty;
            string Port1 = string.Empty;
            string Fazeks = string.Empty;
            string PlayerCounts = string.Empty;
            myRow = 1;

            char VARIABLE;
            foreach (char VARIABLE_loopVariable in WWWorg)
            {
                VARIABLE = VARIABLE_loopVariable;

                if (GMp == 3)
                {


                    if (VARIABLE.ToString() != (" "))
                        PlayerCounts = (PlayerCounts + VARIABLE);

                    if (VARIABLE.ToString() == (" "))
                        GMp = 4;


                }

                if (GMp == 2)
                {


                    if (VARIABLE.ToString() != (","))
                        Fazeks = (Fazeks + VARIABLE);

                    if (VARIABLE.ToString() == (","))
                        GMp = 3;


                }
                if (GMp == 1)
                {


                    if (VARIABLE.ToString() != (","))
                        Port1 = (Port1 + VARIABLE);

                    if (VARIABLE.ToString() == (","))
                        GMp = 2;


                }
                if (GMp == 0)
                {

                    if (VARIABLE.ToString() != (",") && VARIABLE != 10)
                        IPn = (IPn + VARIABLE);

                    if (VARIABLE.ToString() == (","))
                        GMp = 1;



                }
                if (GMp == 4)
                {
                    GMp = 5;
                }
                if (GMp == 5)
                {
                    if (VARIABLE == 10)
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
