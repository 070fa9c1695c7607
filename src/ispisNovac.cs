/*
 * Shows the best and last-run coin counts from the persistent coin object when the scene starts;
 * the text is not refreshed afterwards.
 */
using UnityEngine;
using UnityEngine.UI;

public class ispisNovac : MonoBehaviour
{
    public Text maxNovac;
    public Text lastGameNovac;

    public MultiLvlSkriptaCoins multilvl;
    void Start()
    {
        multilvl = MultiLvlSkriptaCoins.Singleton;
        maxNovac.text = "Max coins : " + multilvl.MaxBrNovcica;
        lastGameNovac.text = "Last game coins : " + multilvl.brNovcicaPoslednjaParta;

    }

    void Update()
    {
        
    }
}
