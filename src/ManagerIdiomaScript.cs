using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ManagerIdiomaScript : MonoBehaviour {

    public string[] traduccionEspañol;
    public string[] traduccionIngles;
    public string[] traduccionPortuges;
    public string[] traduccionFrances;

    public Text[] textos; //array para colocar todos los textos.

    public int idioma;

    // Use this for initialization
    private void Awake()
    {
        //primero compruebo si ha cambiado un nuevo idioma el usuario, este valor lo cargo de mi libreria system
        PlayerPrefs.SetString("IDIOMA_CEL", Application.systemLanguage.ToString());
        //luego de esa variable recoloco el idioma
        idioma = PlayerPrefs.GetInt("idioma");
        // The saved "idioma" read just above is always replaced here, because both branches below
        // pick a language from the phone setting.
        if (SceneManager.GetActiveScene().name.Equals("TorneoScene")) //En el torneo siempre va a ser español
        {
            // Only a phone set to Spanish gets Spanish (0); every other phone language gets
            // English (2).
            if (!PlayerPrefs.GetString("IDIOMA_CEL").Equals("Spanish"))
            {
                SelectIdioma(2);//2 = en el torneo el ingles queda para los usuario que no sean hispanoamericanos (espacial para los brasileños)
            }
            else
            {
                SelectIdioma(0);
            }
        }
        else
        {
            // Same rule outside the tournament scene.
            if (!PlayerPrefs.GetString("IDIOMA_CEL").Equals("Spanish"))
            {
                SelectIdioma(2);//2 = el ingles queda para los usuarios que no hablen español
            }
            else
            {
                SelectIdioma(0);
            }
        }

    }

    /// <summary>
    /// Switch de lenguajes.
    /// </summary>
    /// <param name="numIdioma"></param>
    public void SelectIdioma(int numIdioma) {

        // The number is saved even if no case matches, but then no text changes.
        this.idioma = numIdioma;
        PlayerPrefs.SetInt("idioma", numIdioma);
		// Index order is 0 Spanish, 1 Portuguese, 2 English, 3 French, not the order of the fields
		// above.
		switch (numIdioma) {
		case 0:
			cambioIdioma (traduccionEspañol);
			break;
		case 2:
			cambioIdioma (traduccionIngles);
			break;
		case 1:
			cambioIdioma (traduccionPortuges);
			break;
		case 3:
			cambioIdioma (traduccionFrances);
			break;
		}
	}

    /// <summary>
    /// De acuerdo al idioma seleccionado, me recorro mis arrays de traducción
    /// y me lo coloco en los textos de mi panel pricipal donde va la aplicación.
    /// </summary>
    /// <param name="traduccion"></param>
	private void cambioIdioma(string[] traduccion)
    {
        //si el tamaño de todos mis textos permitidos por el idioma es igual al de las traducciones
        if (textos.Length == traduccion.Length)
        {
            // Translation i goes to textos[i], so each array must list its strings in the same
            // order as textos. A size mismatch leaves every text unchanged.
            for (int i = 0; i < textos.Length; i++)
            {
                textos[i].text = traduccion[i];
            }
        }
        //si en caso de error retorno
        else
        {
            return;
        }

    }

}
