using UnityEngine;

namespace HS
{
	public class HSClass
	{
		/// <summary>
		/// Picks the text of the language stored in "leng": 0 Spanish, 1 Portuguese, 2 English, the order
		/// the callers list them in. When that index is not in the array, the first argument is returned.
		/// </summary>
		public static string cambiarIdioma(string texto, string[] textos)
		{
			int leng = PlayerPrefs.GetInt("leng");
			if (leng >= 0 && leng < textos.Length) {
				return textos[leng];
			}
			return texto;
		}
	}
}
