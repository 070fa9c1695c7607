/*
 * Plays the game through Program.Start and Program.Frame and checks the player, HUD, camera,
 * scenes and coin counts after lines of words. Every test shares the static scene list, input,
 * time scale and quit flag, so the tests run one at a time, and each begins a fresh run through
 * Play.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static UnityEngine.Object;
using static Program;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    // A new run.
    static PlayerScript Play(string line = "")
    {
        Start();
        Frame("play");
        Frame(line);
        return FindObjectOfType<PlayerScript>();
    }

    [Fact]
    public void Menu()
    {
        Assert.NotNull(Play());
        Start();
        Frame("leave");
        Assert.True(quit);
    }

    [Fact]
    public void Running()
    {
        var player = Play();
        // With brzinaKretanja 2 from Program.Game, the expected running speed is 10.
        Assert.Equal(player.brzinaKretanja * 5, player.Player.velocity.x);
    }

    [Fact]
    public void Jumping()
    {
        var player = Play("Jump");
        // A second Jump before landing must not jump again, so there is still one sound and the
        // velocity still equals brzinaSkoka.
        Frame("Jump");
        Assert.Equal((player.brzinaSkoka, 1), (player.Player.velocity.y, player.SoundJump.timesPlayed));
        Frame("Podloga");
        Assert.False(player.animacije.GetBool("skace"));
        Frame("Jump");
        Assert.True(player.animacije.GetBool("skace"));
        Assert.Equal(2, player.SoundJump.timesPlayed);
    }

    [Fact]
    public void Pause()
    {
        Play("Pause");
        // While paused, two frames in a row must print the same state.
        var paused = Frame("");
        Assert.Equal(paused, Frame(""));
        Frame("Pause");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void LevelPieces()
    {
        var player = Play();
        var at = player.transform.position;
        Frame("SpawnSledeceg");
        // The piece spawned by SpawnSledeceg is the newest object in the scene list.
        var piece = GameObject.scene[^1];
        Assert.Contains(player.SpisakSvihTipovaLvla, prefab => prefab.name == piece.name);
        // With udaljenost 20 and visina -1, the piece sits 20 ahead, 1 lower and 1 further along
        // z.
        Assert.Equal(new Vector3(at.x + player.udaljenost, at.y + player.visina, at.z + 1), piece.transform.position);
    }

    [Fact]
    public void Coins()
    {
        var player = Play();
        var sky = player.kamera.backgroundColor;
        for (int coins = 1; coins <= 35; coins++)
        {
            Frame("Novcic");
            Assert.Equal("X " + coins, player.prikaz.text);
            // The sky color stays unchanged below 15 coins, turns to Boja from 15 to 34, and to
            // DrugaBoja at 35.
            Assert.Equal(coins < 15 ? sky : coins < 35 ? player.Boja : player.DrugaBoja, player.kamera.backgroundColor);
        }
        Assert.Equal(35, player.CoinCollect.timesPlayed);
        Assert.DoesNotContain(GameObject.scene, o => o.tag == "Novcic");
    }

    [Fact]
    public void DeathAndResults()
    {
        Play("Novcic Novcic smrt");
        // Starts a second run straight in the game scene, where one coin and then death should
        // show a best of 2 and a last game of 1.
        SceneManager.LoadScene(1);
        Frame("");
        Assert.Equal("scene 2 Max coins : 2, Last game coins : 1", Frame("Novcic smrt"));
    }

    [Fact]
    public void Camera()
    {
        var at = Play().transform.position;
        var camera = FindObjectOfType<KameraPrati>();
        var before = camera.transform.position;
        Frame("");
        // Updates run before bodies move, so the target uses the player's position from before the
        // frame, plus Pomeraj 3 on x and minus verPomeraj -1 on y; the step is 5 × 0.1 = 0.5.
        var target = before with { x = at.x + camera.Pomeraj, y = at.y - camera.verPomeraj };
        Assert.Equal(Vector3.Lerp(before, target, camera.BrzinaPomeraja * Time.deltaTime), camera.transform.position);
    }

    [Fact]
    public void Teleporter()
    {
        // Paused so that the player stays where the teleporter puts it.
        var player = Play("Pause");
        Frame("Sesiri");
        var teleporter = FindObjectOfType<Sesiri>();
        Assert.Equal(teleporter.odakleIzlazi.transform.position, player.transform.position);
        var stone = new GameObject("Kamen") { tag = "Kamen" }.AddComponent<Collider2D>();
        teleporter.gameObject.SendMessage("OnTriggerEnter2D", stone);
        // Objects other than the player are not moved.
        Assert.Equal(default(Vector3), stone.transform.position);
    }

    [Fact]
    public void CoinCounter()
    {
        Start();
        var counter = MultiLvlSkriptaCoins.Singleton;
        Frame("play");
        Start();
        Assert.Same(counter, FindObjectOfType<MultiLvlSkriptaCoins>());
        Assert.Single(GameObject.scene, o => o.name == "Coins");
    }
}
