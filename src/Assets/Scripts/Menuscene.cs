/*
 * Runs the opening menu with immediate-mode GUI: it shows and saves a player name, switches the
 * display language, changes graphics quality, and quits or moves on to scene 1. Labels live in
 * PlayerPrefs; LangEn and LangTr write a whole set of language strings, and Okubakay copies the
 * five this screen uses into fields, falling back to English defaults. Start loads the labels,
 * rewrites them in English when the stored bundle number differs from BundleVersionNew, and resets
 * the connection settings to fixed values. OnGUI rereads the saved name on each call, so a save
 * shows up on the next call.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Menuscene : MonoBehaviour
{

    public string Myname;
    public GameObject NameInpTxt;
    
    public string NameTXT;
    public string PlayerName;

    
    public string SaveName;

    public string NextPage;
    public string Quit;
    public string Welcome;

    private float guiRatioX;
    private float guiRatioY;
    /// <summary>
    /// Starts at 0, so the first OnGUI call shows the banner once; after that it stays 1 for this
    /// component's life.
    /// </summary>
    private int RekGoster;
    /// <summary>
    /// Counter for the button colour cycle, advanced in OnGUI and wrapped after 8.
    /// </summary>
    private float Renkdegis;
    private float sWidth;
    private float sHeight;
    /// <summary>
    /// Compared in Start with the number stored under BundleVersion. A mismatch rewrites the
    /// English labels; this includes a first run, where nothing is stored and 0 is returned.
    /// </summary>
    private int BundleVersionNew = 10;
    public Vector3 GUIsF;

     void Awake()
    {
        sWidth = Screen.width;
        sHeight = Screen.height;
        
        // Same reference size as Menu: every Rect below is laid out for 906×510 and scaled by
        // GUIsF.
        guiRatioX = sWidth / 906.0f;
        guiRatioY = sHeight / 510.0f;
        GUIsF = new Vector3(guiRatioX, guiRatioY, 1.0f);
    }

     void OnGUI()
     {
         if (RekGoster==0)
         {
             
         // Needs an object named MyInterstitial carrying AdMobBannerInterstitial when this first
         // runs.
         GameObject Reklam = GameObject.Find("MyInterstitial");
         AdMobBannerInterstitial adb = Reklam.GetComponent<AdMobBannerInterstitial>();
         adb.ShowBanner();
         RekGoster = 1;
         }
         // Scales every following control so the fixed Rects fit the real screen, e.g. on
         // 1812×1020 the Quit button at (600,450) draws at (1200,900) and twice as large.
         GUI.matrix = Matrix4x4.TRS(new Vector3(GUIsF.x, GUIsF.y, 1.0f), Quaternion.identity, GUIsF);
         GUI.Label(new Rect(0, 0, 200, 30), "Sniper_1_4 Bundle Version: 1.10");


         // Read on every call, so a name saved with NameYaz appears in the box from the next call
         // on.
         Myname = PlayerPrefs.GetString("Myname");
         GUI.skin.box.normal.textColor = Color.white;
         GUI.Box(new Rect(80, 130, 400, 40), PlayerName+Myname);

         
         string QuitS = PlayerPrefs.GetString("Quit");
         // PlayerPrefs.GetString returns an empty string for a missing key, so the button still
         // has a caption before any language has been written.
         if (QuitS == string.Empty) QuitS = "Quit";
         if (GUI.Button(new Rect(600, 450, 120, 30), QuitS))
         {

             Application.Quit();
         }
         
         // Each language button rewrites every label key and then reloads this screen's fields
         // through Okubakay.
         if (GUI.Button(new Rect(210, 20, 120, 40), "Engilish"))
         {
             LangEn();
         }
         
         if (GUI.Button(new Rect(80, 20, 120, 40), "Türkçe"))
         {
             LangTr();
         }
         
         // QualityS is only the translated word; each click moves Unity's quality level by one
         // step.
         string QualityS = PlayerPrefs.GetString("Quality");
         if (GUI.Button(new Rect(80, 460, 120, 30), QualityS + " -"))
         {

             QualitySettings.DecreaseLevel();
         }
         if (GUI.Button(new Rect(210, 460, 120, 30), QualityS + " +"))
         {

             QualitySettings.IncreaseLevel();
         }


   
        // The field keeps at most 10 characters, and spaces are removed on every call, so typing
        // 'a b c' leaves 'abc' in the field.
        NameTXT = GUI.TextField(new Rect(80, 170, 230, 40), NameTXT, 10);
        
        int harfSay=0;
        string NewN = string.Empty;
       foreach (char harf in NameTXT) 
        {

            if (harf != ' ')
            {
                harfSay++;
                NewN += harf;
            }
        }
        NameTXT = NewN;
        // Save appears only with three or more non-space characters: 'ab' shows no button, while
        // 'abc' does.
        if (harfSay > 2)
        {
  

            if (GUI.Button(new Rect(320, 180, 170, 40), SaveName))
            {
                NameYaz();


            }

        }
        // Counts the saved name's characters. Next Page below needs more than two, so a name of at
        // least three characters must be saved before moving on.
        string PlayerNameN = PlayerPrefs.GetString("Myname");
        int kayitliHarfSay = 0;
        foreach (char harf in PlayerNameN)
        {
            kayitliHarfSay++;
        }
        
        // These sizes apply to controls drawn after this point and, because the skin keeps them,
        // to every control on later calls.
        GUI.skin.textField.fontSize = 24;
        GUI.skin.button.fontSize = 24;
        GUI.skin.box.fontSize = 28;


        // OnGUI can run several times per frame, once per GUI event, so the cycle advances by
        // fixedDeltaTime per call rather than per second; e.g. at 0.02 per call each colour lasts
        // 50 calls.
        Renkdegis += Time.fixedDeltaTime;
        // Each one-unit window picks a caption colour. Between 0 and 1, and at exact whole values,
        // none matches, so the white set at the end of the previous call stays.
        if (Renkdegis>1.0f&&Renkdegis<2.0f)
        {
            GUI.skin.button.normal.textColor = Color.magenta;
        }
        if (Renkdegis > 2.0f && Renkdegis < 3.0f)
        {
            GUI.skin.button.normal.textColor = Color.red;
        }
        if (Renkdegis > 3.0f && Renkdegis < 4.0f)
        {
            GUI.skin.button.normal.textColor = Color.yellow;
        }
        if (Renkdegis > 4.0f && Renkdegis < 5.0f)
        {
            GUI.skin.button.normal.textColor = Color.green;
        }
        if (Renkdegis > 5.0f && Renkdegis < 6.0f)
        {
            GUI.skin.button.normal.textColor = Color.cyan;
        }
        
        if (Renkdegis > 6.0f && Renkdegis < 7.0f)
        {
            GUI.skin.button.normal.textColor = Color.blue;
        }
        
        if (Renkdegis > 7.0f && Renkdegis < 8.0f)
        {
            GUI.skin.button.normal.textColor = Color.gray;
        }
        
        if (Renkdegis > 8.0f)
        {

            Renkdegis = 0.0f;

            
        }
        if (kayitliHarfSay > 2)
        {

            
            if (GUI.Button(new Rect(550, 210, 220, 60), NextPage))
            {
                GUI.skin.button.hover.textColor=Color.white;
                GUI.color=Color.black;
                // Requires an object named TimeImg; it is doubled in size before build index 1 is
                // loaded and index 0 unloaded.
                GameObject TimeImg = GameObject.Find("TimeImg");
                TimeImg.transform.localScale = new Vector3(2, 2, 1);
                SceneManager.LoadScene(1);
                SceneManager.UnloadScene(0);
                
                
            }

        }
        // Resetting to white after Next Page is drawn keeps the earlier buttons white on the next
        // call, so only Next Page shows the cycling colour.
        GUI.skin.button.normal.textColor = Color.white;

        
     }
    
     /// <summary>
     /// Stores the field text as the player name and clears the field; OnGUI calls it only once the
     /// text has three or more non-space characters.
     /// </summary>
     public void NameYaz()
     {
         
        PlayerPrefs.SetString("Myname", NameTXT);
         NameTXT = string.Empty;
     }

     void Start()
     {
        
         // Labels are loaded before the version check; when LangEn runs it calls Okubakay again,
         // so the fields end up with the fresh English text.
         Okubakay();

         if (PlayerPrefs.GetInt("BundleVersion") != BundleVersionNew)
         {
             LangEn();
             PlayerPrefs.SetInt("BundleVersion",BundleVersionNew);
         }
         // These connection settings are reset on every start, so an address or port from an
         // earlier session is not kept.
         PlayerPrefs.SetInt("ServerMode", 1);
         PlayerPrefs.SetInt("Faz", 0);
         PlayerPrefs.SetString("IPn", "127.0.0.1");
         PlayerPrefs.SetInt("Port", 25001);
         

     }
     void Update()
     {

     }

     /// <summary>
     /// Writes every English label key, resets ServerMode, clears WANIP, SvrName and SvrPwd, and
     /// then refreshes this screen's fields; only five of these keys are read in this script.
     /// </summary>
     void LangEn()
     {
         PlayerPrefs.SetString("PlayerName", "Player Name  = ");
         PlayerPrefs.SetString("SaveName", "Save");
         PlayerPrefs.SetString("NextPage", "Next Page");
         PlayerPrefs.SetString("Quit","Quit");
         PlayerPrefs.SetString("Welcome", "Welcome here");
         PlayerPrefs.SetString("GameTypeBox", "Choice game type Server or Client");
         PlayerPrefs.SetString("InıtalizeServer", "Inıtalize Server");
         PlayerPrefs.SetString("JoinServer", "Join Server");
         PlayerPrefs.SetString("Aciklama1", "İnitalize Server > This choice Server or Standalone (with Bots) ... \n \n Join Server > This Choice connect a Inıtalized a server with ip adress...");
         PlayerPrefs.SetString("Aciklama2", "Max Limit 16 Players. Your ip under this line");
         PlayerPrefs.SetString("Aciklama3", "Server bilgilerim gönderilsin \n Şifremi bilenler bağlanabilsin \n İnternet erişimi ve modem ayarları gereklidir.");
         PlayerPrefs.SetString("Aciklama3.1", "DİKKAT !!! \n \n İp numaranız görünecek... \n Ana Server açıksa ara sıra bağlanıp \n Hala oradamısınız bakacak. \n yoksanız web ve server listesinden \n server bilgilerinizi silecektir. \n Windows server için \n Güvenlik duvarsız kullanmayın.");
         PlayerPrefs.SetString("StartServer", "Start Server");
         PlayerPrefs.SetString("Back", "Back");
         PlayerPrefs.SetString("JoinBox", "Max Limit 16 Players. Input Server Ip.");
         PlayerPrefs.SetString("Aciklama4", "   Learn a Server ip adress and write ip adress ...  \n      * Local Are Network ip samples 192.168.1.2 , 10.0.0.3 , etc. PC or Android device LAN ip. \n* WAN ip... Your friend tell you. Who did Initalized server. \n  \n  Defalut PORT 25001  Default IP:127.0.0.1 \n ");
         PlayerPrefs.SetString("SellectTeamBox", "Sellect Team: BLUE or RED");
         PlayerPrefs.SetString("JoinBlueTeam","Join Blue Team");
          PlayerPrefs.SetString("JoinRedTeam","Join Red Team");
         PlayerPrefs.SetString("Aciklama5", "Choice a TeamBlue or Red Team");
         PlayerPrefs.SetString("TeamChoiceSecond", "Team choice ending Secconds : ");
         PlayerPrefs.SetString("BlueTeamPlayers", "Blue Team Players");
         PlayerPrefs.SetString("RedTeamPlayers","Red Team Players");
         PlayerPrefs.SetString("MenuBox","Menu / Options");
         PlayerPrefs.SetString("MenuServerAciklama1","Stop server and Quit.");
         PlayerPrefs.SetString("MenuClientrAciklama1","Disconnect server and Quit");
         PlayerPrefs.SetString("BotAddBtn","Add Bot");
         PlayerPrefs.SetString("BotKillBtn","Kill Bot");
         PlayerPrefs.SetString("MenuServerBotAciklama","\n Add / Kill Virtual enemy");
         PlayerPrefs.SetString("JoinedTeam"," Team Joined.");
         PlayerPrefs.SetString("Leaved"," Leaved game.");
         PlayerPrefs.SetString("Quality", "Quality");
         PlayerPrefs.SetString("ReklamGosterText", "Show video for Bonus 20 Bullets");
         PlayerPrefs.SetString("Reklamizlenmedi", "Advertisment not watching. Watching 10 Seconds.");
         PlayerPrefs.SetString("StartServer2", "Start Server... Players without You");
         PlayerPrefs.SetInt("ServerMode", 1);
         PlayerPrefs.SetString("Msgbox","Send A message or Command");
         PlayerPrefs.SetString("MsgAciklama1","Write Message or command after choice \n a player or team to send.");
         PlayerPrefs.SetString("Blue","Blue Team");
         PlayerPrefs.SetString("Red","Red Team");
         PlayerPrefs.SetString("WANIP", string.Empty);
         PlayerPrefs.SetString("SvrName", string.Empty);
         PlayerPrefs.SetString("SvrPwd", string.Empty);
         
         Okubakay();
         }

     /// <summary>
     /// Writes Turkish text under the same keys as LangEn, with the same resets, so the two can be
     /// switched any number of times.
     /// </summary>
     void LangTr()
     {
         PlayerPrefs.SetString("PlayerName", "Oyuncu Adı  = ");
         PlayerPrefs.SetString("SaveName", "Kaydet");
         PlayerPrefs.SetString("NextPage", "Sonraki Sayfa");
         PlayerPrefs.SetString("Quit", "Çıkış");
         PlayerPrefs.SetString("Welcome", "Buraya hoşgeldiniz");
         PlayerPrefs.SetString("GameTypeBox", "Oyun tipini seçin Server ya da Client");
         PlayerPrefs.SetString("InıtalizeServer", "Server Kur");
         PlayerPrefs.SetString("JoinServer", "Servere Bağlan");
         PlayerPrefs.SetString("Aciklama1", "Server Kur > Server ya da Botlara karşı oynamak için seçiniz ... \n \n Servere Bağlan > Bir server kurulu ve siz o servere ip adresini girerek bağlanmak istiyorsanız seçiniz ...");
         PlayerPrefs.SetString("Aciklama2", "En fazla 16 oyuncu destekler. İp numaranız aşağıdadır.");
         PlayerPrefs.SetString("Aciklama3", "Server bilgilerim gönderilsin \n Şifremi bilenler bağlanabilsin \n İnternet erişimi ve modem ayarları gereklidir.");
         PlayerPrefs.SetString("Aciklama3.1", "DİKKAT !!! \n \n İp numaranız görünecek... \n Ana Server açıksa ara sıra bağlanıp \n Hala oradamısınız bakacak. \n yoksanız web ve server listesinden \n server bilgilerinizi silecektir. \n Windows server için \n Güvenlik duvarsız kullanmayın.");
         PlayerPrefs.SetString("Aciklama4", "   Serveri kuran arkadaşınızdan öğrenmeniz gereken ip adresini öğrenip ip kısmına giriniz ... \n      * Yerel ağ içinde oynuyorsanız ip 192.168.1.2 , 10.0.0.3 , vb. bilgisayar ya da telefonun aldığı LAN ip. \n     * WAN ip ise serveri kuran kişi `http://whatismyipaddress.com/` sitesinden öğrenip size bildirmesi ve sizin de o Ip adresini girmeniz gerekiyor.  \n  \n  Varsayılan PORT 25001   Varsayılan IP:127.0.0.1 \n");
         PlayerPrefs.SetString("StartServer", "Serveri Başlat");
         PlayerPrefs.SetString("Back", "Geri");
         PlayerPrefs.SetString("JoinBox", string.Empty);
         PlayerPrefs.SetString("JoinBox", "Bu oyun En fazla 16 Oyuncu destekler. Server ip girin.");
         PlayerPrefs.SetString("SellectTeamBox", "Timinizi seçin Mavi yada Kırmızı");
         PlayerPrefs.SetString("JoinBlueTeam", "Mavi Time Gir");
         PlayerPrefs.SetString("JoinRedTeam", "Kırmızı Time Gir");
         PlayerPrefs.SetString("Aciklama5", "Timinizi seçin Mavi ya da Kırmızı Tim");
         PlayerPrefs.SetString("TeamChoiceSecond", "Tim Seçmek İçin Kalan Saniye : ");
         PlayerPrefs.SetString("BlueTeamPlayers", "Mavi Tim Oyuncuları");
         PlayerPrefs.SetString("RedTeamPlayers", "Kırmızı Tim Oyuncuları");
         PlayerPrefs.SetString("MenuBox", "Menu / Seçenekler");
         PlayerPrefs.SetString("MenuServerAciklama1", "Serveri durdurmak ve çıkmak için Çıkış'a basın");
         PlayerPrefs.SetString("MenuClientrAciklama1", "Bağlantıyı kesmek ve çıkmak için Çıkış'a basın?");
         PlayerPrefs.SetString("BotAddBtn", "Bot Ekle");
         PlayerPrefs.SetString("BotKillBtn", "Bot Sil");
         PlayerPrefs.SetString("MenuServerBotAciklama", "\n Sanal Düşman eklemek ve çıkarmak için Bot ekle / sil");
         PlayerPrefs.SetString("JoinedTeam", " Takıma katıldı.");
         PlayerPrefs.SetString("Leaved", " Oyundan ayrıldı.");
         PlayerPrefs.SetString("Quality", "Kalite");
         PlayerPrefs.SetString("ReklamGosterText", "20 mermi kazanmak için reklamı izleyin");
         PlayerPrefs.SetString("Reklamizlenmedi", "Reklam izlenmedi. 10 sn izlenmeli.");
         PlayerPrefs.SetString("StartServer2", "Serveri başlat ama oyuncu olma");
         PlayerPrefs.SetInt("ServerMode", 1);
         PlayerPrefs.SetString("Msgbox", "Mesaj veya komut yolla");
         PlayerPrefs.SetString("MsgAciklama1", "Mesaj veya komutu yazın sonra göndereceğiniz \n kişi ya da gruba tıklayın.");
         PlayerPrefs.SetString("Blue", "Mavi Takıma");
         PlayerPrefs.SetString("Red", "Kırmızı Takıma");
         PlayerPrefs.SetString("WANIP", string.Empty);
         PlayerPrefs.SetString("SvrName", string.Empty);
         PlayerPrefs.SetString("SvrPwd", string.Empty);
         
         Okubakay();
     }
     /// <summary>
     /// Copies the five labels this screen uses from PlayerPrefs. If PlayerName is empty, all five
     /// are replaced by English defaults together, even when the others were stored.
     /// </summary>
     void Okubakay()
     {

        
                 PlayerName = PlayerPrefs.GetString("PlayerName");
                 SaveName = PlayerPrefs.GetString("SaveName");
                 NextPage = PlayerPrefs.GetString("NextPage");
                 Quit = PlayerPrefs.GetString("Quit");
                 Welcome = PlayerPrefs.GetString("Welcome");
             
             if (PlayerName==string.Empty)
                 {
                     PlayerName = "Player Name  = ";
                     SaveName = "Save Name";
                     NextPage = "Next Page";
                     Quit="Quit";
                     Welcome="Welcome";
                 }
         

     }
}
