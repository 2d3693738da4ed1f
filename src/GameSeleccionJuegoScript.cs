using HS;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Net.NetworkInformation;

#if UNITY_IPHONE
#endif



public class GameSeleccionJuegoScript : MonoBehaviour
{
    public AudioSource BTS;
    [SerializeField]
    public GameObject panelVersion;
    [SerializeField]
    public Text textoVersion;
    [SerializeField]
    public GameObject imgcargando;
    [SerializeField]
    public GameObject BTNPLAY;
    [SerializeField]
    public GameObject BTNHISTORIA;
    [SerializeField]
    public GameObject BTNCARGARPARTIDA;
    [SerializeField]
    public GameObject BTNMITIENDA;
    [SerializeField]
    public GameObject Paneldeseasalir;
    [SerializeField]
    public GameObject ImgCARGANDO2;
    [SerializeField]
    public GameObject Canvas;
    [SerializeField]
    public GameObject CanvasSeleccionPersonaje;
    [SerializeField]
    public GameObject Canvaslogin;
    [SerializeField]
    public GameObject panelCancelar;
    [SerializeField]
    public Button BtnCargarPartida,
        BTN1,
        BTN2,
        BTN3,
        BTN4,
        BTNTUTO,
        BTNTIENDA;
    private int ContarBtnGuardar;
    public Text TEXTODEMO;
    public string Ruta = "https://juegos.example/sources/droidlogin/juegos/";

    [SerializeField] private int intentosRestantes = 3;
    public string nombreApkJuego = "Seyko.apk";

    void Awake()
    {
        ConfiguracionScript.Selector_D_SEYKOS = 0;
        NinjaMovementScript.NinjaStatico = true;
        PlayerPrefs.SetInt("Deslizar", 0);
    }
    void Update()
    {

        if (LoginUnity.ValidadorDelPanelDeNuevaV == 1)
        {
            print("ENTRE AQUI MIRAME JAJAAJ");
            if (LoginUnity.conectado == true && panelVersion != null)
            {
                panelVersion.SetActive(true);
            }
        }
        if (DataManager.instance.datos.Length > 0 && !string.IsNullOrEmpty(LoginUnity.rolUsuario))
        {
            if (DataManager.instance.datos[5].Equals("0"))
            {
                BtnCargarPartida.interactable = false;
            }
            else
            {
                BtnCargarPartida.interactable = true;
            }
        }
    }
    void Start()
    {
        BTS.Pause();
        Time.timeScale = 1f;
    }
    private void NoSalirMensajeDeCuandoPilleLaLLaveSiCargoPartida()
    {
        Llave1Script.VERDAD = false;
        Lave2Script.VERDAD = false;
        Llave3Script.VERDAD = false;
        Llave4Script.VERDAD = false;
        Llave5Script.VERDAD = false;
    }
    public void InitGamePlay()
    {
        TEXTODEMO.text = "";
        LenguajeScript.DtnrHasIniciadoSN = true;
        Llave1Script.VERDAD = false;
        Lave2Script.VERDAD = false;
        Llave3Script.VERDAD = false;
        Llave4Script.VERDAD = false;
        Llave5Script.VERDAD = false;
        BTS.Play();
        GameSenseiManager.PuedeSalirImgCargando = false;
        LenguajeScript.Omitir = true;
        GameManagerImgMsjWifi.VP = true;
        GameManagerImgMsjWifi.VP2 = false;
        Logi();
    }
    public void Logi()
    {
        LoginUnity controlador = FindObjectOfType<LoginUnity>();

        if (controlador != null)
        {
            controlador.BtnLogin();
        }
        else
        {
            Debug.LogError("No se encontro el login.");
        }
    }
    public void BtnAbrirPanelDEMO(GameObject PanelDEMO)
    {
        BTS.Play();
        PanelDEMO.SetActive(true);
    }
    public void CerrarPanelDEMO(GameObject PanelDEMO)
    {
        BTS.Play();
        PanelDEMO.SetActive(false);
    }
    public void BTNOMITIR()
    {
        LenguajeScript.DtnrHasIniciadoSN = true;
        NoSalirMensajeDeCuandoPilleLaLLaveSiCargoPartida();
        GameSenseiManager.PuedeSalirImgCargando = false;
        LoginUnity.rolUsuario = string.Empty;
        LenguajeScript.Omitir = false;
        BTS.Play();
        GameManagerImgMsjWifi.VP = true;
        GameManagerImgMsjWifi.VP2 = false;
        BTNTIENDA.interactable = false;
        ConfiguracionScript.UsuLogin = null;
        BtnCargarPartida.interactable = false;
        Canvas.SetActive(true);
        Canvaslogin.SetActive(false);
    }
    public void Cargapartida()
    {
        GameManagerImgMsjWifi.VP = true;
        GameManagerImgMsjWifi.VP2 = false;
        BTS.Play();
        imgcargando.SetActive(true);
        BTNPLAY.SetActive(false);
        BTNHISTORIA.SetActive(false);
        BTNCARGARPARTIDA.SetActive(false);
        BTNMITIENDA.SetActive(false);
        SpinaScript.capturar = true;
        GravedadScript.Platafor = true;
        if(LoginUnity.rolUsuario.Equals("miembro") || LoginUnity.rolUsuario.Equals("cliente"))
        {
            SceneManager.LoadScene(DataManager.instance.datos[5].Trim());
        }
    }
    public void SalirDelJuego()
    {
        LenguajeScript.DtnrHasIniciadoSN = true;
        TEXTODEMO.text = "";
        BTS.Play();
        Paneldeseasalir.SetActive(true);
        BTN1.interactable = false;
        BTN2.interactable = false;
        BTN3.interactable = false;
        BTN4.interactable = false;
        BTNTUTO.interactable = false;
    }
    public void BTNSI()
    {
        BTS.Play();
        Application.Quit();

    }
    public void BTNNO()
    {
        BTS.Play();
        Paneldeseasalir.SetActive(false);
        BTN1.interactable = true;
        BTN2.interactable = true;
        BTN3.interactable = true;
        BTN4.interactable = true;
        BTNTUTO.interactable = true;
    }
    public void Tutorial()
    {
        LenguajeScript.DtnrHasIniciadoSN = true;
        TEXTODEMO.text = "";
        BTS.Play();
        BTN1.interactable = false;
        BTN2.interactable = false;
        BTN3.interactable = false;
        BTN4.interactable = false;
        BTNTUTO.interactable = false;
        ImgCARGANDO2.SetActive(true);
        SceneManager.LoadScene("TutorialSeyko");
    }
    public void BtnHomeCanvasLogin()
    {

        BTS.Play();
        SceneManager.LoadScene("PORTADANINJA");


    }
    public void BtnHomeCanvasLoginINVITADO()
    {

        BTS.Play();
        SceneManager.LoadScene("PORTADANINJA");


    }
}
