/*
 * Launches a rigidbody with Velocity and, on its first collision, spawns a self-destroying
 * explosion, keeps its first child briefly alive, then destroys itself.
 */
using UnityEngine;

public class Projectile : MonoBehaviour {

    public float DestroyExplosion = 4;
    public float DestroyChildren = 2;
    public GameObject ExplosionPrefab;
    public Vector2 Velocity;

    private Rigidbody rb;

	// Use this for initialization
	void Start () {
        rb = gameObject.GetComponent<Rigidbody>();
        // The Vector2 converts to a Vector3 with z set to zero.
        rb.velocity = Velocity;
	}

    void OnCollisionEnter(Collision col)
    {
        //instantiate explosion
        Destroy(Instantiate(ExplosionPrefab, transform.position, ExplosionPrefab.transform.rotation), DestroyExplosion);

        //destroy fire in few seconds
        Transform fireFX = transform.GetChild(0);
        // GetChild(0) needs at least one child; detaching lets that effect outlive the projectile.
        transform.DetachChildren();
        Destroy(fireFX.gameObject, DestroyChildren);
        Destroy(gameObject);
    }
}
