using UnityEngine;
using UnityEngine.UI;
public class OrdenamientoPuntaje : MonoBehaviour {
    public int[] vector; // 10 valores
    public Text[] textPuntaje; // 10 textos
    private int intnumeroDigitado;
    public string[] Names;  // Nombre
    public Text[] Nombres;  // Nombre

    void Start()
    {
        for (int i = 0; i < textPuntaje.Length; i++)
        {
            // Aqui le damos forma al tiempo y a la distancia
            textPuntaje[i].text = "                   " + ManagerDmo.hours + ":" + ManagerDmo.minutes + ":" + ManagerDmo.seconds + "     " +MetrosScript.Distancia;

            //Me pasa el nombre a la var Nombre
            Nombres[i].text = Names[i];

            // vector, Names and Nombres must be at least as long as textPuntaje. Scores load from
            // "S1", "S2"…, where Ordenamiento saves them.
            vector[i] = PlayerPrefs.GetInt("S" + (i + 1));
        }
    }

    /* Actualiza el listado */
    public void actualizar() {
        Ordenamiento();
        EliminarValorPequeño(intnumeroDigitado);
    }
    void Ordenamiento()
    {
        //De mayor a menor ordenamiento secuencial
        int mayor, aux;
        // Selection sort, largest first: {3, 9, 5} becomes {9, 5, 3}.
        for (int i = 0; i < vector.Length; i++)
        {
            mayor = i;
            for (int a = i + 1; a < vector.Length; a++)
            {
                if (vector[a] > vector[mayor])
                    mayor = a;
            }
            //aux guarda el valor temporal para el intercambio
            aux = vector[i];
            vector[i] = vector[mayor];
            vector[mayor] = aux;
        }

        for (int i = 0; i < textPuntaje.Length; i++)
        {
            // Writes one key per text, so vector must be at least as long as textPuntaje.
            PlayerPrefs.SetInt("S" + (i + 1), vector[i]);
            Nombres[i].text = Names[i];
        }
    }

    void EliminarValorPequeño(int valorAEliminar)
    {
        //ordeno para no tener que recorrer el vector desde 0 hasta el final 
        Ordenamiento();

        // After sorting, the last slot holds the smallest score. It is replaced only by a larger
        // value; vector must not be empty.
        if (vector[vector.Length - 1] < valorAEliminar)
        {
            vector[vector.Length - 1] = valorAEliminar;
            Ordenamiento();
        }
    }
}
