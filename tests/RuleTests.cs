// The rules that the jobs rest on, related cases grouped.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RuleTests
{
    /// <summary>
    /// Any player number other than 1, including 0 or 3, maps to the second pad's A button.
    /// </summary>
    static KeyCode A(int _player)
    {
        return _player == 1 ? KeyCode.Joystick1Button0 : KeyCode.Joystick2Button0;
    }

    [Fact]
    public void MenuHighlightWrapsBothWaysAndEachButtonActsOnA()
    {
        Game.Load("MainMenu");
        Game.Frames(1);
        // Both sprites are checked after each flick, so exactly one of the two buttons may show
        // its select sprite at a time.
        Game.Flick("C-Horizontal", -1);
        Assert.Equal("creditsSelect", Game.Sprite("Credits"));
        Assert.Equal("playNormal", Game.Sprite("Play"));
        // Pressing A on Credits opens the credits canvas, and pressing A again closes it.
        Game.Tap(KeyCode.Joystick1Button0);
        Assert.NotNull(GameObject.Find("CreditsCanvas"));
        Game.Tap(KeyCode.Joystick1Button0);
        Assert.Null(GameObject.Find("CreditsCanvas"));
        Game.Flick("C-Horizontal", 1);
        Assert.Equal("playSelect", Game.Sprite("Play"));
        Assert.Equal("creditsNormal", Game.Sprite("Credits"));
        // The axis is held rather than flicked before A is pressed, and the expected result is the
        // exit message plus Application.isQuitting.
        Game.Axis("C-Horizontal", 1);
        Game.Tap(KeyCode.Joystick1Button0);
        Assert.Contains("Exit Game\n", Game.Output);
        Assert.True(Application.isQuitting);
    }

    [Fact]
    public void ResourcesStayOnTheirPlayersHalfAndNeverShareASpot()
    {
        Game.Load("Game_Final");
        Game.Frames(1);
        // This runs 61 rounds, with i from 0 to 60. The spot set is rebuilt each round, so
        // uniqueness is checked against the layout left after the previous destroy.
        for (int i = 0; i <= 60; i++)
        {
            var spots = new System.Collections.Generic.HashSet<(float, float)>();
            foreach (string resource in new[] { "Stone", "Water", "Wood" })
            {
                for (int player = 1; player <= 2; player++)
                {
                    Vector3 position = Game.Resource(player, resource).position;
                    // x equal to 0 counts as player 2's half.
                    Assert.True(player == 1 ? position.x < 0 : position.x >= 0);
                    // Float % 2 is 0 only for exact even values, so every resource must sit on the
                    // even grid.
                    Assert.True(position.x % 2 == 0 && position.y % 2 == 0);
                    // HashSet.Add returns false on a repeat, and then the message names the shared
                    // spot. Only x and y form the key, so z is ignored.
                    Assert.True(spots.Add((position.x, position.y)), "two resources on " + (position.x, position.y));
                }
            }
            // i % 3 + 1 cycles through 1, 2 and 3, and i % 2 + 1 cycles through 1 and 2. Every six
            // rounds each pairing comes up once; for example, i = 4 gives (2, 1).
            GameState.game.RController.ResourceDestroyed(i % 3 + 1, i % 2 + 1);
        }
    }

    [Fact]
    public void StonePressesFallBackAndTheStoneMovesOn()
    {
        Game.LoadPrepStage();
        PlayerController player = Game.Player(1);
        Vector3 stone = Game.StandOn(1, "Stone").position;
        for (int i = 0; i < 3; i++)
            Game.Tap(KeyCode.Joystick1Button0);
        Game.Wait(0.3f);
        Game.Tap(KeyCode.Joystick1Button0);
        Game.Tap(KeyCode.Joystick1Button0);
        Assert.Equal(0, player.GetStone());
        Game.Tap(KeyCode.Joystick1Button0);
        Assert.Equal(1, player.GetStone());
        // After a second, the stone timer is gone and the stone has moved to a new spot.
        Game.Wait(1);
        Assert.Null(GameObject.Find("StoneTimer(Clone)"));
        Assert.NotEqual(stone, Game.Resource(1, "Stone").position);
        stone = Game.StandOn(1, "Stone").position;
        for (int i = 0; i < 24; i++)
            Game.Tap(KeyCode.Joystick1Button0);
        Assert.Equal(stone, Game.Resource(1, "Stone").position);
        Game.Tap(KeyCode.Joystick1Button0);
        // This is 1 + 5 stone: 25 unbroken taps give five stone, and the stone stays put until the
        // last of them.
        Assert.Equal(6, player.GetStone());
        Assert.NotEqual(stone, Game.Resource(1, "Stone").position);
    }

    [Fact]
    public void WoodZonesForBothPads()
    {
        int player = 1;
        foreach ((float wait, int gained) in new[] { (0.05f, 1), (0.25f, 2), (0.5f, 4), (0.75f, 2), (1.1f, 1) })
        {
            // Starting from 1, the player alternates as 2, 1, 2, 1, 2, so each pad is tested.
            player = 3 - player;
            Game.LoadPrepStage();
            Game.StandOn(player, "Wood");
            Game.Tap(A(player));
            Game.Wait(wait);
            // At 1.1 s there is no second press, yet the expected result is still 1 wood and the
            // timer must be gone.
            if (wait < 1)
                Game.Tap(A(player));
            Assert.Equal(gained, Game.Player(player).GetWood());
            Assert.Null(GameObject.Find("WoodTimer(Clone)"));
        }
    }

    [Fact]
    public void WoodFillColoursByZone()
    {
        Color red = new Color(0.92156863f, 0.10980392f, 0.09803922f), yellow = new Color(0.98039216f, 0.8901961f, 0.078431375f), green = new Color(0.28627452f, 0.98039216f, 0.078431375f);
        Game.LoadPrepStage();
        Game.StandOn(1, "Wood");
        Game.Tap(KeyCode.Joystick1Button0);
        Image fill = GameObject.Find("WoodTimer(Clone)").transform.FindChild("Fill Area/Fill").GetComponent<Image>();
        // Sampling every 0.2 s gives red at 0, yellow at 0.2, green at 0.4, yellow at 0.6 and red
        // at 0.8. These mirror the wood zones tested above.
        foreach (Color colour in new[] { red, yellow, green, yellow, red })
        {
            Assert.Equal(colour, fill.color);
            Game.Wait(0.2f);
        }
    }

    [Fact]
    public void WaterThresholdsAndExpiry()
    {
        // A hold of 0.77 s gives 3, 0.73 s gives 2 and 0.65 s gives 1, so the thresholds fall
        // between those holds. Holds past 1 s give 1.
        foreach ((float hold, int gained) in new[] { (0.77f, 3), (0.73f, 2), (0.65f, 1), (1.2f, 1), (1.55f, 1) })
        {
            Game.LoadPrepStage();
            Game.StandOn(1, "Water");
            Game.Tap(KeyCode.Joystick1Button0);
            Input.SetKey(KeyCode.Joystick1Button0, true);
            Game.Wait(hold);
            // The 1.55 s hold is still pressed when the count is checked.
            if (hold < 1.5f)
                Game.Release(KeyCode.Joystick1Button0);
            Assert.Equal(gained, Game.Player(1).GetWater());
            // The key is always released so it is not held into the next load.
            Game.Release(KeyCode.Joystick1Button0);
        }
        Game.LoadPrepStage();
        Vector3 water = Game.StandOn(1, "Water").position;
        // A tap with no hold followed by 0.6 s yields nothing, removes the timer and moves the
        // water.
        Game.Tap(KeyCode.Joystick1Button0);
        Game.Wait(0.6f);
        Assert.Equal(0, Game.Player(1).GetWater());
        Assert.Null(GameObject.Find("WaterTimer(Clone)"));
        Assert.NotEqual(water, Game.Resource(1, "Water").position);
    }

    [Fact]
    public void TooLittleBuysNothingAndEachAbilityOnce()
    {
        Game.LoadPrepStage();
        PlayerController player = Game.Player(2);
        player.IncreaseWood(4);
        player.IncreaseStone(4);
        player.IncreaseWater(4);
        Game.Tap(KeyCode.Joystick2Button1);
        Game.Tap(KeyCode.Joystick2Button4);
        Game.Tap(KeyCode.Joystick2Button5);
        player.IncreaseStone(6);
        Game.Flick("C-AimVertical2", -1);
        // Four of each plus six stone buys nothing, so all three counts stay unchanged.
        Assert.Equal((4, 10, 4), (player.GetWood(), player.GetStone(), player.GetWater()));
        player.IncreaseWood(16);
        player.IncreaseStone(10);
        // After wood and stone both reach 20, the first flick costs 10 of each. The second flick
        // leaves them at 10, so the same ability is not bought twice.
        for (int i = 0; i < 2; i++)
        {
            Game.Flick("C-AimVertical2", -1);
            Assert.Equal((10, 10), (player.GetWood(), player.GetStone()));
        }
        Assert.True(player.GetCombatSystem().CheckAbility(0));
    }

    [Fact]
    public void AnAbilityNotBoughtDoesNothingInTheFight()
    {
        Game.LoadFightStage();
        Transform player = Game.Player(1).transform;
        Game.Flick("C-TriggerL", 1);
        Assert.False(player.FindChild("Fire").GetComponent<ParticleSystem>().isPlaying);
        Game.Flick("C-TriggerR", 1);
        Game.Press(KeyCode.Joystick1Button0);
        Assert.True(player.FindChild("Attack").gameObject.activeSelf);
        Game.Release(KeyCode.Joystick1Button0);
        Game.Wait(0.5f);
        Game.Press(KeyCode.Joystick1Button4);
        float start = player.position.x;
        Input.SetAxis("C-Horizontal", 1);
        Game.Wait(0.5f);
        // xUnit rounds both values to one decimal place. The player must cover the plain 2 units
        // in 0.5 s, so button 4 gave no movement boost.
        Assert.Equal(start + 2, player.position.x, 1);
    }
}
