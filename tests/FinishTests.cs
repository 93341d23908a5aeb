/*
 * Drives whole levels through the host to the finish and checks what the finish leaves behind: the
 * stars earned, the stopped controller and timer, the results screen, the saved prefs, coins and
 * achievements. Play loads a level and returns its controller. StarsAt then calls Finish with the
 * lives, seconds, air time and back flips that the star rules look at, so each case can be judged
 * by its star count alone. World two levels finish through FinishTrigMine and every other world
 * through FinishScript, which is why StarsAt picks the component by Scenes.World.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FinishTests : Game
{
    static string Text(string name) => Named(name).GetComponent<Text>().text;

    static int StarsAt(int level, int lives, float seconds, float airTime = 0, int backflips = 0)
    {
        Play(level);
        Finish(lives, seconds, airTime, backflips);
        return Scenes.World(level) == 2 ? Find<FinishTrigMine>().starsEarned : Find<FinishScript>().starsEarned;
    }

    [Fact]
    public void FinishInWorldOneScoresSavesAndPays()
    {
        AccordController controller = Play(1);
        Program.Ride(1f, 10f);
        Program.Jump(2.5f, 370f);
        Program.Ride(1f, 10f);
        Program.Reach("Finish");
        Host.Run(15f);
        Assert.Equal(3, Find<FinishScript>().starsEarned);
        Assert.False(controller.enabled);
        Assert.False(Named("Timer").GetComponent<TimerScript>().timeDisplaying);
        Assert.True(Named("Fireworks").GetComponent<ParticleSystem>().isPlaying);
        Assert.True(Named("Panel BG").activeSelf);
        Assert.False(Named("HUD").activeSelf);
        Assert.True(Named("Results").GetComponent<Animator>().GetBool("lvComp"));
        Assert.Equal(1, Pref("streak"));
        Assert.Equal(4, Pref("51"));
        Assert.Equal(3, Pref("2601"));
        Assert.Equal(1, Pref("81"));
        Assert.Equal(3, Pref("wones"));
        Assert.Equal(3, Pref("starget"));
        Assert.Equal(950, Pref("ca"));
        // Total Bonus is the sum of the two: 1000 for the three lives plus 900 for three stars
        // gives 1900.
        Assert.Equal("1000", Text("Life Bonus"));
        Assert.Equal("900", Text("Star Bonus"));
        Assert.Equal("1900", Text("Total Bonus"));
        Assert.False(Named("Star 0").activeSelf);
        for (int i = 1; i <= 3; i++)
        {
            Assert.True(Named("Star " + i).activeSelf);
            Assert.True(Named("Star " + i).GetComponent<Animator>().GetBool("starTrig"));
        }
        Assert.Contains("ACHIEVEMENT_ID_EASY_RIDE", Social.reported);
        NoErrors();
    }

    [Fact]
    public void FinishInWorldTwoScoresSavesAndPays()
    {
        AccordController controller = Play(9);
        Program.Ride(1f, 10f);
        Program.Reach("Finish");
        Assert.False(controller.enabled);
        // The blasts go off in turn: Mine Blast 6 fires the moment the finish is reached, and Mine
        // Blast 0 only after about two more seconds.
        Assert.True(Named("Mine Blast 6").GetComponent<ParticleSystem>().isPlaying);
        Assert.False(Named("Mine Blast 0").GetComponent<ParticleSystem>().isPlaying);
        Host.Run(2f);
        Assert.True(Named("Mine Blast 0").GetComponent<ParticleSystem>().isPlaying);
        Host.Run(15f);
        // No backflips and a run under 90 s: one star for the three lives.
        Assert.Equal(1, Find<FinishTrigMine>().starsEarned);
        Assert.Equal(1300, Pref("ca"));
        Assert.Equal(1, Pref("wtwos"));
        Assert.Equal(1, Pref("3481"));
        Assert.Equal(1, Pref((29 * 29 * 29 * 29).ToString()));
        // One star adds 300 to the life bonus of 1000, the same 300 per star as the 900 for three
        // stars in world one.
        Assert.Equal("1000", Text("Life Bonus"));
        Assert.Equal("1300", Text("Total Bonus"));
        Assert.True(Named("Star 0").activeSelf);
        Assert.False(Named("Star 1").activeSelf);
        NoErrors();
    }

    [Fact]
    public void WorldTwoFinishStopsTheBikeOnlyWithBothWheelsDown()
    {
        AccordController controller = Play(10);
        Program.Ride(1f, 10f);
        // Lifting the front wheel leaves only the back wheel down, so reaching the finish must
        // leave the controller on and the blast unplayed.
        controller.frontWheel.SendMessage("OnCollisionExit");
        Program.Reach("Finish");
        Assert.True(controller.enabled);
        Assert.False(Named("Mine Blast 6").GetComponent<ParticleSystem>().isPlaying);
    }

    [Fact]
    public void StarRulesOfWorldsOneAndThree()
    {
        // These cases fit one star each for keeping all three lives, for at least 3 s of air time
        // and for at least one back flip; 2.9 s of air falls short.
        Assert.Equal(3, StarsAt(6, 3, 100, 3f, 1));
        Assert.Equal(2, StarsAt(6, 3, 100, 3f, 0));
        Assert.Equal(1, StarsAt(6, 2, 100, 0f, 1));
        Assert.Equal(0, StarsAt(6, 2, 100, 2.9f, 0));
        // Level 20 never gives less than one star, and unlocks nothing.
        Assert.Equal(1, StarsAt(20, 1, 200));
        Assert.Equal(2, StarsAt(20, 2, 60));
        Assert.Equal(3, StarsAt(20, 3, 60));
        Assert.False(PlayerPrefs.HasKey((73 * 73 * 73 * 73).ToString()));
        Assert.Equal(3, Pref("wthrees"));
    }

    [Fact]
    public void StarRulesOfWorldTwo()
    {
        // On level 10 each case drops one more condition: three lives, a run of 60 s or less, and
        // air time, where 4 s earns the star and 3 s does not.
        Assert.Equal(3, StarsAt(10, 3, 60, 4f));
        Assert.Equal(2, StarsAt(10, 2, 50, 4f));
        Assert.Equal(1, StarsAt(10, 2, 61, 4f));
        Assert.Equal(0, StarsAt(10, 1, 61, 3f));
        // Level 14 never gives less than one star.
        Assert.Equal(1, StarsAt(14, 1, 121, 2f));
        Assert.Equal(3, StarsAt(14, 1, 120, 3f));
        // Level 11 rewards runs within 120 s, and level 12 scores back flips.
        Assert.Equal(2, StarsAt(11, 2, 100, 0, 1));
        Assert.Equal(0, StarsAt(11, 2, 130));
        Assert.Equal(1, StarsAt(12, 2, 100, 0, 2));
    }

    [Fact]
    public void AFinishCountsOnce()
    {
        // Replays that beat the saved record, reach the finish again, then save once more with no gain.
        PlayerPrefs.SetInt("51", 100);
        PlayerPrefs.SetInt("2601", 1);
        PlayerPrefs.SetInt("wones", 1);
        // The preset 100 s and one star stand for an earlier, worse run of level 1, so wones rises
        // only by the gain, from 1 to 3.
        Assert.Equal(3, StarsAt(1, 3, 50, 0, 1));
        int coins = Pref("ca");
        Program.Reach("Finish");
        Host.Run(15f);
        Find<FinishScript>().SaveStats(3);
        Assert.Equal(1, Pref("streak"));
        Assert.Equal(3, Pref("starget"));
        Assert.Equal(3, Pref("wones"));
        Assert.Equal(coins, Pref("ca"));

        PlayerPrefs.SetInt("59", 100);
        PlayerPrefs.SetInt("3481", 1);
        PlayerPrefs.SetInt("wtwos", 1);
        Assert.Equal(3, StarsAt(9, 3, 100, 0, 3));
        coins = Pref("ca");
        Program.Reach("Finish");
        Host.Run(15f);
        Find<FinishTrigMine>().SaveStats(3);
        Assert.Equal(3, Pref("wtwos"));
        Assert.Equal(coins, Pref("ca"));
        NoErrors();
    }

    [Fact]
    public void AnAchievementThatFailsToReportIsTriedAgain()
    {
        // While reports fail, finishing levels 1 and 9 leaves no EasyRide key; once they succeed,
        // another finish of level 9 reports it and sets the key to 1.
        Social.reportsFail = true;
        StarsAt(1, 3, 50);
        Assert.False(PlayerPrefs.HasKey("EasyRide"));
        StarsAt(9, 3, 50);
        Assert.False(PlayerPrefs.HasKey("EasyRide"));
        Social.reportsFail = false;
        StarsAt(9, 3, 50);
        Assert.Equal(1, Pref("EasyRide"));
    }

    [Fact]
    public void BestTimeAndStarsKeepTheBestRun()
    {
        // Over three runs of level 3, best time and stars only improve (100 s then 70 s, one star
        // then three). Meanwhile streak counts every finish, and starget adds up the stars of
        // every run: 1 + 3 + 0 = 4.
        Assert.Equal(1, StarsAt(3, 3, 100));
        Assert.Equal(100, Pref("53"));
        Assert.Equal(1, Pref("2809"));
        Assert.Equal(1, Pref("wones"));

        Assert.Equal(3, StarsAt(3, 3, 70, 0, 1));
        Assert.Equal(70, Pref("53"));
        Assert.Equal(3, Pref("2809"));
        Assert.Equal(3, Pref("wones"));
        Assert.Contains("ACHIEVEMENT_ID_THRILLER", Social.reported);

        Assert.Equal(0, StarsAt(3, 2, 90));
        Assert.Equal(70, Pref("53"));
        Assert.Equal(3, Pref("2809"));
        Assert.Equal(3, Pref("wones"));
        Assert.Equal(3, Pref("streak"));
        Assert.Equal(4, Pref("starget"));
    }

    [Fact]
    public void FifteenWorldStarsUnlockTheNextWorld()
    {
        PlayerPrefs.SetInt("wones", 13);
        // Thirteen world-one stars plus one from level 2 make 14, short of 15, so world two stays
        // locked. Two more from level 4 make 16, which unlocks world two along with level 5's key.
        Assert.Equal(1, StarsAt(2, 2, 100));
        Assert.Equal(14, Pref("wones"));
        Assert.Equal(1, Pref("starget"));
        Assert.False(PlayerPrefs.HasKey("wtwo"));
        Assert.Equal(2, StarsAt(4, 3, 40));
        Assert.Equal(16, Pref("wones"));
        Assert.Equal(1, Pref("wtwo"));
        Assert.Equal(1, Pref(Scenes.Key(5).ToString()));

        PlayerPrefs.SetInt("wtwos", 14);
        // Fourteen plus one makes exactly 15, which is enough to open world three and level 17.
        Assert.Equal(1, StarsAt(16, 2, 100));
        Assert.Equal(15, Pref("wtwos"));
        Assert.Equal(1, Pref("wthree"));
        Assert.Equal(1, Pref(Scenes.Key(17).ToString()));
    }

    [Fact]
    public void DoubleCoinsPaysTheHalfAgainOnce()
    {
        // Level 5 pays 650. With DoubleCoins set to 2, two frames later the 650 is paid again,
        // making 1300, and the flag moves to 3.
        StarsAt(5, 3, 100);
        Assert.Equal(650, Pref("ca"));
        PlayerPrefs.SetInt("DoubleCoins", 2);
        Host.Frame();
        Host.Frame();
        Assert.Equal(1300, Pref("ca"));
        Assert.Equal(3, Pref("DoubleCoins"));
    }
}
