/*
 * When the player enters this trigger, it shows the end panel, refreshes the tournament table if
 * in the tournament scene and connected, then freezes the game one second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MetaScript : MonoBehaviour {
    public GameObject Panel;
    public static bool IsPanel; // Para saber si aparecio el panel 

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.CompareTag("Player")) {
            IsPanel = true;
            if (SceneManager.GetActiveScene().name.Equals("TorneoScene")&& ManagerDmo.conectado) { //si es el torneo y esta conectado 
                Torneo.instance.ActualizarTbl();
            }
            
            Panel.SetActive(true);
            StartCoroutine(time());     
        }
    }
    IEnumerator time() {
        // The panel shows for one second of scaled time before the whole game freezes.
        yield return new WaitForSeconds(1);
        Time.timeScale = 0;
    }
}
