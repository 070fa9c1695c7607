/*
 * Holds the last-run and best-run coin counts in one object that is kept across scene loads, so
 * separate scenes read and write the same values.
 */
using UnityEngine;

public class MultiLvlSkriptaCoins : MonoBehaviour
{
    public int brNovcicaPoslednjaParta;
    public int MaxBrNovcica;

    private static MultiLvlSkriptaCoins singleton;

    public static MultiLvlSkriptaCoins Singleton
    {
        get
        {
            if (singleton == null)
            {
                singleton = FindObjectOfType<MultiLvlSkriptaCoins>();
            }
            return singleton;
        }
    }
    void Awake()
    {
        // A duplicate from a reloaded scene destroys itself, so the first instance keeps its
        // values.
        if (Singleton != this)
        {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
