/*
 * Menu button handlers: play loads build-index scene 1, and leave quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class MainMenu : MonoBehaviour
{
    public void play(){

        SceneManager.LoadScene(1);
    }

    public void leave(){
        Application.Quit();
    }

    void Start()
    {

    }

    void Update()
    {

    }
}
