/*
 * Drives the game scripts through Engine. Each test clears PlayerPrefs, seeds keys and loads a
 * scene so that Awake and Start run. It then calls methods by name on every script, as the buttons
 * and frames would, and checks texts, saved keys, enabled flags or positions. Engine, SceneManager
 * and PlayerPrefs hold static state, so the tests run one at a time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts and PlayerPrefs are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds its scene through the example's Engine and calls the scripts as the engine and
/// the buttons do.
/// </summary>
public class Job_Tests
{
    public Job_Tests()
    {
        // DeleteAll replaces the in-memory store with an empty, non-null one, so PlayerPrefs.txt
        // is not read afterwards. Tests see only the values they seed.
        PlayerPrefs.DeleteAll();
    }

    /// <summary>
    /// The prefs are set before the load so that Awake and Start read them. The method returns the
    /// first T among the root objects.
    /// </summary>
    private static T Load<T>(string scene_Name, params (string key, int value)[] prefs)
    {
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        Engine.Load(scene_Name);
        return Find<T>();
    }

    /// <summary>
    /// First throws if no root object carries a T.
    /// </summary>
    private static T Find<T>() =>
        SceneManager.GetActiveScene().GetRootGameObjects().SelectMany(o => o.GetComponents<T>()).First();

    [Fact]
    public void Earn_Ball_Shows_Saved_Totals_And_Buys_A_Pack()
    {
        // With LIKE unset, the like text is expected to read "+30".
        var screen = Load<Buy_Ball_Text>("Z_Menu_Earn_Ball", ("TOTAL_BALL", 1500), ("TOTAL_POINT", 5));
        Assert.Equal(("1500", "5", "+30"), (screen.total_Ball_Text.text, screen.total_Point_text.text, screen.like_Text.text));
        // One pack is expected to cost 1000 balls for 20 points: 1500 becomes 500, and 5 becomes
        // 25.
        Engine.Call("Buy_10_Point");
        Assert.Equal(("500", "25"), (screen.total_Ball_Text.text, screen.total_Point_text.text));
        Assert.Equal((500, 25), (PlayerPrefs.GetInt("TOTAL_BALL"), PlayerPrefs.GetInt("TOTAL_POINT")));
    }

    [Fact]
    public void Earn_Ball_Pack_With_Too_Few_Balls_Changes_And_Saves_Nothing()
    {
        var screen = Load<Buy_Ball_Text>("Z_Menu_Earn_Ball", ("TOTAL_BALL", 999));
        // The store is cleared after the load, so the final 0 proves nothing was saved; a saved
        // 999 would read back 999.
        PlayerPrefs.DeleteAll();
        Engine.Call("Buy_10_Point");
        Assert.Equal(("999", "0"), (screen.total_Ball_Text.text, screen.total_Point_text.text));
        Assert.Equal(0, PlayerPrefs.GetInt("TOTAL_BALL"));
    }

    [Fact]
    public void Like_Reward_Pays_30_Once_Then_Shows_Thanks()
    {
        Load<Buy_Ball_Text>("Z_Menu_Earn_Ball");
        Engine.Call("Like_30_Point");
        // The reload reads the LIKE key from the first payout, so the second call must add nothing
        // and points stay at 30.
        var screen = Load<Buy_Ball_Text>("Z_Menu_Earn_Ball");
        Assert.Equal("Thanks", screen.like_Text.text);
        Engine.Call("Like_30_Point");
        Assert.Equal("30", screen.total_Point_text.text);
        Assert.Equal((30, 1), (PlayerPrefs.GetInt("TOTAL_POINT"), PlayerPrefs.GetInt("LIKE")));
    }

    [Fact]
    public void Level_Next_And_Back_Leave_Exactly_The_Right_Page()
    {
        var level = Load<Next_Back_Level_Canvas>("Level");
        Canvas[] pages = { level.first_Canvas, level.secon_Canvas, level.thir_Canvas, level.forts_Canvas, level.five_Canvas,
            level.six_Canvas, level.sevent_Canvas, level.eght_Canvas, level.nigh_Canvas };
        // For n = 1, Next_Canvas_Level_1 must leave only the second page enabled, and
        // Back_Canvas_Level_2 only the first.
        for (int n = 1; n <= 8; n++)
        {
            Engine.Call("Next_Canvas_Level_" + n);
            Assert.Equal(new[] { pages[n] }, pages.Where(p => p.enabled));
            Engine.Call("Back_Canvas_Level_" + (n + 1));
            Assert.Equal(new[] { pages[n - 1] }, pages.Where(p => p.enabled));
        }
    }

    [Fact]
    public void Buttons_Load_Their_Scenes_And_Awake_Resets_Time_Scale()
    {
        // Zeroed so that the check after the load shows a script set it back to 1 while the scene
        // loaded.
        Time.timeScale = 0;
        Engine.Load("Level");
        Assert.Equal(1f, Time.timeScale);
        var level = SceneManager.GetActiveScene();
        // PlayAgain must load a new Scene object with the same name.
        Engine.Call("PlayAgain");
        Assert.NotSame(level, SceneManager.GetActiveScene());
        Assert.Equal("Level", SceneManager.GetActiveScene().name);
        foreach (var (button, scene) in new[] { ("ReturnHome", "Menu"), ("Z_Menu_Planet_Exploy", "Z_Menu_Earn_Ball"), ("Load_Level_Game", "Level") })
        {
            Engine.Call(button);
            Assert.Equal(scene, SceneManager.GetActiveScene().name);
        }
    }

    private static float Distance(Vector3 a, Vector3 b) =>
        MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

    [Fact]
    public void Camera_Shakes_Within_Its_Power_Then_Rests()
    {
        // Build_Scene put the camera at (0, 0, -10).
        var camera = Load<CameraShaker>("Fight").transform;
        var rest = camera.localPosition;
        Engine.Call("Begin_Camera_Shaker", "0.5", "0.95", "1");
        var moved = false;
        for (int frame = 0; frame < 10; frame++)
        {
            Engine.Call("Update");
            // The bound matches the first argument, 0.5, with a small float allowance. Ten frames
            // of 0.1 s add up to one second.
            Assert.InRange(Distance(camera.localPosition, rest), 0, 0.5001f);
            moved |= Distance(camera.localPosition, rest) > 0;
        }
        Assert.True(moved);
        // The eleventh Update must find the camera back exactly at rest.
        Engine.Call("Update");
        Assert.Equal(rest, camera.localPosition);
    }

    [Fact]
    public void End_Camera_Shaker_Ends_A_Shake_Within_Two_Frames()
    {
        var camera = Load<CameraShaker>("Fight").transform;
        var rest = camera.localPosition;
        Engine.Call("Begin_Camera_Shaker", "0.5", "100", "1");
        Engine.Call("Update");
        // Stopped after one frame, the camera must be back at rest two frames later.
        Engine.Call("End_Camera_Shaker");
        Engine.Call("Update");
        Engine.Call("Update");
        Assert.Equal(rest, camera.localPosition);
    }

    [Fact]
    public void Boss_Normal_Attack_Lowers_Health_By_Boss_Dame_And_Plays_Hit()
    {
        // Zeroed so that the first check proves Awake copied normal_Attack_Dame into it.
        Boss_Controller.boss_Dame = 0;
        var player = Load<PlayerController>("Fight");
        int health = player.player_Health;
        // Engine passes a collider tagged Boss_Nomar_Attack to every script that has
        // OnTriggerEnter2D.
        Engine.Call("OnTriggerEnter2D", "Boss_Nomar_Attack");
        Assert.Equal(Find<Boss_Controller>().normal_Attack_Dame, Boss_Controller.boss_Dame);
        Assert.Equal(health - Boss_Controller.boss_Dame, player.player_Health);
        Assert.True(Find<Player_Collider_Controller>().GetComponent<Animator>().GetBool("Player_Hit_Active"));
    }

    [Fact]
    public void Boss_Skill_1_Deals_Four_Times_And_Other_Tags_Nothing()
    {
        var player = Load<PlayerController>("Fight");
        // boss_Dame is already set by Awake here: with 50, the expected health is 1000 - 200 =
        // 800. The Wall tag must change nothing.
        int health = player.player_Health - 4 * Boss_Controller.boss_Dame;
        Engine.Call("OnTriggerEnter2D", "Boss_Skill_1");
        Engine.Call("OnTriggerEnter2D", "Wall");
        Assert.Equal(health, player.player_Health);
    }

    [Fact]
    public void Menu_Open_Methods_Show_Their_Canvas_Alone()
    {
        var shop = Load<Upgrades_Shop>("Menu");
        GameObject[] canvases = { shop.shop_Canvas, shop.character_Canvas, shop.fusion_Canvas, shop.play_Game_Canvas,
            shop.notice_No_Ads_Object, shop.notice_Video_Ads_Object };
        string[] opens = { "Open_Shop_Game", "Open_Upgrades_Character", "Open_Fusion", "Open_Play_Game",
            "Open_No_Ads_Notice", "Open_Video_Ads_Notice" };
        for (int i = 0; i < opens.Length; i++)
        {
            Engine.Call(opens[i]);
            // Each open must show its own object and hide the other five.
            Assert.Equal(new[] { canvases[i] }, canvases.Where(c => c.activeSelf));
        }
        Engine.Call("End_All_Canvas");
        // End_All_Canvas must also hide panel_Menu.
        Assert.DoesNotContain(canvases.Append(shop.panel_Menu), c => c.activeSelf);
    }

    [Fact]
    public void Shop_Shows_Saved_Totals_And_Character_Shows_Its_Level()
    {
        var shop = Load<Upgrades_Shop>("Menu", ("TOTAL_DP", 700), ("TOTAL_BALL", 1200), ("BLOLY_LEVEL", 12));
        Engine.Call("Open_Shop_Game");
        Assert.Equal(("700", "1200", false), (shop.total_DP.text, shop.total_Ball.text, shop.got_Cheap_Object.activeSelf));
        // Character 8 is expected to show BLOLY_LEVEL, seeded as 12.
        Engine.Call("Select_Character", "8");
        Assert.Equal("12", shop.character_Level_Text.text);
    }

    [Fact]
    public void Fusion_With_Levels_And_Funds_Met_Charges_Saves_And_Shows_Max()
    {
        var shop = Load<Upgrades_Shop>("Menu", ("GOKU_LEVEL", 25), ("VEGITA_LEVEL", 25), ("TOTAL_DP", 20000), ("TOTAL_BALL", 30000));
        Engine.Call("Open_Fusion");
        Assert.Same(shop.button_Sprite_Unlock[2], shop.fusion_Image.sprite);
        Engine.Call("Active_Fusion");
        // 20000 DP becoming 5000 and 30000 balls becoming 0 means this fusion costs 15000 DP and
        // 30000 balls.
        Assert.Equal(("5000", "0", "Max"), (shop.total_DP.text, shop.total_Ball.text, shop.fusion_Text.text));
        Assert.Equal((5000, 0, 1, 1), (PlayerPrefs.GetInt("TOTAL_DP"), PlayerPrefs.GetInt("TOTAL_BALL"),
            PlayerPrefs.GetInt("VETO_SAIYA_LEVEL"), PlayerPrefs.GetInt("VETO_UNLOCK")));
    }

    [Fact]
    public void Fusion_Stays_Grey_Under_Level_25_Or_Short_Of_Funds()
    {
        // Each case misses by exactly one: a level of 24, or 29999 balls. The DP is the 15000 the
        // fusion costs.
        foreach (var (level, balls) in new[] { (24, 30000), (25, 29999) })
        {
            var shop = Load<Upgrades_Shop>("Menu", ("GOKU_LEVEL", 25), ("VEGITA_LEVEL", level), ("TOTAL_DP", 15000), ("TOTAL_BALL", balls));
            Engine.Call("Open_Fusion");
            Assert.False(shop.fusion_Button.enabled);
            Assert.Same(shop.button_Sprite_Unlock[3], shop.fusion_Image.sprite);
        }
    }

    [Fact]
    public void Pair_3_Reads_Its_Own_Level_And_Unlock_Keys()
    {
        var shop = Load<Upgrades_Shop>("Menu", ("GOKU_LEVEL", 25), ("VEGITA_LEVEL", 25), ("VETO_UNLOCK", 1),
            ("TRUNKS_LEVEL", 25), ("GOHAN_LEVEL", 24), ("TOTAL_DP", 15000), ("TOTAL_BALL", 30000));
        // The pair 1 keys are all met, but GOHAN_LEVEL 24 must keep pair 3 grey. Its main image
        // must show the third icon.
        Engine.Call("Select_Fusion", "3");
        Assert.Equal(("Fusion", false), (shop.fusion_Text.text, shop.fusion_Button.enabled));
        Assert.Same(shop.fusion_Icon[2], shop.fusion_Main_Image[0].sprite);
    }
}
