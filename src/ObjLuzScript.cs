/*
 * Drives an enemy that, while the static Enemy_FlyingA.DistanciaEnemyNinja flag is set, looks up
 * the Player-tagged object each frame and glides toward it once within range, mirroring the Luz
 * child to face it. Its collider follows the shared barrier state: desBARRERA turns it off, and
 * ConfiguracionScript.TIEMPOBARRERA reaching zero clears that flag and turns it back on. Touching
 * the player costs one collected point, floored at zero, and kills the ninja.
 */
using UnityEngine;

public class ObjLuzScript : MonoBehaviour {

    public float VelocidadLuz;
    public NinjaMovementScript Ninja;
    public bool NinjaVisto;
    public float DistaciaDelNinja;
    public ParticleSystem Particula;
    public GameObject Luz;

    /// <summary>
    /// Holds Luz's starting scale; only the sign of its x is changed later to mirror Luz.
    /// </summary>
    public Vector3 PosicionOriginalAbeja;

	// Use this for initialization
	void Start () {

        PosicionOriginalAbeja = Luz.transform.localScale;
        // Luz starts mirrored: an original x scale of 1 becomes -1.
        Luz.transform.localScale = new Vector3(-PosicionOriginalAbeja.x, Luz.transform.localScale.y,1);
        Particula.emissionRate = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(Enemy_FlyingA.desBARRERA == true)
        {
            gameObject.GetComponent<Collider2D>().enabled = false;
        }
        // Checked after the disable step, so when both conditions hold in one frame the collider
        // ends enabled.
        if(ConfiguracionScript.TIEMPOBARRERA<=0)
        {

            Enemy_FlyingA.desBARRERA = false;
            gameObject.GetComponent<Collider2D>().enabled = true;
        }

       

        if (Enemy_FlyingA.DistanciaEnemyNinja==true)
        {

            Ninja = GameObject.FindGameObjectWithTag("Player").GetComponent<NinjaMovementScript>();
            DistanciaNinja();
            // Zeroing velocity keeps physics from adding drift to the MoveTowards step.
            GetComponent<Rigidbody2D>().velocity = Vector2.zero;
            if (NinjaVisto == true)
            {
                float step = VelocidadLuz * Time.deltaTime;
                transform.position = Vector3.MoveTowards(transform.position, Ninja.transform.position, step);

                // Flips only when the facing is wrong: a positive scale while right of the ninja
                // becomes negative, and a negative one while left of it becomes positive.
                if (Luz.transform.localScale.x > 0)
                {
                    if (transform.position.x > Ninja.transform.position.x)
                    {
                        Luz.transform.localScale = new Vector3(-PosicionOriginalAbeja.x, Luz.transform.localScale.y, 1);
                    }
                }

                if (Luz.transform.localScale.x < 0)
                {
                    if (transform.position.x < Ninja.transform.position.x)
                    {
                        Luz.transform.localScale = new Vector3(PosicionOriginalAbeja.x, Luz.transform.localScale.y, 1);
                    }
                }

            }
        }
	}

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Player")
        {
            ConfiguracionScript.puntoscojidos--;
            if (ConfiguracionScript.puntoscojidos <= 0)
            {
                ConfiguracionScript.puntoscojidos = 0;
            }
            // Ninja stays unset until the proximity branch has run at least once.
            if (Ninja == null)
            {
                Ninja = GameObject.FindGameObjectWithTag("Player").GetComponent<NinjaMovementScript>();
            }
            Ninja.NinjaDies();
        }
    }

    void DistanciaNinja()
    {
        // The NinjaVisto checks make emission change only when the range is crossed; with
        // DistaciaDelNinja 5, a distance of 5 counts as seen and 5.1 as lost.
        if(Vector3.Distance(transform.position, Ninja.transform.position)<=DistaciaDelNinja && NinjaVisto == false)
        {
            NinjaVisto = true;
            Particula.emissionRate = 50;
        }

        if(Vector3.Distance(transform.position, Ninja.transform.position)>DistaciaDelNinja && NinjaVisto == true)
        {
            NinjaVisto = false;
            Particula.emissionRate = 0;
        }

    }
}
