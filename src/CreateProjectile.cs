/*
 * Spawns a Fireball as a child every Time seconds, but only while no earlier instance is alive;
 * Update re-arms spawning once the last instance has been destroyed.
 */
using UnityEngine;

public class CreateProjectile : MonoBehaviour {

    public Rigidbody Fireball;
    public float Time = 1;

    private bool CreateInstances = true;
    private Rigidbody Instance;

    void Start()
    {
        InvokeRepeating("Create", Time, Time);
    }

    void Update()
    {

        if (Instance == null)
        {
            CreateInstances = true;
        }
    }

    void Create()
    {
        if (CreateInstances)
        {
            Instance = Instantiate(Fireball, transform.position, transform.rotation);
            CreateInstances = false;

            Instance.transform.SetParent (transform);
        }
    }
}
