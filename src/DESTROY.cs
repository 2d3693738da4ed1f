/*
 * Handles clicks by the object's tag, but only while the static verdadero flag shared by every
 * instance is true: a shows SENSEI and hides tiempo2, b replaces this object with m, and c opens
 * the riddle by showing its objects and timer and setting MENSAJE's animation flag.
 */
using UnityEngine;

public class DESTROY : MonoBehaviour
{
    public static bool verdadero=true;
    public GameObject MENSAJE;
	Animator ani;
   public GameObject tiempo;
	public GameObject tiempo2;
	public GameObject SENSEI;
	public GameObject m;
	public GameObject acer;
	public GameObject acertijo;
	public GameObject ACERTIJOMALO1;
    public GameObject ACERTIJOMALO2;
    // Start is called before the first frame update
    void Start()
    {
        
    }




	void OnMouseDown()
	{
		if(verdadero==true){
			
	if (transform.CompareTag("a"))
			{

				SENSEI.SetActive(true);
				tiempo2.SetActive(false);
			}
			if(transform.CompareTag("b")){
				// Once hidden, this object gets no further clicks.
				this.gameObject.SetActive(false);
				m.SetActive(true);
						
			}
			if (transform.CompareTag("c"))
			{
                
                    acertijo.SetActive(true);

                    ani = MENSAJE.GetComponent<Animator>();
                    ani.SetBool("MENSAJE", true);
                    ACERTIJOMALO1.SetActive(true);
                    ACERTIJOMALO2.SetActive(true);
                    tiempo.SetActive(true);
                    acer.SetActive(true);


            }

		}
	}

}
