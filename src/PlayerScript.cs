/*
 * Moves the player right at a fixed speed, lets it jump only while grounded, and toggles pause
 * through timeScale. Trigger contacts spawn a random level piece ahead, collect coins and change
 * the camera background at set counts, or end the run by saving coin totals to the persistent coin
 * object and loading scene 2. Landing on Podloga re-enables jumping.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayerScript : MonoBehaviour 
{
    public Rigidbody2D Player;
    public float brzinaKretanja;
    public float brzinaSkoka;
    public GameObject[] SpisakSvihTipovaLvla;
    public float udaljenost;
    public float visina;
    private bool Zemlja = true;
    public Animator animacije;
    public Text prikaz;
    public int KolkoNovca;
    public Camera kamera;
    public Color Boja;
    public Color DrugaBoja;
    private bool pauza;
    public AudioSource CoinCollect;
    public AudioSource SoundJump;
    public MultiLvlSkriptaCoins Novcici;
    

    void Pokret()
    {
        //KRETANJE
        Player.velocity = new Vector2(brzinaKretanja * 5, Player.velocity.y);
            //SKAKANJE
            if (Input.GetButtonDown("Jump") && Zemlja == true)
            {
                animacije.SetBool("skace", true);
                // Only y changes, which keeps the horizontal speed set above.
                Player.velocity = new Vector2(Player.velocity.x, brzinaSkoka);
                SoundJump.Play();
                // This stays false until OnCollisionEnter2D hits a Podloga object, so the player
                // cannot jump in midair.
                Zemlja = false;
            }

        if(Input.GetButtonDown("Pause"))
        {
            if(pauza == false)
            {
                // At timeScale 0 physics stops but Update still runs, so pressing the Pause button
                // again can resume.
                Time.timeScale = 0;
                pauza = true;
            }
            else  
            {
                Time.timeScale = 1;
                pauza = false; 
           }
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        //KREIRANJE PODLOGE
        if(collision.tag == "SpawnSledeceg")
        {
            // For example, a player at (10,0,0) with udaljenost 20 and visina 2 spawns the piece
            // at (30,2,1).
            Vector3 spawnLokacija = new Vector3(Player.transform.position.x + udaljenost, Player.transform.position.y + visina, Player.transform.position.z + 1);
            Quaternion spawnRotacija = Player.transform.rotation;
            // The upper bound is exclusive, so the index always fits the array.
            int BirajNasumicnuLokaciju = new System.Random().Next(0, SpisakSvihTipovaLvla.Length);
            Instantiate(SpisakSvihTipovaLvla[BirajNasumicnuLokaciju], spawnLokacija, spawnRotacija);
        }

        //COIN SWITCH
        if (collision.tag == "Novcic")
        {
            CoinCollect.Play();
            KolkoNovca = KolkoNovca + 1;
            prikaz.text = "X " + KolkoNovca;
            Destroy(collision.gameObject);

           // Because this is an equality check, each colour change fires once, on the 15th and the
           // 35th coin.
           if(KolkoNovca == 15)
           {
               kamera.backgroundColor = Boja;

           }

           if(KolkoNovca == 35)
           {
               kamera.backgroundColor = DrugaBoja;
           }
           
        }
        //SMRT
        if(collision.tag == "smrt")
        {
            Novcici.brNovcicaPoslednjaParta = KolkoNovca;
            // The best total only ever rises, while the last-run total is always overwritten.
            if(Novcici.MaxBrNovcica < KolkoNovca)
            {
                Novcici.MaxBrNovcica = KolkoNovca;
            }
            SceneManager.LoadScene(2);
            
        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.tag == "Podloga")
        {
            Zemlja = true;
            animacije.SetBool("skace",false);
        }
    }

    
    
    // Start is called before the first frame update
    void Start()
    {
        Novcici = MultiLvlSkriptaCoins.Singleton;
        
    }

    // Update is called once per frame
    void Update()

    {      
        Pokret();
    }
}
