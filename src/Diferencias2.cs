using UnityEngine;
using UnityEngine.SceneManagement;

public class Diferencias2 : MonoBehaviour
{
    public GameObject todos;
    int coin;
    // Start is called before the first frame update
    void Start()
    {
        // The score is read once at start, so the +60 is added to the value saved when this scene
        // opened.
        coin = PlayerPrefs.GetInt("puntoscojidos");
    }

    void OnMouseDown()
    {
        if (transform.CompareTag("play2"))
        {
            PlayerPrefs.SetInt("puntoscojidos", coin+60);
            todos.SetActive(false);


            SceneManager.LoadScene("NinjaPlatformerScene4");
        }
    }
}
