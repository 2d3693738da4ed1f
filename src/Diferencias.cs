using UnityEngine;
using UnityEngine.SceneManagement;

public class Diferencias : MonoBehaviour
{
    public static bool a=true;
	public GameObject tiempito;
	public GameObject todos;
	public GameObject perga;
	Animator ani;
    public GameObject tim;
	TIEMPODEACERTIJO PARAR;
	int aux;
	public GameObject ochoverdad;
    public GameObject marroncito;
    public GameObject ojog;
    public GameObject ojod;
    public GameObject manon;
    public GameObject ultimahoja;
    public GameObject puntaarriba;
    public GameObject remolino;
    public GameObject hojaflor;
 public GameObject pergaminoa;
    // Start is called before the first frame update
    void Start()
    {
		 // Every counter change and the end-of-round check go through this one component on tim.
		 PARAR = tim.GetComponent<TIEMPODEACERTIJO>();
    }

    // Update is called once per frame
    void Update()
    {
		// There are eight difference tags, and each object adds one only once because it
		// deactivates itself, so 8 means all were found.
		if(PARAR.contador==8){
			// aux keeps its default 0, so the first frame at 8 with time left zeroes playtime,
			// hides tim and shows ochoverdad; later frames skip this once playtime is 0.
			if(PARAR.playtime > aux){
				
			PARAR.playtime = aux;
			tim.SetActive(false);
						ochoverdad.SetActive(true);
			}
			
			
		}
	
		print(PARAR.contador);
		
    }
	void OnMouseDown()
	{
			if (transform.CompareTag("play2"))
			{

				todos.SetActive(false);


				SceneManager.LoadScene("NinjaPlatformerScene");
			}

			// The static a gates every tag except play2, for all instances at once.
			if (a==true)
			{
			if (transform.CompareTag("marroncito"))
			{
                PARAR.contador++;
                marroncito.SetActive(true);
                this.gameObject.SetActive(false);
                
				
			}

            if (transform.CompareTag("ojog"))
            {
                ojog.SetActive(true);
                PARAR.contador += 1;
                this.gameObject.SetActive(false);
                
            }
            if (transform.CompareTag("ojod"))
            {
                ojod.SetActive(true);
                PARAR.contador += 1;
                this.gameObject.SetActive(false);
                
            }
            if (transform.CompareTag("manon"))
            {
                manon.SetActive(true);
                PARAR.contador += 1;
                this.gameObject.SetActive(false);
                
            }
            if (transform.CompareTag("ultimahoja"))
            {
                ultimahoja.SetActive(true);
                PARAR.contador += 1;
                this.gameObject.SetActive(false);
                
            }
            if (transform.CompareTag("puntaarriba"))
            {
                puntaarriba.SetActive(true);
                PARAR.contador += 1; 
                this.gameObject.SetActive(false);
                
            }
            if (transform.CompareTag("remolino"))
            {
                remolino.SetActive(true);
                PARAR.contador += 1; 
                this.gameObject.SetActive(false);
                
            }
            if (transform.CompareTag("hojaflor"))
            {
                hojaflor.SetActive(true);
                PARAR.contador += 1; 
                this.gameObject.SetActive(false);
                
            }
            
         



            if (transform.CompareTag("play"))
			{
				ani = perga.GetComponent<Animator>();
				ani.SetBool("perga",true);
                
				todos.SetActive(true);
				tim.SetActive(true);
				
			}


		}

	



	}


}
