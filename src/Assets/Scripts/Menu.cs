/*
 * Holds menu state shared with other components, and in Awake works out how far to scale GUI drawn
 * for a 906×510 layout to fit the current screen. Wserversor on the same object reads Faz and
 * writes IPn and Port from a downloaded server list.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Random = UnityEngine.Random;


public class Menu : MonoBehaviour{
   
 
    public GameObject Menuserver;
    public NetworkView nView;
   
    /// <summary>
    /// When above 400, Wserversor downloads its server list from a local path instead of the remote
    /// one.
    /// </summary>
    public int Faz;
    public bool wanipsor;
   
    public float anaserverzamanasimi;
    public string myExtIP=string.Empty;
    public string MyIPText;
    public string MyPORTText;
    public string MSGText;
    public GameObject Mycar;
    public GameObject IpINP;
    public GameObject PortINP;
    public int i;
    public GameObject Cpanel;
    public byte[] bytesNew;
    public float zaman;
    public int Scenelevl;
    public float Reklamsure;
    public float ReklamZamani;
    public float Silgi;
    public float MsgClear;
    

    private GUISkin skinGui;
	// The ratio of current screen resolution to desired resolution 
	private float guiRatioX; 
	private float guiRatioY;
    
	private float sWidth;
	private float sHeight;
	public Vector3 GUIsF;

    private float yenigirdim;
    /// <summary>
    /// Default endpoint, overwritten by Wserversor when a server list row matches its Row.
    /// </summary>
    public string IPn = "127.0.0.1";
    public string SvrNameText1 = string.Empty;
    public string SvrNameText = string.Empty;
    public string PwdText1 = string.Empty;
    public string PwdText = string.Empty;
    public string sonwan = string.Empty;
    public int Port = 25001;
    public int RekGoster = 1;
    public string oldmessage = string.Empty;
    public string oldermessage = string.Empty;

    void Awake()
    {
        sWidth = Screen.width;
        sHeight = Screen.height;

        // Ratios are screen size over reference size, e.g. a 1812×1020 screen gives 2 and 2; GUIsF
        // packs them with z 1 for a scaling GUI matrix.
        guiRatioX = sWidth / 906.0f;
        guiRatioY = sHeight / 510.0f;
        GUIsF = new Vector3(guiRatioX, guiRatioY, 1.0f);

    }
    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
    
	}
}
