/*
 * Drives whole levels through the Game helpers: starting with Go, riding and jumping, checkpoints,
 * crashes and respawns, trigger objects that reset, and the pause menu. Each test loads its level
 * by build index, acts through Program and Scenes, then checks scene objects, component fields and
 * saved prefs. Most tests end by asserting that no errors were logged.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Game
{
    [Fact]
    public void GoStartsTheLevelAndTheRetryButtonLoadsSceneOne()
    {
        Load(3);
        // Before Go the level is frozen with timeScale 0 and the HUD hidden. Go unfreezes it,
        // swaps the goals panel and background for the HUD, and leaves DoubleCoins at 0 with no
        // purchase.
        Assert.Equal(0f, Time.timeScale);
        Assert.False(Named("HUD").activeSelf);
        Scenes.Tap("Go");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Named("Goals Panel").activeSelf);
        Assert.False(Named("Panel BG").activeSelf);
        Assert.True(Named("HUD").activeSelf && Named("Controls").activeSelf && Named("Progress").activeSelf);
        Assert.Equal(0, Pref("DoubleCoins"));
        Host.Frame();
        Assert.False(Named("Task Canvas").activeSelf);

        Scenes.Tap("Retry");
        Assert.True(Named("Loading Panel").activeSelf);
        Assert.False(Named("HUD").activeSelf);
        Host.Frame();
        // The currentLevel-tagged object's x matches the loaded build index: 1 after Retry here,
        // and 9 in the menu's level-button test.
        Assert.Equal(1f, GameObject.FindGameObjectWithTag("currentLevel").transform.position.x);
        NoErrors();
    }

    [Fact]
    public void RidingWiresTheBikeAndTracksAirTimeAndBackflips()
    {
        AccordController controller = Play(1);
        GameObject bike = GameObject.FindGameObjectWithTag("Motorcycle");
        Assert.Same(bike, controller.bikeObject);
        Assert.Same(bike.transform.GetChild(1).GetChild(0).GetComponent<Rigidbody>(), controller.body);
        Assert.Same(Named("Rear Wheel").GetComponent<Rigidbody>(), controller.rearWheel);
        Assert.Same(controller, Find<CharacterController>()._controllerInstance);
        Assert.Same(Named("Camera Target").transform, Camera.main.GetComponent<SmoothFollow>().target);

        // The test expects 50 frames in this one-second ride.
        Program.Ride(1f, 10f);
        Assert.False(controller.inAir);
        // At 10 m/s the front model turns 15 degrees a frame and the rear one 27.
        Assert.Equal(360f - 50 * 15f % 360f, Named("Front Wheel Model").transform.eulerAngles.z, 1);
        Assert.Equal(360f - 50 * 27f % 360f, Named("Rear Wheel Model").transform.eulerAngles.z, 1);
        Assert.Equal("1", Named("Timer").GetComponent<Text>().text);
        // The icon starts at -278, the value the mine test expects after a respawn at the start,
        // so any x above it shows progress.
        Assert.True(Named("Biker Icon").GetComponent<RectTransform>().anchoredPosition.x > -278f);
        Assert.True(Camera.main.fieldOfView < 60f);
        Assert.True(Camera.main.transform.position.x > 5f);

        // The second argument acts as rotation: 370 gives one backflip here, 730 gives two later,
        // and -400 adds none. The short ride afterwards lands the bike so the jump is counted.
        Program.Jump(2.5f, 370f);
        Program.Ride(0.1f, 10f);
        Assert.Equal(1, controller.backfC);
        // maxAirTIme holds the longest single jump, checked within about 0.1 s.
        Assert.InRange(controller.maxAirTIme, 2.4f, 2.6f);
        NoErrors();
    }

    [Fact]
    public void AirTimeAndBackflipsCountWithinOneJumpOnly()
    {
        AccordController controller = Play(1);
        Program.Ride(0.1f, 10f);
        // One wheel on the ground is not in the air.
        controller.rearWheel.SendMessage("OnCollisionExit");
        Host.Frame();
        Assert.False(controller.inAir);

        // Jumps of 1 s and 1.5 s with a landing between give a maximum of 1.5, not their 2.5 sum,
        // so air time restarts on landing. 200 degrees falls short of a flip.
        Program.Jump(1f, 200f);
        Assert.True(controller.inAir);
        Program.Ride(0.1f, 10f);
        Program.Jump(1.5f, 200f);
        Program.Ride(0.1f, 10f);
        Assert.Equal(0, controller.backfC);
        Assert.InRange(controller.maxAirTIme, 1.4f, 1.6f);

        // A 730-degree jump counts two flips and a -400 turn adds none. These 1 s jumps leave the
        // 1.5 s maximum unchanged.
        Program.Jump(1f, 730f);
        Program.Ride(0.1f, 10f);
        Assert.Equal(2, controller.backfC);
        Program.Jump(1f, -400f);
        Program.Ride(0.1f, 10f);
        Assert.Equal(2, controller.backfC);
        Assert.InRange(controller.maxAirTIme, 1.4f, 1.6f);
    }

    [Fact]
    public void CheckpointIsRecordedOnce()
    {
        Play(1);
        LevelTwoManager manager = Find<LevelTwoManager>();
        // Reaching the checkpoint sets the manager's index to 0, stores its transform, turns the
        // icon green and hides the checkpoint object.
        Program.Reach("Checkpoint 0");
        Assert.Equal(0, manager.currentCheckpointindex);
        Assert.Same(Named("Checkpoint 0").transform, manager.checkpoints[0]);
        Assert.Equal("Checkpoint Green", Named("Checkpoint Icon").GetComponent<Image>().sprite.name);
        Assert.False(Named("Checkpoint 0").activeSelf);
    }

    [Fact]
    public void CrashWithLivesLeftRespawnsAtTheCheckpoint()
    {
        Play(1);
        Program.Ride(1f, 10f);
        Program.Reach("Checkpoint 0");
        GameObject oldBike = GameObject.FindGameObjectWithTag("Motorcycle");
        // OnTriggerEnter on the Fall component crashes the bike, and lives drop to 2 at once.
        Find<Fall>().SendMessage("OnTriggerEnter");
        Host.Frame();
        Assert.Equal(2, Find<LifeScript>().lives);
        Assert.Equal("2", Named("Lives").GetComponent<Text>().text);
        // The old bike still exists at 3.5 s and is gone by 3.7 s, so the respawn comes between
        // those times. The new bike stands at the checkpoint's x of 100 and is rewired into the
        // controller.
        Host.Run(3.5f);
        Assert.True(oldBike);
        Host.Run(0.2f);
        Assert.False(oldBike);
        GameObject bike = GameObject.FindGameObjectWithTag("Motorcycle");
        Assert.Equal(100f, bike.transform.position.x);
        Assert.Same(bike, Find<AccordController>().bikeObject);
        // A crash that respawns adds to crashcount; the last-life test below shows a final crash
        // leaves it unset.
        Assert.Equal(1, Pref("crashcount"));
        Assert.Equal(-155.044f, Named("Biker Icon").GetComponent<RectTransform>().anchoredPosition.x);
        // Another second passes with lives still at 2, so the respawn costs no second life.
        Host.Run(1f);
        Assert.Equal(2, Find<LifeScript>().lives);
        NoErrors();
    }

    [Fact]
    public void CrashBeforeAnyCheckpointRespawnsAtTheStartWithTheMinesBack()
    {
        // The mines are hidden three ways before the crash. With no checkpoint reached, the
        // respawn returns the bike to x 0, restores Mine 1 fully and puts the icon back at -278.
        Play(2);
        foreach (string mine in new[] { "Mine 0", "Mine 1" })
        {
            Named(mine).GetComponent<MeshRenderer>().enabled = false;
            Named(mine).GetComponent<BoxCollider>().enabled = false;
            Named(mine).SetActive(false);
        }
        Program.Ride(2f, 10f);
        Find<Fall>().SendMessage("OnTriggerEnter");
        Host.Run(4f);
        Assert.Equal(0f, GameObject.FindGameObjectWithTag("Motorcycle").transform.position.x);
        Assert.True(Named("Mine 1").activeSelf);
        Assert.True(Named("Mine 1").GetComponent<MeshRenderer>().enabled && Named("Mine 1").GetComponent<BoxCollider>().enabled);
        Assert.Equal(-278f, Named("Biker Icon").GetComponent<RectTransform>().anchoredPosition.x);
    }

    [Fact]
    public void CrashOnTheLastLifeShowsTheCrashedPanel()
    {
        // With one life left, the crash raises the crashed panel's cpEnabled flag, leaves the old
        // bike in place and never writes crashcount.
        Play(1);
        Find<LifeScript>().lives = 1;
        GameObject bike = GameObject.FindGameObjectWithTag("Motorcycle");
        Find<Fall>().SendMessage("OnTriggerEnter");
        Host.Run(5f);
        Assert.True(Named("Panel BG").activeSelf);
        Assert.True(Named("Crashed Panel").GetComponent<Animator>().GetBool("cpEnabled"));
        Assert.True(bike);
        Assert.False(PlayerPrefs.HasKey("crashcount"));
    }

    [Fact]
    public void RespawnRestoresTheLevelsTriggerObjects()
    {
        // The SphereFall trigger fires and two barrels are moved and tipped before the crash. Each
        // barrel must return to its Origin object's height with zero z rotation and gravity off.
        // The icon x after a respawn depends on the checkpoint: -155.044 in level 1 and -55.44
        // here.
        Play(8);
        Program.Reach("Checkpoint 0");
        Find<SphereFall>().SendMessage("OnTriggerEnter");
        foreach (string barrel in new[] { "Barrel 1", "Barrel 4" })
        {
            Named(barrel).transform.position = new Vector3(0, -30, 0);
            Named(barrel).transform.rotation = Quaternion.Euler(0, 0, 90);
        }
        Find<Fall>().SendMessage("OnTriggerEnter");
        Host.Run(4f);
        foreach (string barrel in new[] { "Barrel 1", "Barrel 4" })
        {
            Assert.Equal(Named(barrel + " Origin").transform.position.y, Named(barrel).transform.position.y);
            Assert.Equal(0f, Named(barrel).transform.eulerAngles.z);
            Assert.False(Named(barrel).GetComponent<Rigidbody>().useGravity);
        }
        Assert.Equal(-55.44f, Named("Biker Icon").GetComponent<RectTransform>().anchoredPosition.x);
    }

    [Fact]
    public void PauseAndContinue()
    {
        Play(4);
        Animator pause = Named("Pause Menu").GetComponent<Animator>();
        // Pause only sets the animator flag; time stops when the animation event fires, which the
        // test sends by hand, and the music turns off a frame later.
        Scenes.Tap("Pause");
        Assert.True(pause.GetBool("pause"));
        // The pause animation's event.
        Named("Pause Menu").SendMessage("AnimationEventPause");
        Assert.Equal(0f, Time.timeScale);
        Host.Frame();
        Assert.False(Named("Level Music").GetComponent<AudioSource>().enabled);
        // Continue clears the flag and restores time at once, while the music returns on the next
        // frame.
        Scenes.Tap("Continue");
        Assert.False(pause.GetBool("pause"));
        Assert.Equal(1f, Time.timeScale);
        Host.Frame();
        Assert.True(Named("Level Music").GetComponent<AudioSource>().enabled);
        NoErrors();
    }
}
