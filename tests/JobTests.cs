// One short test a job of ../shared/JOBS.md, driven as a player drives the game.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
    [Fact]
    public void MenuByPad()
    {
        Game.Load("MainMenu");
        Game.Frames(1);
        Assert.Equal("playSelect", Game.Sprite("Play"));
        Game.Flick("C-Horizontal", 1);
        Assert.Equal("exitSelect", Game.Sprite("Exit"));
        Assert.Equal("playNormal", Game.Sprite("Play"));
        Game.Axis("C-Horizontal", -1);
        Game.Tap(KeyCode.Joystick1Button0);
        Assert.Contains("Load Level\nscene Game_Final", Game.Output);
    }

    [Fact]
    public void MenuByMouse()
    {
        Game.Load("MainMenu");
        Game.Frames(1);
        GameObject.Find("Menu").SetActive(false); //the pad menu sets every button's sprite each frame
        Input.mousePosition = new Vector3(640, 360, 0);
        Game.Frames(1);
        Assert.Equal("Hover", Game.Sprite("Exit"));
        Input.mousePosition = new Vector3(640, 100, 0);
        Game.Frames(1);
        Assert.Equal("Normal", Game.Sprite("Exit"));
        Input.mousePosition = new Vector3(928, 360, 0);
        Game.Tap(KeyCode.Mouse0);
        Assert.NotNull(GameObject.Find("CreditsCanvas"));
        Game.Tap(KeyCode.Mouse0);
        Assert.Null(GameObject.Find("CreditsCanvas"));
        Input.mousePosition = new Vector3(640, 360, 0);
        Game.Tap(KeyCode.Mouse0);
        Assert.True(Application.isQuitting);
        Input.mousePosition = new Vector3(352, 360, 0);
        Game.Tap(KeyCode.Mouse0);
        Assert.Contains("scene Game_Final\n", Game.Output);
    }

    [Fact]
    public void MenuMusicAndWoodlandAmbience()
    {
        Game.Load("MainMenu");
        Game.Frames(1);
        Assert.EndsWith("Menu: stop\nMenu: play m_menuMusic (loop)\n", Game.Output);
        Game.Load("Game_Final");
        Game.Frames(1);
        Assert.Contains("Ambient: play ambientWoodland (loop)\n", Game.Output);
    }

    [Fact]
    public void GameStart()
    {
        Game.Load("Game_Final");
        Game.Frames(2);
        Transform world = GameObject.Find("WorldSpawner").transform;
        Assert.InRange(GameState.game.WController.GetUsableRegion().x, GameObject.Find("WallLeft").transform.position.x, 0);
        Assert.Equal(17.78f / 19.2f, GameObject.Find("Background(Clone)").transform.localScale.x, 3);
        Assert.Equal(0, GameObject.Find("Fence(Clone)").transform.position.x);
        Assert.Equal(new[] { "WallBottom", "WallLeft", "WallRight", "WallTop" }, Enumerable.Range(0, world.childCount).Select(i => world.GetChild(i).gameObject.name).Where(n => n.StartsWith("Wall")).Distinct().OrderBy(n => n));
        foreach (string resource in new[] { "Stone", "Water", "Wood" })
        {
            Assert.True(Game.Resource(1, resource).position.x < 0);
            Assert.True(Game.Resource(2, resource).position.x >= 0);
        }
        Assert.True(GameObject.Find("Player1(Clone)").transform.position.x < 0);
        Assert.True(GameObject.Find("Player2(Clone)").transform.position.x > 0);
        Assert.Equal("0", Game.Text("Player2HUD(Clone)", "WaterText"));
        Assert.Contains("Music: play resourceMusic (loop)\n", Game.Output);
        Assert.Equal("3", GameObject.Find("TimeHUD(Clone)").GetComponent<Text>().text);
    }

    [Fact]
    public void StageFlow()
    {
        Game.LoadPrepStage();
        Assert.Single(Game.Output.Split('\n'), l => l == "Voices: one shot selreliaIntro" || l == "Voices: one shot mattIntro");
        Assert.Equal("119", GameObject.Find("TimeHUD(Clone)").GetComponent<Text>().text);
        Game.Wait(60);
        Assert.Equal("59", GameObject.Find("TimeHUD(Clone)").GetComponent<Text>().text);
        Assert.DoesNotContain("battleMusic", Game.Output);
        Game.Wait(61);
        Assert.EndsWith("Music: stop\nMusic: play battleMusic (loop)\n", Game.Output);
        foreach (string gone in new[] { "Fence(Clone)", "Stone(Clone)", "Wood(Clone)", "Water(Clone)", "Player1HUD(Clone)", "Player2HUD(Clone)" })
            Assert.Null(GameObject.Find(gone));
        Game.Press(KeyCode.Joystick1Button0);
        Assert.NotNull(GameObject.Find("Attack"));
    }

    [Fact]
    public void MovingAndAiming()
    {
        Game.LoadPrepStage();
        Transform player1 = Game.Player(1).transform, player2 = Game.Player(2).transform;
        Vector3 start1 = player1.position, start2 = player2.position;
        Input.SetAxis("C-Horizontal", -1);
        Game.Wait(0.5f);
        Game.Axis("C-Horizontal", 0);
        Assert.Equal(start1.x - 2, player1.position.x, 2);
        Assert.Contains("Sounds: one shot walking", Game.Output);
        Input.SetAxis("C-Vertical2", 1);
        Game.Wait(0.25f);
        Game.Axis("C-Vertical2", 0);
        Assert.Equal(start2.y - 1, player2.position.y, 2);
        Assert.Equal(start1.y, player1.position.y);
        Game.Axis("C-AimHorizontal", 1);
        Assert.Equal(-90, player1.eulerAngles.z, 2);
        Assert.Equal(3, player1.GetComponent<Animator>().GetInteger("MovementType"));
        Game.Axis("C-AimHorizontal", 0);
        Assert.Equal(1, player1.GetComponent<Animator>().GetInteger("MovementType"));
        Game.Tap(KeyCode.Escape);
        Assert.True(Application.isQuitting);
    }

    [Fact]
    public void Stone()
    {
        Game.LoadPrepStage();
        Game.StandOn(1, "Stone");
        for (int i = 0; i < 4; i++)
            Game.Tap(KeyCode.Joystick1Button0);
        Assert.True(GameObject.Find("StoneTimer(Clone)").GetComponent<Slider>().value > 0.6f);
        Game.Tap(KeyCode.Joystick1Button0);
        Assert.Equal(1, Game.Player(1).GetStone());
        Assert.Equal("1", Game.Text("Player1HUD(Clone)", "StoneText"));
        Assert.Contains("Sounds: one shot collectStone", Game.Output);
        Game.GatheringSetting(1, "m_stoneAddReqInput", 2); //a stone that moves on after 2 stones
        Vector3 stone = Game.Resource(1, "Stone").position;
        for (int i = 0; i < 5; i++)
            Game.Tap(KeyCode.Joystick1Button0);
        Assert.Equal(2, Game.Player(1).GetStone());
        Assert.NotEqual(stone, Game.Resource(1, "Stone").position);
    }

    [Fact]
    public void Wood()
    {
        Game.LoadPrepStage();
        Vector3 wood = Game.StandOn(1, "Wood").position;
        Game.Tap(KeyCode.Joystick1Button0);
        Game.Wait(0.5f);
        Game.Tap(KeyCode.Joystick1Button0);
        Assert.Equal("4", Game.Text("Player1HUD(Clone)", "WoodText"));
        Assert.Contains("Sounds: one shot collectWood", Game.Output);
        Assert.Null(GameObject.Find("WoodTimer(Clone)"));
        Assert.NotEqual(wood, Game.Resource(1, "Wood").position);
    }

    [Fact]
    public void Water()
    {
        Game.LoadPrepStage();
        Vector3 water = Game.StandOn(1, "Water").position;
        Game.Tap(KeyCode.Joystick1Button0);
        Input.SetKey(KeyCode.Joystick1Button0, true);
        Game.Wait(0.85f);
        Assert.True(GameObject.Find("WaterTimer(Clone)").GetComponent<Slider>().value > 0.8f);
        Game.Release(KeyCode.Joystick1Button0);
        Assert.Equal(3, Game.Player(1).GetWater());
        Assert.Contains("Sounds: one shot collectWater", Game.Output);
        Assert.Null(GameObject.Find("WaterTimer(Clone)"));
        Assert.NotEqual(water, Game.Resource(1, "Water").position);
        Game.GatheringSetting(1, "m_waterTimeLimit", 2.0f); //a water that fills in 2 s
        Game.StandOn(1, "Water");
        Game.Tap(KeyCode.Joystick1Button0);
        Input.SetKey(KeyCode.Joystick1Button0, true);
        Game.Wait(1.2f);
        Assert.Equal(0.6f, GameObject.Find("WaterTimer(Clone)").GetComponent<Slider>().value, 1);
    }

    [Fact]
    public void GatheringAndTimeHUDsFlash()
    {
        Game.LoadPrepStage();
        Game.Player(2).IncreaseWood(7);
        Game.Frames(2);
        Text wood = GameObject.Find("Player2HUD(Clone)").transform.FindChild("WoodText").GetComponent<Text>();
        Assert.Equal("7", wood.text);
        Assert.True(wood.color.r < 0.5f);
        Game.Wait(0.5f);
        Assert.Equal(1, wood.color.r);
        Text time = GameObject.Find("TimeHUD(Clone)").GetComponent<Text>();
        Assert.Equal(1, time.color.r);
        while (time.text == "119")
            Game.Frames(1);
        Game.Frames(1);
        Assert.Equal("118", time.text);
        Assert.True(time.color.r < 0.5f);
    }

    [Fact]
    public void BuyingSigils()
    {
        Game.LoadPrepStage();
        PlayerController player = Game.Player(1);
        player.IncreaseWood(15);
        player.IncreaseStone(15);
        player.IncreaseWater(5);
        Game.Tap(KeyCode.Joystick1Button1);
        Game.Tap(KeyCode.Joystick1Button4);
        Game.Tap(KeyCode.Joystick1Button5);
        Assert.Equal((10, 10, 0), (player.GetWood(), player.GetStone(), player.GetWater()));
        Game.Flick("C-AimVertical", -1);
        Assert.Equal((0, 0), (player.GetWood(), player.GetStone()));
        Assert.True(player.GetCombatSystem().CheckAbility(0));
    }

    [Fact]
    public void Combat()
    {
        Game.LoadFightStage();
        Game.Player(1).GetCombatSystem().AddAbility(0);
        Game.Player(2).GetCombatSystem().AddAbility(2);
        Transform attack = Game.Player(1).transform.FindChild("Attack");
        Game.Tap(KeyCode.Joystick1Button0);
        Assert.Contains("yes1\nyes2\n", Game.Output);
        Assert.True(attack.gameObject.activeSelf);
        Game.Wait(0.3f);
        Assert.False(attack.gameObject.activeSelf);
        Game.Flick("C-TriggerL", 1);
        ParticleSystem fire = Game.Player(1).transform.FindChild("Fire").GetComponent<ParticleSystem>();
        Assert.True(fire.isPlaying);
        Game.Wait(2);
        Assert.False(fire.isPlaying);
        Game.Tap(KeyCode.Joystick2Button4);
        Transform player2 = Game.Player(2).transform;
        float start = player2.position.x;
        Input.SetAxis("C-Horizontal2", 1);
        Game.Wait(1);
        Assert.Equal(start + 7, player2.position.x, 1);
        Game.Wait(1.5f);
        start = player2.position.x;
        Game.Wait(1);
        Assert.Equal(start + 4, player2.position.x, 1);
    }

    [Fact]
    public void SoundAndVoiceBanks()
    {
        Game.Load("Game_Final");
        Game.Frames(1);
        foreach (MonoBehaviour bank in new MonoBehaviour[] { GameState.game.MusicController, GameState.game.SoundController, GameState.game.VoiceController })
        {
            foreach (MethodInfo call in bank.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(m => m.Name != "SC_Start" && m.Name != "StopSounds"))
            {
                call.Invoke(bank, null);
                string clip = Game.Output.TrimEnd('\n').Split('\n').Last().Split(' ').Where(w => w != "(loop)").Last();
                Assert.StartsWith(bank.gameObject.name + ":", Game.Output.TrimEnd('\n').Split('\n').Last());
                Assert.StartsWith(clip.TrimEnd('1', '2', '3'), call.Name, StringComparison.OrdinalIgnoreCase);
            }
        }
        for (int i = 0; i < 30; i++)
            GameState.game.VoiceController.MattWin();
        foreach (string line in new[] { "mattWin1", "mattWin2", "mattWin3" })
            Assert.Contains("Voices: one shot " + line + "\n", Game.Output);
    }
}
