/*
 * Drives the menu, language, shop, story, selection and cover scripts through their public
 * handlers. It then checks the resulting UI state, static fields, PlayerPrefs and active scene.
 * The helpers wrap repeated steps: Entrar logs in against the test server and waits for real
 * money, and Bandera blanks every localized string before a flag press. ConIdioma swaps the UI
 * culture around a block, and Oir captures log output. The scripts share static state such as
 * T.DINERO, ConfiguracionScript.puntoscojidos and the PlayerPrefs key "leng", so each test sets
 * the values it reads before calling a handler.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using T = GameManagerTiendaScript;

public class MenuTests : Escena
{
    /// <summary>
    /// A requested scene load is only visible in the active scene after a frame, so handlers that
    /// load a scene are checked through this call and never by reading the scene name straight
    /// away.
    /// </summary>
    static void Carga(string escena)
    {
        Frames(1);
        Assert.Equal(escena, SceneManager.GetActiveScene().name);
    }

    // Buttons: interactable; objects: active.
    static void Ver(bool v, params object[] o) => Assert.All(o, x => Assert.Equal(v, x is Button b ? b.interactable : ((GameObject)x).activeSelf));

    /// <summary>
    /// The previous UI culture is restored in finally, so a failing assertion inside the action
    /// cannot leave a language set for later tests.
    /// </summary>
    static void ConIdioma(string cultura, Action a)
    {
        var antes = CultureInfo.CurrentUICulture;
        CultureInfo.CurrentUICulture = new CultureInfo(cultura);
        try { a(); } finally { CultureInfo.CurrentUICulture = antes; }
    }

    /// <summary>
    /// Appends each log message's condition text, one per line, while the action runs. The handler
    /// is removed in finally so later logging cannot reach the closure. Tests then search the text
    /// for lines starting "Toast:".
    /// </summary>
    static string Oir(Action a)
    {
        string log = "";
        LogCallback oir = (c, s, t) => log += c + "\n";
        Application.logMessageReceived += oir;
        try { a(); } finally { Application.logMessageReceived -= oir; }
        return log;
    }

    /// <summary>
    /// Starts the server with the given version, creates the data manager and login objects, fills
    /// the credentials and calls InitGamePlay on the returned selection script. DINERO is set to -1
    /// first as a sentinel, so the wait ends as soon as the login flow writes any balance of 0 or
    /// more.
    /// </summary>
    GameSeleccionJuegoScript Entrar(string usuario, string clave, string version = "1.0")
    {
        var s = IniciarServidor(version);
        Crear<DataManager>();
        var l = Crear<LoginUnity>();
        l.txtUsuario.text = usuario;
        l.txtContraseña.text = clave;
        T.DINERO = -1;
        s.InitGamePlay();
        Esperar(() => T.DINERO >= 0);
        return s;
    }

    // Blanks the menu Texts and static strings; the flag must fill them all.
    static void Bandera(LenguajeScript m, Action bandera, int leng)
    {
        // GetFields without flags returns the public instance and static fields. txtTEXTODEMO is
        // skipped and the TextosDemo array is appended instead, so every demo label is covered.
        var c = typeof(LenguajeScript).GetFields();
        var s = c.Where(f => f.IsStatic && f.FieldType == typeof(string)).ToArray();
        var textos = c.Where(f => f.FieldType == typeof(Text) && f.Name != "txtTEXTODEMO").Select(f => (Text)f.GetValue(m)).Concat(m.TextosDemo).ToArray();
        // Nulling everything first makes the later NotNull checks prove that the flag handler
        // itself wrote each value, not an earlier frame.
        Array.ForEach(s, f => f.SetValue(null, null));
        Array.ForEach(textos, t => t.text = null);
        var b = new[] { m.BTN1, m.BTN2, m.BTN3, m.BTN4, m.BTNTUTO };
        // BtnLenguaje must disable all five menu buttons, and the flag press must enable them
        // again; the two Ver calls check both halves.
        m.BtnLenguaje();
        Ver(false, b);
        bandera();
        Assert.All(s, f => Assert.NotNull(f.GetValue(null)));
        Assert.All(textos, t => Assert.NotNull(t.text));
        Ver(true, b);
        // Each flag stores its own index: 2 for English, 1 for Portuguese, 0 for Spanish, as the
        // calls in the first test pass.
        Assert.Equal(leng, PlayerPrefs.GetInt("leng"));
    }

    [Fact]
    public void MenuEnEspañolYCadaBanderaLlenaTodo()
    {
        var m = Crear<LenguajeScript>();
        // The first frame under es-ES yields the Spanish title, so the starting language follows
        // the current UI culture.
        ConIdioma("es-ES", () => Frames(1));
        Assert.Equal("Camino a La Sabiduría", m.Camino.text);
        // Flags are pressed in the order English, Portuguese, Spanish, so each switch starts from
        // a different previous language.
        Bandera(m, m.BanderaIngles, 2);
        Assert.Equal("Road to wisdom", m.Camino.text);
        Bandera(m, m.BanderaPortugues, 1);
        Assert.Equal("Carregando...", LenguajeScript.TXTC);
        Bandera(m, m.BanderaSpañol, 0);
        Assert.Equal("Cargando...", LenguajeScript.TXTC);
    }

    [Fact]
    public void NuevaPartidaDeInvitadoPideIniciarSesion()
    {
        Crear<IOSNative>();
        var m = Crear<LenguajeScript>();
        Frames(1);
        m.BanderaSpañol();
        // A nonzero score is planted so the test can see a guest game reset it to 0.
        ConfiguracionScript.puntoscojidos = 9;
        // A guest press only logs a sign-in toast, disables play and shop, and still loads the
        // continuation scene.
        Assert.Contains("Toast: para disfrutar", Oir(m.BTNPlay));
        Ver(false, m.BTNPLAY, m.BTNTIEN);
        Assert.Equal(0, ConfiguracionScript.puntoscojidos);
        Carga("NinjaPlatformerScene3Continuacion");
    }

    [Fact]
    public void NuevaPartidaSobreGuardadaPreguntaYBorraPuntos()
    {
        Entrar("kenji", "sensei");
        var m = Crear<LenguajeScript>();
        var p = m.PanelConfirmacionNuevaP;
        // The panel starts hidden so the first BTNPlay is what shows it; with a saved account the
        // menu asks before overwriting. Cancel hides it again.
        p.SetActive(false);
        m.BTNPlay();
        Ver(true, p);
        m.BtnCancelarConfirmacion();
        Ver(false, p);
        m.BTNPlay();
        // Confirming hides the panel and the play button and rewrites the account record to the
        // new-game string. The record is read from the test server, so the check polls.
        m.ConfirmacionNuevaP();
        Ver(false, p, m.BTNPLAY);
        Esperar(() => servidor.cuentas[1].registro == "1,0,1,2,1,NinjaPlatformerScene2,0");
    }

    [Fact]
    public void HistoriaCreditosYTorneo()
    {
        var m = Crear<LenguajeScript>();
        // The story manager gets the menu's canvases before it starts, which lets BTNcerrar hide
        // the story canvas and show the menu again.
        var h = Crear<GameManagerHistoriaScript>(preparar: x => { x.CanvasHistoria = m.CanvasHistoria; x.canvas = m.CANVAS; });
        // Under pt-BR the title still comes out in English; the Portuguese texts only arrive with
        // BanderaPortugues.
        ConIdioma("pt-BR", () => Frames(1));
        Assert.Equal("Road to wisdom", m.Camino.text);
        m.BanderaPortugues();
        m.BTNHistoria();
        Ver(false, m.CANVAS);
        h.BTNIsquierda();
        Frames(1);
        Assert.Equal(1, h.contador);
        // Starting from contador 1, six presses right plus AsignamentAvatar(3) leave contador at
        // 5, not 7, so paging stops at the last page.
        for (int i = 0; i < 6; i++) h.BTNDerecha();
        h.AsignamentAvatar(3);
        Frames(1);
        Assert.Equal(5, h.contador);
        Assert.Contains("vou compartilhar", h.texto.text);
        Assert.Same(h.Avatar[3], h.avatar.sprite);
        h.BTNCreditos();
        Ver(false, h.CanvasSeleccion);
        h.BTNcerrar();
        Ver(false, m.CanvasHistoria);
        Ver(true, m.CANVAS);
        // UrlSolrenia passes its argument on unchanged, and the host records the opened address.
        h.UrlSolrenia("http://a.example/");
        Assert.Equal("http://a.example/", Host.urlAbierta);
        m.IrTORNEO();
        Ver(false, m.BTNPLAY, m.BTNTIEN);
        Carga("TorneoScene");
    }

    /// <summary>
    /// Clears the bought message, runs one purchase and checks the English "Bought" text. It then
    /// waits for the first account's coins and record to reach the expected values.
    /// </summary>
    void Comprar(T t, Action compra, int resto, string registro)
    {
        t.MENSAJECOMPRADO.text = "";
        compra();
        Assert.Equal("Bought", t.MENSAJECOMPRADO.text);
        Esperar(() => servidor.cuentas[0].monedas == resto && servidor.cuentas[0].registro == registro);
    }

    [Fact]
    public void TiendaCargaCuentaCobraYGuarda()
    {
        Entrar("seyko", "ninja");
        var m = Crear<LenguajeScript>();
        var t = Crear<T>();
        Frames(1);
        m.BanderaIngles();
        // Opening the shop overwrites both planted values: the account's balance of 2500 loads and
        // NIN2 goes back to 0.
        T.DINERO = 0;
        T.NIN2 = 1;
        m.BTNTIENDA();
        Ver(false, m.CANVAS);
        Esperar(() => T.DINERO == 2500);
        Assert.Equal(0, T.NIN2);
        // 4801 covers all five purchases in order. Prices of 2000, 1500, 1000, 100 and 200 leave
        // 2801, 1301, 301, 201 and 1, and each record position turns to 1 in purchase order.
        T.DINERO = 4801;
        Comprar(t, t.NinjaDobleSalto, 2801, "1,0,0,0,0,0,0");
        Comprar(t, t.NinjaCorrer, 1301, "1,1,0,0,0,0,0");
        Comprar(t, t.NinjaPegarPared, 301, "1,1,1,0,0,0,0");
        Comprar(t, t.AssetDetenerOjos, 201, "1,1,1,1,0,0,0");
        Comprar(t, t.AssetBarreraNinja, 1, "1,1,1,1,1,0,0");
        // In the details view the three bought ability buttons are disabled, and the two item
        // counters and Di each read 1.
        t.BTNDETALLE1();
        Frames(1);
        Ver(false, t.BTNDOBLESALTO, t.BTNCORRER, t.BTNPEGARSE);
        Assert.Equal("111", t.txtCantidadOJOS.text + t.txtCantidadBARRERA.text + t.Di.text);
        Assert.Equal(LenguajeScript.txtDBLsalto, t.TXTDETALLESJUEGOS.text);
    }

    [Fact]
    public void TiendaSinRedOSinDineroAvisaYCierra()
    {
        Entrar("seyko", "ninja");
        Crear<IOSNative>();
        Host.Escenas("Menu");
        var m = Crear<LenguajeScript>();
        var t = Crear<T>(preparar: x => { x.CanvasTIENDA = m.CANVASTIENDA; x.Canvas = m.CANVAS; });
        t.PanelNoNet.SetActive(false);
        // With the wifi flag false, BtnNoNetTienda shows the no-network panel; once it is true,
        // the handler hides the panel and the balance loads.
        GameManagerImgMsjWifi.conectado = false;
        T.DINERO = 7;
        m.BTNTIENDA();
        Frames(1);
        t.BtnNoNetTienda();
        Ver(true, t.PanelNoNet);
        GameManagerImgMsjWifi.conectado = true;
        t.BtnNoNetTienda();
        Ver(false, t.PanelNoNet);
        Esperar(() => T.DINERO == 2500);
        // 99 is below every price, so each purchase only sets the not-enough-money text in the
        // language stored under "leng" and leaves DINERO at 99.
        T.DINERO = 99;
        T.contarmo = false;
        PlayerPrefs.SetInt("leng", 1);
        t.NinjaDobleSalto();
        Assert.Equal("Não tenho dinheiro suficiente para comprar", t.MENSAJEDINERO.text);
        PlayerPrefs.SetInt("leng", 2);
        t.AssetDetenerOjos();
        Assert.Equal("You do not have enough money to buy", t.MENSAJEDINERO.text);
        PlayerPrefs.SetInt("leng", 0);
        t.NinjaCorrer();
        Assert.Equal("No tienes suficiente dinero para comprar.", t.MENSAJEDINERO.text);
        Assert.Equal(99, T.DINERO);
        // The message is still shown after 95 frames and empty after 105, so it is cleared on a
        // timer that ends between them.
        Frames(95);
        Assert.NotEmpty(t.MENSAJEDINERO.text);
        Frames(10);
        Assert.Empty(t.MENSAJEDINERO.text);
        Assert.Contains("Toast: Puedes acumular", Oir(t.Ayuda));
        // Closet hides the shop canvas and shows the menu canvas and asset panel again; Closet2
        // loads the cover scene instead.
        t.PanelAsset.SetActive(false);
        t.Closet();
        Ver(false, m.CANVASTIENDA);
        Ver(true, m.CANVAS, t.PanelAsset);
        t.Closet2();
        Carga("PORTADANINJA");
    }

    [Fact]
    public void SeleccionEntraAvisaVersionYCargaPartida()
    {
        // A server version of 2.0 makes the version panel and the load button appear one frame
        // after login.
        var s = Entrar("kenji", "sensei", "2.0");
        s.panelVersion.SetActive(false);
        s.BtnCargarPartida.interactable = false;
        Frames(1);
        Ver(true, s.panelVersion, s.BtnCargarPartida);
        // Saved field 5 holds the scene to resume. The value "0" disables the load button on the
        // next frame, while a scene name lets Cargapartida load that scene.
        DataManager.instance.datos[5] = "0";
        Frames(1);
        Ver(false, s.BtnCargarPartida);
        DataManager.instance.datos[5] = "NinjaPlatformerScene2";
        s.Cargapartida();
        Ver(false, s.BTNPLAY, s.BTNMITIENDA);
        Carga("NinjaPlatformerScene2");
    }

    [Fact]
    public void SeleccionInvitadoSalirDemoYTutorial()
    {
        Host.Escenas("Menu");
        Crear<DataManager>();
        var s = Crear<GameSeleccionJuegoScript>();
        var p = s.Paneldeseasalir;
        p.SetActive(false);
        s.SalirDelJuego();
        Ver(true, p);
        // The exit panel disables BTN1, BTN4 and BTNTUTO, BTNNO restores them, and BTNSI makes the
        // host report the application as closed.
        Ver(false, s.BTN1, s.BTN4, s.BTNTUTO);
        s.BTNNO();
        Ver(false, p);
        Ver(true, s.BTN1, s.BTN4, s.BTNTUTO);
        s.BTNSI();
        Assert.True(Host.cerrado);
        // One panel object serves both demo handlers, showing that they toggle whichever panel
        // they are given.
        s.BtnAbrirPanelDEMO(p);
        Ver(true, p);
        s.CerrarPanelDEMO(p);
        Ver(false, p);
        // With the "cliente" role, skipping login disables the shop button, load button and login
        // canvas. Cargapartida then stays on Menu with loading still disabled.
        LoginUnity.rolUsuario = "cliente";
        s.BTNOMITIR();
        Ver(false, s.BTNTIENDA, s.BtnCargarPartida, s.Canvaslogin);
        s.Cargapartida();
        Carga("Menu");
        Ver(false, s.BtnCargarPartida);
        s.Tutorial();
        Ver(false, s.BTN1, s.BTNTUTO);
        Carga("TutorialSeyko");
        // The tutorial load replaces the scene, so a fresh selection script is created before the
        // home button is tested.
        s = Crear<GameSeleccionJuegoScript>();
        s.BtnHomeCanvasLogin();
        Carga("PORTADANINJA");
    }

    [Fact]
    public void SenseiCargandoEnIdiomaYPortada()
    {
        Host.Escenas("Nivel");
        var bts = Crear<AudioSource>("BTS");
        var g = Crear<GameSenseiManager>();
        g.IMGCARGANDO.SetActive(false);
        // With the exit flag set and "leng" 1, the loading image appears after one frame with its
        // Portuguese label.
        GameSenseiManager.PuedeSalirImgCargando = true;
        PlayerPrefs.SetInt("leng", 1);
        Frames(1);
        Ver(true, g.IMGCARGANDO);
        Assert.Equal("Carregamento", g.txtIMGCARGANDO.text);
        // Closing plays the audio source named BTS and loads the cover scene.
        g.BtnClosetSensei();
        Assert.True(bts.isPlaying);
        Carga("PORTADANINJA");
    }

    [Fact]
    public void MenuDeNivelSegunSistemaYEscena()
    {
        Host.Escenas("0", "1", "2", "3");
        // Index 3 of the four registered scenes is made active before IdiomaMenu starts. The save
        // label stays enabled until the GuardarInvalidado flag is set.
        SceneManager.LoadScene(3);
        Frames(1);
        var i = Crear<IdiomaMenu>();
        ConIdioma("es-ES", () => Frames(1));
        Assert.Equal("Sabiduría", i.Sabiduria.text);
        Assert.StartsWith("Un Tigre", i.Mensaje.text);
        Assert.True(i.txtGuardarPartida.enabled);
        PlayerPrefs.SetInt("GuardarInvalidado", 1);
        i = Crear<IdiomaMenu>();
        // As on the main menu, pt-BR yields the English texts here too.
        ConIdioma("pt-BR", () => Frames(1));
        Assert.Equal("Wisdom", i.Sabiduria.text);
        Assert.StartsWith("A tiger", i.Mensaje.text);
        Assert.False(i.txtGuardarPartida.enabled);
    }

    /// <summary>
    /// Cuts the text list to one entry and gives Spanish and English one translation each but
    /// Portuguese two, so only the Portuguese table's length differs from the texts.
    /// </summary>
    static ManagerIdiomaScript Paneles(string cultura)
    {
        ManagerIdiomaScript m = null;
        ConIdioma(cultura, () => m = Crear<ManagerIdiomaScript>(preparar: x =>
        {
            x.textos = x.textos[..1];
            x.traduccionEspañol = new[] { "Hola" };
            x.traduccionIngles = new[] { "Hi" };
            x.traduccionPortuges = new[] { "Oi", "" };
        }));
        return m;
    }

    [Fact]
    public void PanelesSiguenTelefonoSiLasTablasCasan()
    {
        // The Spanish table matches and is applied. Under pt-BR the English text shows instead,
        // and selecting index 1 leaves it English as well.
        Assert.Equal("Hola", Paneles("es-ES").textos[0].text);
        var m = Paneles("pt-BR");
        Assert.Equal("Hi", m.textos[0].text);
        m.SelectIdioma(1);
        Assert.Equal("Hi", m.textos[0].text);
    }

    [Fact]
    public void PortadaPorEtiqueta()
    {
        var e = new PointerEventData();
        // The string given to Crear is the tag PORTADA branches on: mute mutes its audio source
        // and play unmutes the source handed to it. his loads HISTORIA and jugar loads
        // NinjaPlatformerScene.
        var mute = Crear<PORTADA>("mute");
        mute.OnPointerDown(e);
        Assert.True(mute.AU.mute);
        Crear<PORTADA>("play", p => p.AU = mute.AU).OnPointerDown(e);
        Assert.False(mute.AU.mute);
        Crear<PORTADA>("his").OnPointerDown(e);
        Carga("HISTORIA");
        Crear<PORTADA>("jugar").OnPointerDown(e);
        Carga("NinjaPlatformerScene");
    }
}
