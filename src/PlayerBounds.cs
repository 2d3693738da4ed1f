/*
 * Each frame, keeps this object inside the box collider tagged "Limites", applying a per-side
 * behavior when its own collider's outer edge crosses that side. Start must run before Update,
 * since both colliders are cached there. A side set to Choque or Muera snaps the object back to
 * the edge, and Muera first calls the ninja's death method.
 */
using UnityEngine;
 
[AddComponentMenu("Controller-Script/PlayerBounds")]
public class PlayerBounds : MonoBehaviour {

    public enum BoundsBehavior {
        No_Haga_Nada,
        Choque,
        Muera
    }

    NinjaMovementScript NinjaScript; // variable para interactuar con el script de movimiento de Jugador

    public BoundsBehavior Arriba = BoundsBehavior.No_Haga_Nada;
    public BoundsBehavior Abajo = BoundsBehavior.No_Haga_Nada;
    public BoundsBehavior Isquierda = BoundsBehavior.No_Haga_Nada;
    public BoundsBehavior Derecha = BoundsBehavior.No_Haga_Nada;

    private BoxCollider2D Collider_Limites;
    private BoxCollider2D _boxCollider;   // local reference to the player's box collider

    public void Start() {
        _boxCollider = GetComponent<BoxCollider2D>();
        Collider_Limites = GameObject.FindGameObjectWithTag("Limites").GetComponent<BoxCollider2D>();
    }

    public void Update() {

        // Half the collider size times the absolute scale; e.g. size 1x2 at scale -2 gives an
        // offset of (1, 2), so edges are tested from the object's outer extent rather than its
        // pivot.
        Vector2 offset = new Vector2( _boxCollider.size.x * Mathf.Abs( transform.localScale.x ),
                                      _boxCollider.size.y  * Mathf.Abs( transform.localScale.y ) ) / 2;
        
        if( Arriba != BoundsBehavior.No_Haga_Nada )
            if( transform.position.y + offset.y > Collider_Limites.bounds.max.y ) {

            ApplyBoundsBehavior( Arriba,
                                new Vector2( transform.position.x, Collider_Limites.bounds.max.y - offset.y ) );
        }
        
        if( Abajo != BoundsBehavior.No_Haga_Nada )
        if( transform.position.y - offset.y < Collider_Limites.bounds.min.y ) {
            ApplyBoundsBehavior( Abajo,
                                new Vector2( transform.position.x, Collider_Limites.bounds.min.y + offset.y ) );
        }
 
        if( Derecha != BoundsBehavior.No_Haga_Nada )
        if( transform.position.x + offset.x > Collider_Limites.bounds.max.x ) {
            ApplyBoundsBehavior( Derecha,
                                new Vector2( Collider_Limites.bounds.max.x - offset.x, transform.position.y ) );
        }

        if (Isquierda != BoundsBehavior.No_Haga_Nada)
            if (transform.position.x - offset.x < Collider_Limites.bounds.min.x ) {
            ApplyBoundsBehavior( Isquierda, new Vector2( Collider_Limites.bounds.min.x + offset.x, transform.position.y ) );
        }
    }
 
    private void ApplyBoundsBehavior( BoundsBehavior behavior, Vector2 constrainedPosition ) {
        if (behavior == BoundsBehavior.Muera)
        {
            // The movement script is looked up on the first death and reused after that.
            if (NinjaScript == null)
            {
                NinjaScript = GameObject.FindGameObjectWithTag("Player").GetComponent<NinjaMovementScript>();
            }

            NinjaScript.NinjaDies();

        }
        // Runs for both Choque and Muera, so a dying player is still pushed back inside the
        // bounds.
        transform.position = constrainedPosition;
       
    }
}
