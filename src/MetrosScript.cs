using UnityEngine;

public class MetrosScript : MonoBehaviour {
    public GameObject PuntoB;
    public static float Distancia;

    void Update()
    {
        // Busca un objeto con el tag Player en la escena
        PuntoB = GameObject.FindGameObjectWithTag("Player");

        //Me calcula la distancia de A hasta B en Metros
        Distancia = Vector3.Distance(transform.position, PuntoB.transform.position);

        // Only the vertical gap counts; Abs keeps it positive whether the player is above or below
        // this point.
        Distancia = Mathf.Abs(transform.position.y - PuntoB.transform.position.y); // Saca el valor absoluto de la distancia  
        // The cast drops the fraction, so 12.8 becomes 12.
        Distancia = (int)Distancia; // aproxima la variable distancia que me traiga siempre menores valores        
    }
}
