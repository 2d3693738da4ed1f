using UnityEngine;

/// <summary>
/// Settings of the current run that every scene reads: the chosen ninja, the points, the powers and
/// barriers owned, the signed-in user and the barrier's time left.
/// </summary>
public class ConfiguracionScript : MonoBehaviour {
	public static int Selector_D_SEYKOS;
	public static float puntoscojidos;
	public static int CargaPuntajeSeyko;
	public static int PODER;
	public static int BaRRERA;
	public static string UsuLogin;
	public static float TIEMPOBARRERA;
}
