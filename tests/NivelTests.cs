/*
 * Exercises the level scripts one behaviour at a time. Clicks arrive as OnMouseDown messages,
 * contacts arrive as OnTriggerEnter2D carrying a created collider, and time passes through Frames
 * with an optional step. Objects are created by tag, so a script that branches on its own tag is
 * tested once per tag. Many scripts read shared statics such as Diferencias.a, DESTROY.verdadero,
 * GravedadScript.Platafor and ConfiguracionScript.puntoscojidos, so tests set them before creating
 * objects; the last test covers the closed gates. A death shows as the ninja snapping back to its
 * start point (1, 1).
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnitySampleAssets.CrossPlatformInput;
using Xunit;

public class NivelTests : Escena
{
    /// <summary>
    /// Counts instantiated spikes: each Awake adds one to the static n, which the generator test
    /// resets before each phase.
    /// </summary>
    class Puya : MonoBehaviour
    {
        public static int n;
        void Awake() => n++;
    }

    static string Activa => SceneManager.GetActiveScene().name;

    // As in Unity, only a shown object takes the click.
    static void Clic(Component c)
    {
        // The frame before the click lets freshly created objects start; the frame after lets a
        // scene load requested by the click take effect.
        Frames(1);
        // SendMessage calls OnMouseDown on every MonoBehaviour of the object, as a real click
        // would.
        if (c.gameObject.activeSelf) c.gameObject.SendMessage("OnMouseDown");
        Frames(1);
    }

    /// <summary>
    /// Passes the other object's 2D collider as the trigger argument, so the receiver reads its tag
    /// as if the two had touched.
    /// </summary>
    static void Toca(Component c, Component otro) => c.gameObject.SendMessage("OnTriggerEnter2D", otro.GetComponent<Collider2D>());

    static BoxCollider2D Col(string tag) => Crear<BoxCollider2D>(tag);

    /// <summary>
    /// Every ninja starts at (1, 1) with a box collider, so the tests read a death from the
    /// position returning to (1, 1).
    /// </summary>
    static NinjaMovementScript Ninja() => Crear<NinjaMovementScript>("Player", n =>
    {
        n.transform.position = new Vector3(1, 1, 0);
        n.gameObject.AddComponent<BoxCollider2D>();
    });

    static Vector3 V(float x, float y) => new Vector3(x, y, 0);

    [Fact]
    public void CargandoAlternaLosTresPuntosCadaSegundo()
    {
        CargandoScript c = Crear<CargandoScript>();
        // A first frame of 1.1 s crosses the one-second step once. The lit dot then moves 1 to 2,
        // 2 to 3 and 3 back to 1 with each further second.
        Frames(1, 1.1f);
        Assert.False(c.punto1.enabled);
        Assert.True(c.punto2.enabled);
        Frames(1, 1f);
        Assert.False(c.punto2.enabled);
        Assert.True(c.punto3.enabled);
        Frames(1, 1f);
        Assert.False(c.punto3.enabled);
        Assert.True(c.punto1.enabled);
    }

    [Fact]
    public void LondingAlActivarseCargaSuNivel()
    {
        // levelToLoad is set before the object starts, so its first frame already loads that
        // scene.
        Crear<Londing>(preparar: l => l.levelToLoad = "NinjaPlatformerScene2");
        Frames(1);
        Assert.Equal("NinjaPlatformerScene2", Activa);
    }

    [Fact]
    public void HistoriaPasaPaginaYVuelveAPortada()
    {
        Host.Escenas("Historia");
        // Under tag h3 a click hides H1 and shows H2; under devolserse the click returns to
        // PORTADANINJA.
        HISTORIA h = Crear<HISTORIA>("h3", x => x.H2.SetActive(false));
        Clic(h);
        Assert.False(h.H1.activeSelf);
        Assert.True(h.H2.activeSelf);
        Clic(Crear<HISTORIA>("devolserse"));
        Assert.Equal("PORTADANINJA", Activa);
    }

    [Fact]
    public void DiferenciasOchoHallazgosTerminanElAcertijoYPlay2Avanza()
    {
        // Diferencias.a is the gate for difference clicks; with it false only play2 still acts.
        Diferencias.a = true;
        TIEMPODEACERTIJO t = Crear<TIEMPODEACERTIJO>();
        t.gameObject.SetActive(false);
        Diferencias play = Crear<Diferencias>("play", d =>
        {
            d.tim = t.gameObject;
            d.perga.AddComponent<Animator>();
            d.todos.SetActive(false);
            d.ochoverdad.SetActive(false);
        });
        Clic(play);
        Assert.True(play.perga.GetComponent<Animator>().GetBool("perga"));
        Assert.True(play.todos.activeSelf && t.gameObject.activeSelf);
        Diferencias[] difs = new[] { "marroncito", "ojog", "ojod", "manon", "ultimahoja", "puntaarriba", "remolino", "hojaflor" }
            .Select(g => Crear<Diferencias>(g, d => d.tim = t.gameObject)).ToArray();
        // Clicking the same difference twice counts only once.
        Clic(difs[0]);
        Clic(difs[0]);
        Assert.Equal(1, t.contador);
        Assert.False(play.ochoverdad.activeSelf);
        // After all eight differences, the first included again, contador reaches 8, the timer
        // hides and ochoverdad shows.
        foreach (Diferencias d in difs) Clic(d);
        Assert.Equal(8, t.contador);
        Assert.False(t.gameObject.activeSelf);
        Assert.True(play.ochoverdad.activeSelf);
        Clic(Crear<Diferencias>("play2", d => d.tim = t.gameObject));
        Assert.Equal("NinjaPlatformerScene", Activa);

        // Diferencias2 under play2 adds 60 to the stored points, 5 becoming 65, and loads
        // NinjaPlatformerScene4.
        PlayerPrefs.SetInt("puntoscojidos", 5);
        Clic(Crear<Diferencias2>("play2"));
        Assert.Equal(65, PlayerPrefs.GetInt("puntoscojidos"));
        Assert.Equal("NinjaPlatformerScene4", Activa);
    }

    [Fact]
    public void DestroyRevelaSegunEtiqueta()
    {
        // DESTROY ignores clicks unless verdadero is true. Tag a shows SENSEI and hides tiempo2, b
        // hides itself and shows m, and c sets the MENSAJE animator flag and shows acertijo and
        // tiempo.
        DESTROY.verdadero = true;
        DESTROY a = Crear<DESTROY>("a", x => x.SENSEI.SetActive(false));
        Clic(a);
        Assert.True(a.SENSEI.activeSelf);
        Assert.False(a.tiempo2.activeSelf);
        DESTROY b = Crear<DESTROY>("b", x => x.m.SetActive(false));
        Clic(b);
        Assert.False(b.gameObject.activeSelf);
        Assert.True(b.m.activeSelf);
        DESTROY c = Crear<DESTROY>("c", x => { x.MENSAJE.AddComponent<Animator>(); x.acertijo.SetActive(false); x.tiempo.SetActive(false); });
        Clic(c);
        Assert.True(c.MENSAJE.GetComponent<Animator>().GetBool("MENSAJE"));
        Assert.True(c.acertijo.activeSelf && c.tiempo.activeSelf);
    }

    [Fact]
    public void LaberintoMueveHastaMuroYVolverPagaMonedas()
    {
        PlayerPrefs.SetInt("coin", 5);
        NinjaCAcertijo n = Crear<NinjaCAcertijo>(preparar: x => x.gameObject.AddComponent<Rigidbody2D>());
        Frames(1);
        // Right then up, two frames apart, leaves y at 0, so a new direction is not taken while a
        // move is under way.
        Host.PulsarTecla(KeyCode.RightArrow);
        Frames(2);
        Host.PulsarTecla(KeyCode.UpArrow);
        Frames(2);
        Assert.True(n.transform.position.x > 0);
        Assert.Equal(0f, n.transform.position.y);
        // Touching a Wall stops the motion: the position holds over two frames, and the next up
        // press is accepted, moving y while x stays within 0.3.
        Toca(n, Col("Wall"));
        Vector3 p = n.transform.position;
        Frames(2);
        Assert.Equal(p, n.transform.position);
        Host.PulsarTecla(KeyCode.UpArrow);
        float x = n.transform.position.x;
        Frames(3);
        Assert.True(n.transform.position.y > 0);
        Assert.Equal(x, n.transform.position.x, 0.3f);
        // The Salida trigger stores "ok" under acertijocompleto. The Volver GUI button then adds
        // 10 coins, 5 becoming 15, and loads NinjaPlatformerScene.
        Toca(n, Col("Salida"));
        Assert.Equal("ok", PlayerPrefs.GetString("acertijocompleto"));
        Frames(1);
        Host.PulsarBoton("Volver");
        Frames(1);
        Assert.Equal(15, PlayerPrefs.GetInt("coin"));
        Assert.Equal("NinjaPlatformerScene", Activa);
    }

    [Fact]
    public void PreguntasEnPausaCadaBotonRecargaLaEscena()
    {
        Host.Escenas("Preguntas", "Otra");
        Crear<Preguntas>();
        Frames(1);
        // An unpaused instance draws no GUI buttons.
        Assert.Empty(Host.gui);
        foreach (string b in new[] { "¿Como estas?", "¿Hola mundo?", "¿Que dia es hoy?", "¿A que te dedicas?" })
        {
            // Each question is tried on a paused instance with time stopped. Pressing its button
            // removes the object, restores timeScale to 1 and reloads Preguntas rather than the
            // other registered scene.
            Preguntas p = Crear<Preguntas>(preparar: x => x.paused = true);
            Time.timeScale = 0f;
            Host.PulsarBoton(b);
            Frames(1);
            Assert.True(p == null);
            Assert.Equal(1f, Time.timeScale);
            Assert.Equal("Preguntas", Activa);
        }
    }

    [Fact]
    public void GanarSumaCuarentaYPerderDejaCero()
    {
        PlayerPrefs.SetInt("puntoscojidos", 5);
        // VOLVER adds 40, 5 becoming 45, and loads scene 3. Both losing tags reset the points to
        // 0, loading scene 2 and scene 3 respectively.
        Clic(Crear<GANASSENSUO>("VOLVER"));
        Assert.Equal(45, PlayerPrefs.GetInt("puntoscojidos"));
        Assert.Equal("NinjaPlatformerScene3", Activa);
        Clic(Crear<PERDIOJAJAJA>("perdio"));
        Assert.Equal(0, PlayerPrefs.GetInt("puntoscojidos"));
        Assert.Equal("NinjaPlatformerScene2", Activa);
        PlayerPrefs.SetInt("puntoscojidos", 5);
        Clic(Crear<PERDIOJAJAJ22>("perdio2"));
        Assert.Equal(0, PlayerPrefs.GetInt("puntoscojidos"));
        Assert.Equal("NinjaPlatformerScene3", Activa);
    }

    [Fact]
    public void InstanciadorCreaElNinjaElegidoEnElPuntoDeAparicion()
    {
        // Index 2 selects the third prefab. It is tagged Player and then destroyed, so the only
        // Player-tagged object left is the spawned clone at the spawner's position (3, 4).
        ConfiguracionScript.Selector_D_SEYKOS = 2;
        InstanciadorPlayerScript i = Crear<InstanciadorPlayerScript>(preparar: x =>
        {
            x.transform.position = V(3, 4);
            x.NinjaDisponibles[2].tag = "Player";
        });
        Object.Destroy(i.NinjaDisponibles[2]);
        GameObject n = GameObject.FindGameObjectWithTag("Player");
        Assert.Equal("NinjaDisponibles2(Clone)", n.name);
        Assert.Equal(V(3, 4), n.transform.position);
    }

    [Fact]
    public void JoystickMueveAlNinjaYMorirLoDevuelve()
    {
        NinjaMovementScript n = Ninja();
        Crear<PlayerJoystickController>();
        // The axis pushes the ninja from x 1 past 1.5 in ten frames and back below 1 in twenty. It
        // is zeroed afterwards so later tests start with no input.
        CrossPlatformInputManager.SetAxis("Horizontal", 1);
        Frames(10);
        float x = n.transform.position.x;
        Assert.True(x > 1.5f);
        CrossPlatformInputManager.SetAxis("Horizontal", -1);
        Frames(20);
        CrossPlatformInputManager.SetAxis("Horizontal", 0);
        Assert.True(n.transform.position.x < 1f);
        n.NinjaDies();
        Frames(1);
        Assert.Equal(V(1, 1), n.transform.position);
    }

    [Fact]
    public void LimitesFrenanEnElBordeYMatan()
    {
        // A 10 by 10 box at the origin puts the bounds edges at plus and minus 5.
        Crear<BoxCollider2D>("Limites", b => b.size = new Vector2(10, 10));
        // As in the game, PlayerBounds sits on the ninja.
        NinjaMovementScript n = Ninja();
        PlayerBounds p = n.gameObject.AddComponent<PlayerBounds>();
        p.Derecha = PlayerBounds.BoundsBehavior.Choque;
        p.Isquierda = PlayerBounds.BoundsBehavior.Muera;
        n.transform.position = V(7, 1);
        Frames(2);
        // Choque clamps x to 4.5, not 5: the ninja's default 1 by 1 box collider has half-width
        // 0.5, and 5 minus 0.5 is 4.5.
        Assert.Equal(V(4.5f, 1), n.transform.position);
        // Muera on the left kills instead of clamping, which the return to (1, 1) shows.
        n.transform.position = V(-7, 1);
        Frames(2);
        Assert.Equal(V(1, 1), n.transform.position);
    }

    [Fact]
    public void RaizSigueALaPlataforma()
    {
        NinjaPlatformRoot r = Crear<NinjaPlatformRoot>();
        r.RootedTo.transform.position = V(2, 3);
        Frames(1);
        Assert.Equal(V(2, 3), r.transform.position);
    }

    [Fact]
    public void KillzoneMataYRestaUnPunto()
    {
        Host.Escenas("NinjaPlatformerScene");
        Crear<DataManager>();
        // The killzone takes one point, 3 becoming 2, and also writes it as a string into saved
        // field 6. Its renderer is hidden once it starts.
        ConfiguracionScript.puntoscojidos = 3;
        NinjaMovementScript n = Ninja();
        KillzoneScript k = Crear<KillzoneScript>();
        Frames(1);
        Assert.False(k.MyMeshrenderer.enabled);
        // The ninja is moved away first so the respawn to (1, 1) is visible.
        n.transform.position = V(5, -9);
        Toca(k, n);
        Assert.Equal(2f, ConfiguracionScript.puntoscojidos);
        Assert.Equal("2", DataManager.instance.datos[6]);
        Frames(1);
        Assert.Equal(V(1, 1), n.transform.position);
    }

    [Fact]
    public void PuasCaenCadaCincoODiezSegundosYDanan()
    {
        GameObject prefab = new GameObject("Puya");
        prefab.AddComponent<Puya>();
        Puya.n = 0;
        GeneradorSpinaScript g = Crear<GeneradorSpinaScript>(preparar: x => x.obj = new[] { prefab });
        // Five one-second frames produce the first spike and one more frame the second; with
        // IsBool the first spike needs ten frames.
        Frames(5, 1f);
        Assert.Equal(1, Puya.n);
        Frames(1, 1f);
        Assert.Equal(2, Puya.n);
        // The first generator is removed and the counter reset, so the second run counts only its
        // own spikes.
        Object.Destroy(g.gameObject);
        Puya.n = 0;
        Crear<GeneradorSpinaScript>(preparar: x => { x.obj = new[] { prefab }; x.IsBool = true; });
        Frames(10, 1f);
        Assert.Equal(1, Puya.n);
        Frames(1, 1f);
        Assert.Equal(2, Puya.n);

        Crear<DataManager>();
        ConfiguracionScript.puntoscojidos = 2;
        NinjaMovementScript n = Ninja();
        n.transform.position = V(4, 4);
        PUYASCAYENDO puya = Crear<PUYASCAYENDO>();
        // A falling spike costs one point, 2 becoming 1, saves it to field 6 and kills the ninja;
        // touching a PISO2 collider removes the spike itself.
        Toca(puya, n);
        Assert.Equal(1f, ConfiguracionScript.puntoscojidos);
        Assert.Equal("1", DataManager.instance.datos[6]);
        Frames(1);
        Assert.Equal(V(1, 1), n.transform.position);
        Toca(puya, Col("PISO2"));
        Assert.True(puya == null);
    }

    [Fact]
    public void LuzPersigueAlNinjaLoMataYLaBarreraLaApaga()
    {
        // These statics are read by the light: DistanciaEnemyNinja true lets it chase, while
        // desBARRERA false and TIEMPOBARRERA 0 keep its collider on.
        Enemy_FlyingA.DistanciaEnemyNinja = true;
        Enemy_FlyingA.desBARRERA = false;
        ConfiguracionScript.TIEMPOBARRERA = 0;
        NinjaMovementScript n = Ninja();
        ObjLuzScript luz = Crear<ObjLuzScript>(preparar: x =>
        {
            x.gameObject.AddComponent<Rigidbody2D>();
            x.gameObject.AddComponent<BoxCollider2D>();
            // The ninja is 3 units left of the light, within 5, so the light moves left, flips its
            // scale negative and emits 50. With the ninja 2 units right it turns right. At x 20
            // the ninja is out of range and the light holds still with emission 0.
            x.DistaciaDelNinja = 5;
            x.VelocidadLuz = 1;
            x.transform.position = V(4, 1);
        });
        Frames(1);
        Assert.True(luz.transform.position.x < 4);
        Assert.True(luz.Luz.transform.localScale.x < 0);
        Assert.Equal(50f, luz.Particula.emissionRate);
        n.transform.position = V(6, 1);
        Frames(1);
        Assert.True(luz.transform.position.x > 3.98f);
        Assert.True(luz.Luz.transform.localScale.x > 0);
        n.transform.position = V(20, 1);
        Vector3 quieta = luz.transform.position;
        Frames(1);
        Assert.Equal(quieta, luz.transform.position);
        Assert.Equal(0f, luz.Particula.emissionRate);

        ConfiguracionScript.puntoscojidos = 2;
        Toca(luz, n);
        Assert.Equal(1f, ConfiguracionScript.puntoscojidos);
        Frames(1);
        Assert.Equal(V(1, 1), n.transform.position);

        // With desBARRERA set and 5 on the barrier timer, the collider turns off; once the timer
        // reads 0 it turns back on and desBARRERA is cleared.
        Enemy_FlyingA.desBARRERA = true;
        ConfiguracionScript.TIEMPOBARRERA = 5;
        Frames(1);
        Assert.False(luz.GetComponent<Collider2D>().enabled);
        ConfiguracionScript.TIEMPOBARRERA = 0;
        Frames(1);
        Assert.True(luz.GetComponent<Collider2D>().enabled);
        Assert.False(Enemy_FlyingA.desBARRERA);
    }

    [Fact]
    public void RocaVaAlDestinoYVuelve()
    {
        RocaScript r = Crear<RocaScript>(preparar: x => { x.speed = 1; x.MovePosition.position = V(1, 2); });
        // At speed 1, a 5-second frame covers the distance to (1, 2), about 2.24, so the rock
        // arrives in one frame; the next frame brings it back to the origin.
        Frames(1, 5f);
        Assert.Equal(V(1, 2), r.transform.position);
        Assert.Equal(50f, r.ParticulaRoca.emissionRate);
        Frames(1, 5f);
        Assert.Equal(V(0, 0), r.transform.position);
    }

    [Fact]
    public void PlataformaSeDeslizaConElNinjaYSeDetieneSinPlatafor()
    {
        GravedadScript.Platafor = true;
        GravedadScript g = Crear<GravedadScript>();
        BoxCollider2D ninja = Col("Player");
        // With the ninja on it the platform moves 1 unit per second, reaching x 1. After the ninja
        // leaves it slides back at the same rate, reaching 0.5. With Platafor false a one-second
        // frame leaves it at 0.5, and three more half-seconds stop it at 0 rather than -1.
        Toca(g, ninja);
        Frames(1, 1f);
        Assert.Equal(1f, g.transform.position.x);
        g.gameObject.SendMessage("OnTriggerExit2D", ninja);
        Frames(1, 0.5f);
        Assert.Equal(0.5f, g.transform.position.x);
        GravedadScript.Platafor = false;
        Frames(1, 1f);
        GravedadScript.Platafor = true;
        Assert.Equal(0.5f, g.transform.position.x);
        Frames(3, 0.5f);
        Assert.Equal(0f, g.transform.position.x);
    }

    [Fact]
    public void MonedasSumanTresYDiez()
    {
        Crear<DataManager>();
        AudioSource sonido = Crear<AudioSource>("AudioCollectible");
        INCREMENTARMONEDA m = Crear<INCREMENTARMONEDA>();
        Frames(1);
        BoxCollider2D moneda = Col("moneda");
        // moneda adds 3 and moneda2 adds 10, 3 becoming 13. Each coin object is removed, the
        // AudioCollectible source plays, and the total is saved to field 6.
        Toca(m, moneda);
        Assert.Equal(3f, ConfiguracionScript.puntoscojidos);
        Assert.True(moneda == null && sonido.isPlaying);
        BoxCollider2D moneda2 = Col("moneda2");
        Toca(m, moneda2);
        Assert.Equal(13f, ConfiguracionScript.puntoscojidos);
        Assert.Equal("13", DataManager.instance.datos[6]);
        Assert.True(moneda2 == null);
    }

    [Fact]
    public void ActivadorMuestraLaLlaveYLaLlaveAbreElPasillo()
    {
        BoxCollider2D ninja = Col("Player");
        ELQUETIENEELACTIVADOR act = Crear<ELQUETIENEELACTIVADOR>(preparar: x => { x.activador.SetActive(false); x.LLAVE.SetActive(false); });
        // A Player touch shows both the activator and the key.
        Toca(act, ninja);
        Assert.True(act.activador.activeSelf && act.LLAVE.activeSelf);
        GameObject pasillo = new GameObject { tag = "GamePasillos" };
        GameObject particula = new GameObject { tag = "llaveparticle" };
        AudioSource sonido = Crear<AudioSource>("SND");
        LLaveScript llave = Crear<LLaveScript>();
        Frames(1);
        // The key's effect emits 20 once started; touching it hides the objects tagged
        // GamePasillos and llaveparticle and plays the SND source.
        Assert.Equal(20f, llave.Efectollave.emissionRate);
        Toca(llave, ninja);
        Assert.False(pasillo.activeSelf || particula.activeSelf);
        Assert.True(sonido.isPlaying);
        Frames(1);
        // No assertion follows: a second touch, after the tagged objects went inactive, only has
        // to complete without an exception.
        Toca(llave, ninja);
    }

    [Fact]
    public void HojasSeisSegundosApagadasCincoEncendidasYParticulaSeVa()
    {
        ParticleHojasScript h = Crear<ParticleHojasScript>();
        // Leaves are off after seven seconds, on after eight, still on after thirteen and off
        // after fourteen.
        Frames(7, 1f);
        Assert.False(h.hojas1.activeSelf);
        Frames(1, 1f);
        Assert.True(h.hojas1.activeSelf);
        Frames(5, 1f);
        Assert.True(h.hojas1.activeSelf);
        Frames(1, 1f);
        Assert.False(h.hojas1.activeSelf);

        // With RangoDestroy 2 the particle object is still present after four half-second frames,
        // 2 s in total, and gone after the fifth.
        OnDestroyParticle p = Crear<OnDestroyParticle>(preparar: x => x.RangoDestroy = 2);
        Frames(4, 0.5f);
        Assert.False(p == null);
        Frames(1, 0.5f);
        Assert.True(p == null);
    }

    [Fact]
    public void SinPuntosOEnElTutorialNoSeRestaPeroSeMuere()
    {
        // In TutorialSeyko the killzone kills without taking a point, so 3 stays 3.
        Host.Escenas("TutorialSeyko");
        ConfiguracionScript.puntoscojidos = 3;
        NinjaMovementScript n = Ninja();
        KillzoneScript k = Crear<KillzoneScript>();
        n.transform.position = V(5, 5);
        Toca(k, n);
        Assert.Equal(3f, ConfiguracionScript.puntoscojidos);
        Frames(1);
        Assert.Equal(V(1, 1), n.transform.position);

        Host.Escenas("NinjaPlatformerScene");
        // At 0 points none of the killzone, spike or light lowers the count below 0.
        ConfiguracionScript.puntoscojidos = 0;
        Toca(k, n);
        Toca(Crear<PUYASCAYENDO>(), n);
        Toca(Crear<ObjLuzScript>(), n);
        Assert.Equal(0f, ConfiguracionScript.puntoscojidos);
    }

    [Fact]
    public void CompuertasCerradasIgnoranLosClicsSalvoPlay2()
    {
        // With both gates closed, the DESTROY and difference clicks do nothing, yet play2 still
        // loads NinjaPlatformerScene.
        DESTROY.verdadero = false;
        Diferencias.a = false;
        DESTROY d = Crear<DESTROY>("a", x => x.SENSEI.SetActive(false));
        Diferencias m = Crear<Diferencias>("marroncito", x => x.tim.AddComponent<TIEMPODEACERTIJO>());
        Clic(d);
        Clic(m);
        Assert.False(d.SENSEI.activeSelf);
        Assert.Equal(0, m.tim.GetComponent<TIEMPODEACERTIJO>().contador);
        Clic(Crear<Diferencias>("play2", x => x.tim = m.tim));
        // Both statics are set back to true, the values the other tests rely on.
        DESTROY.verdadero = Diferencias.a = true;
        Assert.Equal("NinjaPlatformerScene", Activa);
    }
}
