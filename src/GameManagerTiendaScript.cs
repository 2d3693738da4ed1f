/*
 * Runs a shop screen where the player spends the static DINERO balance on three one-time ninja
 * abilities and two power-ups that can be bought again and again. Each purchase method checks the
 * price, deducts it, raises a static flag or counter, writes the new value into a slot of
 * DataManager.instance.datos, then calls enviarDatos and registroMonedas with the remaining coins.
 * Every frame, Update copies that static state into the UI: it locks owned abilities, shows
 * balances and counts, and clears feedback messages two seconds after contarmo is raised. Feedback
 * text comes from three small arrays filled in Start, chosen by the "leng" player preference.
 */
using HS;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManagerTiendaScript : MonoBehaviour
{
    /// <summary>
    /// Ownership flags for the three abilities; 1 means owned, and Update then locks the matching
    /// button. Being static, their values are shared with any code that reads them and outlive this
    /// component.
    /// </summary>
    public static float NIN2;
    public static float NIN3;
    public static float NIN4;
    /// <summary>
    /// Starts the two-second message timer in Update; every purchase attempt and every detail
    /// button sets it.
    /// </summary>
    public static bool contarmo=false;
    public AudioSource  BTS_TIENDA;
    [SerializeField] public GameObject CanvasTIENDA;
    [SerializeField] public GameObject Canvas;
    [SerializeField] public GameObject PanelAsset;
    [SerializeField] public GameObject MONEDAMERLIM;
    public static bool PuedeSalirPanelNoNet = false;
    [SerializeField] public GameObject PanelNoNet;
   
    [SerializeField] public  Text Di;
    [SerializeField] public Text MENSAJEDINERO, MENSAJECOMPRADO, doble, velocidad, pegarse, txtCantidadOJOS,txtCantidadBARRERA,TXTDETALLESJUEGOS,
                                 txt1,
                                 txt2,
                                 txt3,
                                 txt4,
                                 txt5;

    [SerializeField] public Button BTNDOBLESALTO, BTNCORRER,BTNPEGARSE;
    public static int DINERO = 0;

    /// <summary>
    /// Seconds since contarmo was raised; setting contarmo again while the timer runs does not
    /// reset it, so a second message shown at 1.5 s is cleared after about 0.5 s.
    /// </summary>
    public float CONTARTIEMPOMENSAJES = 0;

    /// <summary>
    /// Counts of eye and barrier power-ups bought, shown as plain numbers in txtCantidadOJOS and
    /// txtCantidadBARRERA.
    /// </summary>
    public static float Contador1 = 0;
    public static float Contador2 = 0;
    /// <summary>
    /// Two-entry tables per language: index 0 holds the bought message and index 1 the
    /// not-enough-money message, filled in Start, so COMPRADO and SINSALDO rely on Start having
    /// run.
    /// </summary>
    String[] Español = new string[2];
    String[] Ingles = new string[2];
    String[] Portugues = new string[2];
    void Awake()
    {
        // Buttons are enabled only with loaded data and a non-empty session, and only when slots 0
        // to 2 all hold "0", meaning no ability is owned; otherwise they keep their Inspector
        // state.
        if (DataManager.instance.datos.Length > 0 && !string.IsNullOrEmpty(LoginUnity.Session))
        {
            if (
                DataManager.instance.datos[0].Equals("0") &&
                DataManager.instance.datos[1].Equals("0") &&
                DataManager.instance.datos[2].Equals("0"))
            {
                BTNDOBLESALTO.interactable = true;
                BTNCORRER.interactable = true;
                BTNPEGARSE.interactable = true;
            }
        }
    }
  
    void Start()
    {
        Español[0] = "Comprado.";
        Español[1] = "No tienes suficiente dinero para comprar.";
        Ingles[0] = "Bought";
        Ingles[1] = "You do not have enough money to buy";
        Portugues[0] = "Comprou";
        Portugues[1] = "Não tenho dinheiro suficiente para comprar";
    }
    public void Ayuda()
    {
        string m = "Puedes acumular sabidurías dentro del juego, y así poder sumarlas a tus merlines para comprar lo que desees.";
        string m1 = "Você pode acumular sabedorias dentro do jogo, e assim somá-las aos seus merlines para comprar o que desejar.";
        string m2 = "You can accumulate wisdoms in the game, so we can add them to your merlines to buy what you want.";
        // The three texts are passed to HSClass.cambiarIdioma, and its result is shown as a native
        // toast.
        string Traduccion = HSClass.cambiarIdioma(string.Empty, new string[] { m, m1, m2 });
        IOSNative.instance.ActivarToasIOS(Traduccion);
    }
  
    public void BtnNoNetTienda()
    {
       
        // Only when the connection is back does this hide the offline panel and reload everything
        // through CargaDeTodito; otherwise the tap does nothing.
        if (LoginUnity.conectado == true)
        {
            PanelNoNet.SetActive(false);
            DataManager.instance.CargaDeTodito();
        }
    }
    void Update()
    {
        // Once PuedeSalirPanelNoNet is set, this reopens the offline panel every frame while the
        // connection is down.
        if (PuedeSalirPanelNoNet==true)
        {
            if (LoginUnity.conectado == false)
            {
                PanelNoNet.SetActive(true);              
            }
        }
        txt1.text = LenguajeScript.txtDETALLES;
        txt2.text = LenguajeScript.txtDETALLES;
        txt3.text = LenguajeScript.txtDETALLES;
        txt4.text = LenguajeScript.txtDETALLES;
        txt5.text = LenguajeScript.txtDETALLES;
        txtCantidadOJOS.text = "" + Contador1;
        txtCantidadBARRERA.text = "" + Contador2;
        // Each frame, every owned ability loses its button and price label, so a flag restored
        // elsewhere shows up here without further calls.
        if (NIN2 == 1)
        {
            BTNDOBLESALTO.interactable = false;
            doble.text = "";
        }
        if (NIN3 == 1)
        {
            BTNCORRER.interactable = false;
            velocidad.text = "";
        }
        if (NIN4 == 1)
        {
            BTNPEGARSE.interactable = false;
            pegarse.text = "";
        }

     
        // The balance text is set before the clamp below, so a negative value is shown as 0 only
        // from the next frame on.
        Di.text = "" + DINERO;
        if (DINERO <= 0)
        {
            DINERO = 0;
        }
        if(contarmo)
        {
            CONTARTIEMPOMENSAJES += Time.deltaTime;
        }
        // Clears all three message texts at once, so detail text and purchase messages share one
        // timer.
        if(CONTARTIEMPOMENSAJES>=2)
        {
            MENSAJECOMPRADO.text = "";
            MENSAJEDINERO.text = "";

            TXTDETALLESJUEGOS.text = "";
            CONTARTIEMPOMENSAJES = 0;
            contarmo = false;
        }

    }
    void COMPRADO()
    {
        // "leng" 0 selects Spanish, 1 Portuguese and 2 English; any other value leaves the
        // previous text in place.
        if (PlayerPrefs.GetInt("leng") == 0)
        {
            MENSAJECOMPRADO.text = Español[0];
        }
        if (PlayerPrefs.GetInt("leng") == 2)
        {
            MENSAJECOMPRADO.text = Ingles[0];
        }
        if (PlayerPrefs.GetInt("leng") == 1)
        {
            MENSAJECOMPRADO.text = Portugues[0];

        }
    }
    void SINSALDO()
    {
        if (PlayerPrefs.GetInt("leng") == 0)
        {
            MENSAJEDINERO.text = Español[1];
        }
        if (PlayerPrefs.GetInt("leng") == 2)
        {
            MENSAJEDINERO.text = Ingles[1];
        }
        if (PlayerPrefs.GetInt("leng") == 1)
        {
            MENSAJEDINERO.text = Portugues[1];
        }
    }
    public void NinjaDobleSalto()
    {
        BTS_TIENDA.Play();
        // Example: with 2500 coins this leaves 500, writes "1" to slot 0 and "0" to slot 6 before
        // sending, and a following 1500 purchase then fails with the not-enough-money message.
        if (DINERO >= 2000)
        {
            DINERO = DINERO - 2000;
            NIN2 = 1;
            contarmo = true;
            COMPRADO();
                DataManager.instance.datos[0] = "" + NIN2;
                DataManager.instance.datos[6] = 0 + "";
                DataManager.instance.enviarDatos();
            // The new balance is registered in its own call, after enviarDatos.
            DataManager.instance.registroMonedas(DINERO);

        }
        else
        {
            SINSALDO();
            contarmo = true;
            BTNDOBLESALTO.enabled = true;
        }
    }
    public void NinjaCorrer()
    {

        BTS_TIENDA.Play();
        // Same flow as NinjaDobleSalto at a price of 1500, storing the flag in slot 1.
        if (DINERO >= 1500)
        {
            DINERO = DINERO - 1500;
            NIN3 = 1;
            contarmo = true;
            COMPRADO();
            DataManager.instance.datos[1] = "" + NIN3;
            DataManager.instance.datos[6] = 0 + "";
            DataManager.instance.enviarDatos();
            DataManager.instance.registroMonedas(DINERO);
        }
        else
        {
            SINSALDO();
            contarmo = true;
            BTNCORRER.enabled = true;
        }

    }

    public void NinjaPegarPared()
    {
        BTS_TIENDA.Play();
        // Same flow at a price of 1000 for wall sticking, with the flag in slot 2.
        if (DINERO >= 1000)
        {
            DINERO = DINERO - 1000;
            COMPRADO();
            contarmo = true;
            NIN4 = 1;
            DataManager.instance.datos[2] = "" + NIN4;
            DataManager.instance.datos[6] = 0 + "";
            DataManager.instance.enviarDatos();
            DataManager.instance.registroMonedas(DINERO);
        }
        else
        {
          
            SINSALDO();
            contarmo = true;
            BTNPEGARSE.enabled = true;
        }
    }
    public void AssetDetenerOjos()
    {
        BTS_TIENDA.Play();
        // Unlike the abilities, this can be bought again and again: each 100 coins add one to
        // ConfiguracionScript.PODER, saved in slot 3, and to the displayed Contador1.
        if (DINERO >= 100)
        {
            DINERO = DINERO - 100;
            contarmo = true;
            ConfiguracionScript.PODER = ConfiguracionScript.PODER + 1;
            Contador1 = Contador1 + 1;
            COMPRADO();
            DataManager.instance.datos[3] = "" + ConfiguracionScript.PODER;
            DataManager.instance.datos[6] = 0 + "";
            DataManager.instance.enviarDatos();
            DataManager.instance.registroMonedas(DINERO);
        }
        else
        {
            SINSALDO();
            contarmo = true;
        }
    }
    public void AssetBarreraNinja()
    {
        BTS_TIENDA.Play();
        // Works like the eye power-up: each 200 coins add one to ConfiguracionScript.BaRRERA,
        // saved in slot 4, and to Contador2.
        if (DINERO >= 200)
        {
            DINERO = DINERO - 200;
            COMPRADO();
            ConfiguracionScript.BaRRERA = ConfiguracionScript.BaRRERA + 1;
            DataManager.instance.datos[4] = "" + ConfiguracionScript.BaRRERA;
            DataManager.instance.datos[6] = 0 + "";
            DataManager.instance.enviarDatos();
            DataManager.instance.registroMonedas(DINERO);
            Contador2 = Contador2 + 1;
            contarmo = true;
        }
        else
        {
            SINSALDO();
            contarmo = true;
        }
    }
    /// <summary>
    /// Leaves the shop by hiding its canvas and showing the main canvas with the asset panel
    /// active.
    /// </summary>
    public void Closet()
    {
        BTS_TIENDA.Play();
        CanvasTIENDA.SetActive(false);
        Canvas.SetActive(true);
        PanelAsset.SetActive(true);
        
    }
   
    /// <summary>
    /// Returns to the PORTADANINJA scene instead of switching canvases.
    /// </summary>
    public void Closet2()
    {
       
        BTS_TIENDA.Play();
            SceneManager.LoadScene("PORTADANINJA");
     
    }
    /// <summary>
    /// Hides only the asset panel, leaving the active canvas as it is.
    /// </summary>
    public void BTNmerlines()
    {
      
        BTS_TIENDA.Play();
        PanelAsset.SetActive(false);
    }
    /// <summary>
    /// Each detail button shows one localized description from LenguajeScript and starts the shared
    /// two-second timer, after which Update clears it.
    /// </summary>
    public void BTNDETALLE1()
    {
       
        TXTDETALLESJUEGOS.text = LenguajeScript.txtDBLsalto;
        contarmo = true;
    }
    public void BTNDETALLE2()
    {
                   
        TXTDETALLESJUEGOS.text = LenguajeScript.txtCorrer;
        contarmo = true;
    }
    public void BTNDETALLE3()
    {
        
        TXTDETALLESJUEGOS.text = LenguajeScript.txtPegarse;
        contarmo = true;
    }
    public void BTNDETALLE4()
    {
        TXTDETALLESJUEGOS.text = LenguajeScript.txtDTRojos;
        contarmo = true;
    }
    public void BTNDETALLE5()
    {
        TXTDETALLESJUEGOS.text = LenguajeScript.txtBARRERA;
        contarmo = true;
    }
}
