using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Reflection;
using Delegate_Handler;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LoginTests : Escena
{
    /// <summary>
    /// Collects the messages seen while Anotar is subscribed; xUnit makes a new instance for each
    /// test, so every test starts with an empty list.
    /// </summary>
    readonly List<string> log = new List<string>();

    // The coins tell when an account has loaded.
    public LoginTests() => GameManagerTiendaScript.DINERO = -1;

    void Anotar(string mensaje, string traza, LogType tipo) => log.Add(mensaje);

    /// <summary>
    /// Logs in as kenji. DataManager and LoginUnity are created before InitGamePlay starts the
    /// login, and the wait ends when DINERO leaves the -1 set in the constructor.
    /// </summary>
    void Entrar()
    {
        GameSeleccionJuegoScript seleccion = IniciarServidor();
        Crear<DataManager>();
        LoginUnity login = Crear<LoginUnity>();
        login.txtUsuario.text = "kenji";
        login.txtContraseña.text = "sensei";
        seleccion.InitGamePlay();
        Esperar(() => GameManagerTiendaScript.DINERO >= 0);
    }

    /// <summary>
    /// Used as preparar, so the ten empty scores and names are in place before Awake and OnEnable
    /// run on activation.
    /// </summary>
    static void Tabla(OrdenamientoPuntaje t)
    {
        t.vector = new int[10];
        t.Names = new string[10];
    }

    [Fact]
    public void LoginConCuentaCargaRegistroYMuestraMenu()
    {
        GameSeleccionJuegoScript seleccion = IniciarServidor();
        Crear<DataManager>();
        LenguajeScript menu = Crear<LenguajeScript>();
        // The login gets the selection menu's own two canvases, so the test can watch the menu
        // return and the login panel close.
        LoginUnity login = Crear<LoginUnity>(preparar: l => { l.Canvas = seleccion.Canvas; l.Canvaslogin = seleccion.Canvaslogin; });
        // The menu is hidden first, so the later check that it is active shows the login turned it
        // back on.
        seleccion.Canvas.SetActive(false);
        Frames(1);
        login.txtUsuario.text = "kenji";
        login.txtContraseña.text = "sensei";
        seleccion.InitGamePlay();
        // The waiting message is set at once, before the server has answered.
        Assert.Equal(LenguajeScript.TXTC, login.txtMensaje.text);
        // The 300 coins, role cliente, id 2 and saved scene are the values the server is expected
        // to send back for kenji.
        Esperar(() => GameManagerTiendaScript.DINERO == 300);
        Assert.Equal("cliente", LoginUnity.rolUsuario);
        Assert.Equal(2, LoginUnity.idUsuario);
        Assert.True(seleccion.Canvas.activeSelf);
        Assert.False(seleccion.Canvaslogin.activeSelf);
        Assert.Equal("NinjaPlatformerScene2", DataManager.instance.datos[5]);
        // The load-game button becomes interactable only after one more frame.
        Frames(1);
        Assert.True(seleccion.BtnCargarPartida.interactable);
    }

    [Fact]
    public void LoginSinUsuarioClaveOConexionOConClaveMalaOSinServidorDaSuMensaje()
    {
        GameSeleccionJuegoScript seleccion = IniciarServidor();
        Crear<DataManager>();
        Crear<LenguajeScript>();
        LoginUnity login = Crear<LoginUnity>();
        Frames(1);
        // The checks come in order, each with its own message: no user, then no password, then no
        // connection, then a wrong password answered by the server, then no server at all.
        seleccion.InitGamePlay();
        Assert.Equal(LenguajeScript.TXTN, login.txtMensaje.text);
        login.txtUsuario.text = "kenji";
        seleccion.InitGamePlay();
        Assert.Equal(LenguajeScript.TXTCONT, login.txtMensaje.text);
        login.txtContraseña.text = "mala";
        GameManagerImgMsjWifi.conectado = false;
        seleccion.InitGamePlay();
        Assert.Equal(LenguajeScript.TXTCOMP, login.txtMensaje.text);
        GameManagerImgMsjWifi.conectado = true;
        seleccion.InitGamePlay();
        Esperar(() => login.txtMensaje.text == LenguajeScript.TXTERRONEOS);
        // Port 1 on this machine is closed, so the request fails and gives the can't-connect
        // message.
        seleccion.Ruta = "http://127.0.0.1:1/";
        seleccion.InitGamePlay();
        Esperar(() => login.txtMensaje.text == LenguajeScript.txtImposibleConectarse);
        // A failed attempt leaves no session behind.
        Assert.Null(LoginUnity.Session);
    }

    [Fact]
    public void RegistroYMonedasSeGuardanEnServidorSeRecuperanYSeSincronizan()
    {
        Entrar();
        DataManager datos = DataManager.instance;
        // Seven entries, which the server stores joined by commas, as the wait below checks.
        datos.datos = new[] { "0", "1", "0", "3", "2", "NinjaPlatformerScene3Continuacion", "55" };
        datos.enviarDatos();
        datos.registroMonedas(777);
        // cuentas[1] is the account on the server that receives the writes made for kenji.
        Cuenta kenji = servidor.cuentas[1];
        Esperar(() => kenji.monedas == 777 && kenji.registro == "0,1,0,3,2,NinjaPlatformerScene3Continuacion,55");
        datos.CargaDeTodito();
        Esperar(() => GameManagerTiendaScript.DINERO == 777);
        // The record is spread over the game's statics: entries 0 to 2 become NIN2 to NIN4, entry
        // 3 sets both Contador1 and PODER to 3, entry 4 sets Contador2 and BaRRERA to 2, and entry
        // 6 sets the points to 55.
        Assert.Equal(new float[] { 0, 1, 0, 3, 3, 2, 2, 55 }, new[] { GameManagerTiendaScript.NIN2, GameManagerTiendaScript.NIN3,
            GameManagerTiendaScript.NIN4, GameManagerTiendaScript.Contador1, ConfiguracionScript.PODER,
            GameManagerTiendaScript.Contador2, ConfiguracionScript.BaRRERA, ConfiguracionScript.puntoscojidos });
        datos.datos[6] = "60";
        // Saving offline writes the same comma-joined record to PlayerPrefs under the key datos.
        datos.GuardarPlayerPrefsSinConexion();
        Assert.Equal("0,1,0,3,2,NinjaPlatformerScene3Continuacion,60", PlayerPrefs.GetString("datos"));
        // The live points are zeroed so that the sync below can only send the saved 60, not the
        // current value.
        datos.datos[6] = "0";
        // A flag of 1 asks for a sync on the next frame, which sets it back to 0 and sends the
        // saved record.
        GameManagerImgMsjWifi.SincronizarAutomatico = 1;
        Frames(1);
        Assert.Equal(0, GameManagerImgMsjWifi.SincronizarAutomatico);
        Esperar(() => kenji.registro.EndsWith(",60"));
    }

    [Fact]
    public void SinConexionAvisaYCongelaCerrarGuardaYAlVolverPideSincronizar()
    {
        // leng 2 selects the English text that the warning is checked against.
        PlayerPrefs.SetInt("leng", 2);
        GameManagerImgMsjWifi.VP = true;
        GameManagerImgMsjWifi.PuedoJugestiar = false;
        // Both movement flags start true, so the test can see the warning clear them and closing
        // the warning set them again.
        SpinaScript.capturar = GravedadScript.Platafor = true;
        Crear<AudioSource>("BTS");
        GameManagerImgMsjWifi aviso = Crear<GameManagerImgMsjWifi>();
        Frames(1);
        // Before any login, the warning stays hidden and CuandoEntroEnOmitir stays false.
        Assert.False(aviso.ImgWIFI.activeSelf || GameManagerImgMsjWifi.CuandoEntroEnOmitir);
        Entrar();
        // The login reaches the local server because the proxy set for every test is bypassed for
        // local addresses, while the connection check goes through that proxy to a closed port and
        // fails.
        Esperar(() => aviso.ImgWIFI.activeSelf);
        Assert.StartsWith("It has lost the connection so", aviso.TextoMsjWIFI.text);
        // The warning freezes the game: the time scale drops to 0 and both movement flags go off.
        Assert.Equal(0, Time.timeScale);
        Assert.False(SpinaScript.capturar || GravedadScript.Platafor);
        DataManager.instance.datos[6] = "45";
        // Closing the warning saves the current record with its 45 points offline and undoes the
        // freeze.
        aviso.BTNcloset();
        Frames(1);
        // This is kenji's record as loaded at login, with the points just set.
        Assert.Equal("1,0,1,2,1,NinjaPlatformerScene2,45", PlayerPrefs.GetString("datos"));
        Assert.False(aviso.ImgWIFI.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.True(SpinaScript.capturar && GravedadScript.Platafor);
        // With the proxy pointed at the local server the check gets an answer, and the saved
        // record then reaches the account.
        HttpClient.DefaultProxy = new WebProxy(servidor.Url, true);
        Esperar(() => servidor.cuentas[1].registro.EndsWith(",45"));
        // Esperar keeps running frames while it waits, so more than 5 s of game time must have
        // passed before the resend.
        Assert.True(Time.time > 5);
    }

    [Fact]
    public void InvitadoNoVeAvisoYVerificarSigueIdiomaYCongela()
    {
        // A guest: with CuandoEntroEnOmitir set, the lost-connection warning does not open even
        // though the check fails.
        GameManagerImgMsjWifi.CuandoEntroEnOmitir = GameManagerImgMsjWifi.VP = true;
        GameManagerImgMsjWifi.VP2 = false;
        SpinaScript.capturar = GravedadScript.Platafor = true;
        Crear<AudioSource>("BTS");
        GameManagerImgMsjWifi aviso = Crear<GameManagerImgMsjWifi>(preparar: a => a.PanelVerificar.SetActive(false));
        // No server was started, so the check fails on its own through the closed-port proxy.
        Esperar(() => !GameManagerImgMsjWifi.conectado);
        // The Verificar panel's tenth text follows leng on each frame: 1 gives Portuguese, 2
        // English, 0 Spanish.
        foreach ((int leng, string texto) in new[] { (1, "Não sincronizar"), (2, "Do not sync"), (0, "No sincronizar") })
        {
            PlayerPrefs.SetInt("leng", leng);
            Frames(1);
            Assert.Equal(texto, aviso.TextosVerificar[9].text);
        }
        Assert.False(aviso.ImgWIFI.activeSelf);
        Assert.Equal(1, Time.timeScale);
        // Asking to sync opens the Verificar panel and freezes the game in the same way the
        // warning does.
        aviso.BtnSincronizar();
        Frames(1);
        Assert.True(aviso.PanelVerificar.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.False(SpinaScript.capturar || GravedadScript.Platafor);
    }

    [Fact]
    public void AnuncioUnicoPersisteMuestraOcultaYRecarga()
    {
        Crear<IOSNative>();
        // Only the interstitial and rewarded ids are given at first, so the banner fails to load
        // and stays hidden.
        ADs ads = Crear<ADs>(preparar: a => { a.adUnitIdAndroidInterstitial = "i"; a.adUnitAndroidRewarded = "r"; });
        Frames(1);
        Assert.False(ads.bannerView.visible);
        // Once the id is set, the banner is tried again later: it is still hidden at 29.02 s of
        // game time (0.02 + 29 × 1) and visible at 31.02 s.
        ads.adUnitIdAndroidBanner = "b";
        Frames(29, 1);
        Assert.False(ads.bannerView.visible);
        Frames(2, 1);
        Assert.True(ads.bannerView.visible);
        ads.HideBanner();
        Assert.False(ads.bannerView.visible);
        ads.ReOpenBanner();
        Assert.True(ads.bannerView.visible);
        // The interstitial is private, so it is read by reflection.
        FieldInfo campo = typeof(ADs).GetField("interstitial", BindingFlags.NonPublic | BindingFlags.Instance);
        InterstitialAd intersticial = (InterstitialAd)campo.GetValue(ads);
        bool abierto = false;
        intersticial.OnAdOpening += (s, e) => abierto = true;
        // The stub's Show leaves an ad unloaded, so a loaded interstitial read afresh from the
        // field means ADs loaded one again after it closed.
        ads.ShowInterstitial();
        Assert.True(abierto);
        Assert.True(((InterstitialAd)campo.GetValue(ads)).IsLoaded());
        Application.logMessageReceived += Anotar;
        ads.RequestRewardBasedVideo();
        ads.ShowRewardedVideo();
        Application.logMessageReceived -= Anotar;
        // The stub's rewarded video always pays 1 coins, and ADs logs that as this alert.
        Assert.Contains("Alert: Type: coins Amount: 1", log);
        // A second ADs destroys itself, so it compares equal to null.
        Assert.True(Crear<ADs>() == null);
        // After a scene change the first ADs is still alive and is still the instance.
        SceneManager.LoadScene("NinjaPlatformerScene");
        Frames(1);
        Assert.True(ads != null);
        Assert.Same(ads, ADs.instance);
    }

    [Fact]
    public void EnIPhoneLosAnunciosUsanSusIds()
    {
        Crear<IOSNative>();
        // The platform is set before Crear, so activation uses the iOS ids; the Android ids are
        // left empty, so any ad that loads proves the iOS ids were used.
        Application.platform = RuntimePlatform.IPhonePlayer;
        ADs ads = Crear<ADs>(preparar: a => { a.adUnitIdIosBanner = "b"; a.adUnitIdIosInterstitial = "i"; a.adUnitIosRewarded = "r"; });
        Frames(1);
        Assert.True(ads.bannerView.visible);
        Assert.True(((InterstitialAd)typeof(ADs).GetField("interstitial", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ads)).IsLoaded());
        Application.logMessageReceived += Anotar;
        ads.RequestRewardBasedVideo();
        ads.ShowRewardedVideo();
        Application.logMessageReceived -= Anotar;
        Assert.Contains("Alert: Type: coins Amount: 1", log);
    }

    [Fact]
    public void VideoSinCargarDaAlertaNoVideo()
    {
        Crear<IOSNative>();
        ADs ads = Crear<ADs>();
        Frames(1);
        Application.logMessageReceived += Anotar;
        // With no ids at all, showing before any request and showing after a request that fails
        // both log No video, and the failure's message is logged in between.
        ads.ShowRewardedVideo();
        ads.RequestRewardBasedVideo();
        ads.ShowRewardedVideo();
        Application.logMessageReceived -= Anotar;
        Assert.Equal("Alert: No video", log[0]);
        Assert.Contains("Alert: Description: No ad unit id", log);
        Assert.Equal("Alert: No video", log[^1]);
    }

    [Fact]
    public void MetaAbrePanelParaUnSegundoDespuesYEnTorneoEnviaTiempoYDistancia()
    {
        // The run ends in a later scene than the login's.
        Entrar();
        // In TorneoScene the goal sends the run to the server.
        SceneManager.LoadScene("TorneoScene");
        Frames(1);
        Crear<Torneo>();
        Crear<ManagerDmo>();
        Crear<MetrosScript>();
        BoxCollider2D ninja = Crear<BoxCollider2D>("Player");
        // The ninja's height of 12.5 is sent as the distance 12.
        ninja.transform.position = new Vector3(0, 12.5f, 0);
        MetaScript meta = Crear<MetaScript>(preparar: m => m.Panel.SetActive(false));
        // The 65 one-second frames appear in the sent time as 0:1:5.
        Frames(65, 1);
        meta.gameObject.SendMessage("OnTriggerEnter2D", ninja);
        Assert.True(meta.Panel.activeSelf);
        // Time keeps running for about one second after the goal: after 49 frames of 0.02 s (0.98
        // s) the time scale is still 1, and after two more (1.02 s) it is 0.
        Frames(49);
        Assert.Equal(1, Time.timeScale);
        Frames(2);
        Assert.Equal(0, Time.timeScale);
        Esperar(() => servidor.torneo.Count > 0);
        // The line holds the user, the time and the distance, separated by semicolons.
        Assert.Equal("kenji;0:1:5;12", servidor.torneo[0]);
    }

    [Fact]
    public void MetaSoloConElJugadorYSoloEnviaEnTorneoConectado()
    {
        // No Torneo exists here: a table update would throw.
        Host.Escenas("TorneoScene", "NinjaPlatformerScene");
        // Offline in TorneoScene the goal reacts to the player only; an Enemy tag leaves the panel
        // closed.
        GameManagerImgMsjWifi.conectado = false;
        MetaScript meta = Crear<MetaScript>(preparar: m => m.Panel.SetActive(false));
        meta.gameObject.SendMessage("OnTriggerEnter2D", Crear<BoxCollider2D>("Enemy"));
        Assert.False(meta.Panel.activeSelf);
        meta.gameObject.SendMessage("OnTriggerEnter2D", Crear<BoxCollider2D>("Player"));
        Assert.True(meta.Panel.activeSelf);
        Host.Escenas("NinjaPlatformerScene");
        GameManagerImgMsjWifi.conectado = true;
        // Online but outside TorneoScene, this trigger must not throw, which shows that no send or
        // table update is tried.
        meta.gameObject.SendMessage("OnTriggerEnter2D", Crear<BoxCollider2D>("Player"));
    }

    [Fact]
    public void MetrosAlJugadorYTablaMuestraOrdenaYConservaPuntajes()
    {
        Crear<ManagerDmo>();
        // The gap between the two heights, 15.3 − 2.5 = 12.8, is kept as the whole number 12.
        Crear<MetrosScript>().transform.position = new Vector3(0, 15.3f, 0);
        Crear<BoxCollider2D>("Player").transform.position = new Vector3(7, 2.5f, 0);
        Frames(65, 1);
        Assert.Equal(12, MetrosScript.Distancia);
        OrdenamientoPuntaje tabla = Crear<OrdenamientoPuntaje>(preparar: Tabla);
        Frames(1);
        // The run just made fills the last row, showing the time followed by the distance.
        Assert.Equal("0:1:5     12", tabla.textPuntaje[9].text.Trim());
        tabla.vector = new[] { 3, 9, 5, 0, 7, 0, 0, 0, 0, 1 };
        // actualizar sorts the ten scores from largest to smallest, with the zeros last.
        tabla.actualizar();
        int[] orden = { 9, 7, 5, 3, 1, 0, 0, 0, 0, 0 };
        Assert.Equal(orden, tabla.vector);
        // A new table that starts from empty arrays shows the same order, so the scores are kept
        // from one table to the next.
        OrdenamientoPuntaje otra = Crear<OrdenamientoPuntaje>(preparar: Tabla);
        Frames(1);
        Assert.Equal(orden, otra.vector);
    }

    [Fact]
    public void CloudClassGuardaResultadoYUneCabeceras()
    {
        CloudClass nube = new CloudClass(false, "", new Dictionary<string, string> { ["a"] = "1", ["b"] = "2" }, "hecho");
        // The headers are joined as key:value pairs separated by a comma and a space, in the order
        // they were given.
        Assert.Equal("a:1, b:2", nube.getRawHeaders);
        Assert.Equal("hecho", nube.getResult);
    }
}
