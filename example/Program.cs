// Does the Unity engine's part: builds the scenes from the scripts and runs a frame a line.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static UnityEngine.Object;

public static class Program
{
    /// <summary>
    /// Set only through Application.quitting, and Main stops reading lines once it is true.
    /// </summary>
    public static bool quit;
    // Prefabs, held by no scene.
    static readonly GameObject[] levelPieces = { new GameObject("Ravno") { tag = "Podloga" }, new GameObject("Rupa") { tag = "Podloga" } };

    static Program()
    {
        // The list position is the build index: 0 is the menu, 1 a game run and 2 the results,
        // which Start and the printed scene number rely on.
        SceneManager.scenes.AddRange([Menu, Game, Results]);
        Application.quitting += () => quit = true;
    }

    public static void Main()
    {
        Start();
        // Ends on end of input, when ReadLine gives null, or once a frame has set quit.
        for (string line; !quit && (line = Console.ReadLine()) != null;)
        {
            Console.WriteLine(Frame(line));
        }
        Console.WriteLine(quit ? "quit" : "end of input");
    }

    public static void Start()
    {
        // Resets the time scale so that one changed by an earlier run, for example by pausing,
        // does not carry into the new one.
        Time.timeScale = 1;
        SceneManager.LoadScene(0);
    }

    static void Menu()
    {
        new GameObject("Menu").AddComponent<MainMenu>();
        new GameObject("Coins").AddComponent<MultiLvlSkriptaCoins>();
    }

    static void Game()
    {
        var player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Collider2D>();
        var script = player.AddComponent<PlayerScript>();
        script.Player = player.AddComponent<Rigidbody2D>();
        script.brzinaKretanja = 2;
        script.brzinaSkoka = 8;
        script.SpisakSvihTipovaLvla = levelPieces;
        script.udaljenost = 20;
        script.visina = -1;
        script.animacije = player.AddComponent<Animator>();
        script.prikaz = new GameObject("HUD").AddComponent<Text>();
        script.kamera = new GameObject("Camera").AddComponent<Camera>();
        script.Boja = new Color(1, 0.5f, 0);
        script.DrugaBoja = new Color(0.5f, 0, 1);
        script.CoinCollect = player.AddComponent<AudioSource>();
        script.SoundJump = player.AddComponent<AudioSource>();
        var follow = script.kamera.gameObject.AddComponent<KameraPrati>();
        follow.player = script.Player;
        follow.Pomeraj = 3;
        follow.verPomeraj = -1;
        follow.BrzinaPomeraja = 5;
        var teleporter = new GameObject("Teleporter").AddComponent<Sesiri>();
        // This position is where the teleporter puts the player, as the Teleporter test checks.
        teleporter.odakleIzlazi = new GameObject("Exit") { transform = { position = new Vector3(100, 2, 0) } };
    }

    static void Results()
    {
        var results = new GameObject("Results").AddComponent<ispisNovac>();
        results.maxNovac = new GameObject("Max").AddComponent<Text>();
        results.lastGameNovac = new GameObject("Last").AddComponent<Text>();
    }

    // The line's words happen, then the frame runs; returns what the scene shows.
    public static string Frame(string line)
    {
        foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            // Looked up again for each word, since a word such as smrt can load another scene; it
            // is null outside the game scene, so words that touch the player need that scene.
            var player = FindObjectOfType<PlayerScript>()?.gameObject;
            switch (word)
            {
                case "play": FindObjectOfType<MainMenu>().play(); break;
                case "leave": FindObjectOfType<MainMenu>().leave(); break;
                // A press lasts one frame, because Time.Frame clears Input.down after the Updates.
                case "Jump" or "Pause": Input.down.Add(word); break;
                case "Sesiri": FindObjectOfType<Sesiri>().gameObject.SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>()); break;
                case "Podloga":
                    // Zeroing the fall speed stands for the landing; the collision itself comes
                    // from the first prefab, tagged Podloga.
                    player.GetComponent<Rigidbody2D>().velocity.y = 0;
                    player.SendMessage("OnCollisionEnter2D", new Collision2D(levelPieces[0]));
                    break;
                // Any other word becomes a new object tagged with that word, such as Novcic for a
                // coin or smrt for death, which the player then touches.
                default: player.SendMessage("OnTriggerEnter2D", new GameObject(word) { tag = word }.AddComponent<Collider2D>()); break;
            }
        }
        // One 0.1-second frame covers the whole line, and with timeScale 0 the step is 0, so
        // nothing moves.
        Time.Frame(0.1f);
        // The player part is left out when no PlayerScript exists, and the results part when no
        // ispisNovac exists.
        return $"scene {SceneManager.loadedScene}" + (FindObjectOfType<PlayerScript>() is not { } game ? "" : $" player {game.transform.position} {game.Player.velocity}"
            + $" skace {game.animacije.GetBool("skace")} jump {game.SoundJump.timesPlayed} coin {game.CoinCollect.timesPlayed}"
            + $" hud {game.prikaz.text} camera {game.kamera.transform.position} {game.kamera.backgroundColor}"
            + $" timeScale {Time.timeScale} objects {GameObject.scene.Count}")
            + (FindObjectOfType<ispisNovac>() is not { } results ? "" : $" {results.maxNovac.text}, {results.lastGameNovac.text}");
    }
}
