/*
 * Each frame eases the camera toward the player, shifted right by Pomeraj and down by verPomeraj,
 * while keeping the camera's own z.
 */
using UnityEngine;

public class KameraPrati : MonoBehaviour
{
    public Rigidbody2D player;
    public float Pomeraj;
    Vector3 playerpositon;
    public float BrzinaPomeraja;
    public float verPomeraj;
    void KameraKretanje()
    {
        playerpositon = new Vector3(player.transform.position.x + Pomeraj , player.transform.position.y - verPomeraj, transform.position.z);
        // Lerp clamps its factor at 1, so the camera snaps onto the target once BrzinaPomeraja
        // times deltaTime reaches 1.
        transform.position = Vector3.Lerp(transform.position, playerpositon, BrzinaPomeraja * Time.deltaTime);

    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        KameraKretanje();
    }
}
