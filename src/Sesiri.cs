using UnityEngine;

public class Sesiri : MonoBehaviour
{
    public GameObject odakleIzlazi;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {
            // Moves the player to the exit object's position; velocity is kept, so the run
            // continues from there.
            collision.gameObject.transform.position = odakleIzlazi.transform.position;
        }

    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
