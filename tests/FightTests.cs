using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class FightTests : World
{
    // A spawner on its side of the arena with its projectile prefab, after its first shot; it fires no more.
    private static GameObject Spawned(string side)
    {
        GameObject prefab = Engine.Prefab("Projectile");
        prefab.tag = "Projectile";
        if (side == "Up" || side == "Down") {
            ShortProjectile shot = prefab.AddComponent<ShortProjectile>();
            shot.projectile = prefab;
            shot.movesDown = side == "Up";
        } else {
            TallProjectile shot = prefab.AddComponent<TallProjectile>();
            shot.projectile = prefab;
            shot.movesRight = side == "Left";
        }
        SpawnEnemies spawner = Make<SpawnEnemies>();
        spawner.spawn = spawner.gameObject;
        spawner.projectile = prefab;
        // RNGMax is set to 1 as it stands; the test relies on the first shot coming in the first
        // frame.
        spawner.RNGMax = 1;
        spawner.spawnPosition = side;
        Engine.RunFrame();
        spawner.gameObject.SetActive(false);
        return spawner.projectileClone;
    }

    // The guard after its first shot, 0.4 below it; it fires no more.
    private static GameObject GuardShot(GuardiaActions guard)
    {
        GameObject prefab = Engine.Prefab("GuardShot");
        prefab.tag = "Projectile";
        prefab.AddComponent<GuardiaProjectile>().guardiaProjectile = prefab;
        guard.gameObject.tag = "Enemy";
        guard.guardia = guard.gameObject;
        guard.guardiaProjectile = prefab;
        guard.RNGMax = 1;
        guard.transform.position = new Vector3(0, 4, 0);
        Engine.RunFrame();
        guard.gameObject.SetActive(false);
        Assert.Equal(new Vector3(0, 3.6f, 0), guard.guardiaProjectileClone.transform.position);
        return guard.guardiaProjectileClone;
    }

    private static void Hit(GameObject shot, GameObject other)
    {
        // There is no physics, so the collision is sent by hand. The frame then removes whatever
        // was destroyed.
        shot.SendMessage("OnCollisionEnter2D", new Collision2D(other));
        Engine.RunFrame();
    }

    [Fact]
    public void AShotThatTouchesThePlayerKillsItAndTheFightStartsAgain()
    {
        Make<Manager>();
        PlayerMovement player = Player();
        GameObject shot = Spawned("Up");
        Manager.guardiaLifes = 2;
        Hit(shot, player.gameObject);
        // The player and the shot are gone at the end of the hit's frame. The scene reloads only
        // in the frame after.
        Assert.Null(GameObject.Find("Alina"));
        Assert.Null(GameObject.Find("Projectile"));
        Engine.RunFrame();
        Assert.Equal("LuchaGuardia", SceneManager.GetActiveScene().name);
        // A death restores the guard to 3 lives, overwriting the 2 set above.
        Assert.Equal(3, Manager.guardiaLifes);
    }

    [Theory]
    [InlineData("Up", -10.2f, 10.2f, -0.8f, -0.8f, 0, -1)]
    [InlineData("Down", -10.2f, 10.2f, 0.8f, 0.8f, 0, 1)]
    [InlineData("Left", 0.8f, 0.8f, -4.3f, 0, 1, 0)]
    [InlineData("Right", -0.8f, -0.8f, -4.3f, 0, -1, 0)]
    public void EachSideSpawnsBesideItAndShootsAcross(string side, float xMin, float xMax, float yMin, float yMax, float dx, float dy)
    {
        GameObject shot = Spawned(side);
        Vector3 start = shot.transform.position;
        // The 0.001 slack absorbs float rounding at the range ends.
        Assert.InRange(start.x, xMin - 0.001f, xMax + 0.001f);
        Assert.InRange(start.y, yMin - 0.001f, yMax + 0.001f);
        Frames(10);
        Assert.Equal(start + new Vector3(dx, dy, 0), shot.transform.position);
    }

    [Fact]
    public void AShotThatReachesTheEdgeGoes()
    {
        Make<Manager>();
        GameObject edge = Make("Edge");
        edge.tag = "Finish";
        Hit(Spawned("Down"), edge);
        Hit(Spawned("Left"), edge);
        Hit(GuardShot(Make<GuardiaActions>()), edge);
        Assert.Null(GameObject.Find("Projectile"));
        Assert.Null(GameObject.Find("GuardShot"));
        // The edge is not destroyed and no scene loads; only the shots go.
        Assert.NotNull(GameObject.Find("Edge"));
        Assert.Equal("", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void AReflectedShotTakesTheGuardsLastLifeAndTheFightIsWon()
    {
        Make<Manager>();
        Make<DontDestroy>("BOnetrousle (1)");
        PlayerMovement player = Player();
        GuardiaActions guard = Make<GuardiaActions>();
        GameObject shot = GuardShot(guard);
        Frames(10);
        // The shot moves down 1 unit in 10 frames, from 3.6 to 2.6.
        Assert.Equal(new Vector3(0, 2.6f, 0), shot.transform.position);
        Engine.RunFrame(KeyCode.Space);
        // The collision arrives while Space is still held from the frame before, which turns the
        // shot back up. After ten frames it is back at 3.6 and the player lives.
        Hit(shot, player.gameObject);
        Frames(10);
        Assert.Equal(new Vector3(0, 3.6f, 0), shot.transform.position);
        Assert.NotNull(GameObject.Find("Alina"));
        Manager.guardiaLifes = 1;
        Hit(shot, guard.gameObject);
        Assert.Null(GameObject.Find("GuardShot"));
        Assert.Equal(0, Manager.guardiaLifes);
        Engine.RunFrame();
        // Winning removes "BOnetrousle (1)", even though DontDestroy keeps it through scene loads.
        Assert.Null(GameObject.Find("BOnetrousle (1)"));
        Assert.Equal("Monologo3", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void TheGuardsShotKillsThePlayerWithoutSpace()
    {
        Make<Manager>();
        PlayerMovement player = Player();
        Hit(GuardShot(Make<GuardiaActions>()), player.gameObject);
        Assert.Null(GameObject.Find("Alina"));
        Engine.RunFrame();
        Assert.Equal("LuchaGuardia", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void TwoShotsThatMeetBothGo()
    {
        GameObject spawned = Spawned("Up");
        // A guard shot meeting a spawned shot removes both.
        Hit(GuardShot(Make<GuardiaActions>()), spawned);
        Assert.Null(GameObject.Find("Projectile"));
        Assert.Null(GameObject.Find("GuardShot"));
    }
}
