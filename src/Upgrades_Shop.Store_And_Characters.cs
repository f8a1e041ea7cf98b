/*
 * Menu-scene shop script, in part. On Awake it loads the saved DP and ball totals from PlayerPrefs
 * into private counters and shows them as text. The tab and character buttons store the chosen
 * pair or character number in a private field and then call the fusion check or the character
 * page. Each character's level is read from PlayerPrefs by its own key and written into one shared
 * text.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Upgrades_Shop : MonoBehaviour {

    //Canvas
    public GameObject panel_Menu, shop_Canvas, character_Canvas, fusion_Canvas, play_Game_Canvas;
    public GameObject notice_No_Ads_Object, notice_Video_Ads_Object, got_Cheap_Object;
    public GameObject fusion_Animator_Object, button_Fusion_Object, panel_Complete;

    //Shop and character
    public Text total_DP, total_Ball, character_Level_Text;

    //Fusion
    public Text need_Dp_To_Fusion_Text, need_Balls_To_Fusion_Text, fusion_Text;
    public Image need_Fusion_Icon_1, need_Fusion_Icon_2, need_Fusion_Icon_Ani_1, need_Fusion_Icon_Ani_2, fusion_Image;
    /// <summary>
    /// Arrays are allocated at their sizes here so that every slot exists. Under Engine, each empty
    /// slot then gets a placeholder named after its slot, such as fusion_Icon[2].
    /// </summary>
    public Image[] fusion_Character_Selected = new Image[5];
    public Image[] fusion_Main_Image = new Image[2];
    public Button fusion_Button;
    public Button[] fusion_Character_Button = new Button[5];
    public Sprite[] need_Fusion_Icon_Sprite = new Sprite[7];
    public Sprite[] fusion_Icon = new Sprite[5];
    public Sprite[] button_Sprite_Unlock = new Sprite[5];

    /// <summary>
    /// Both start at 0 until a button sets them.
    /// </summary>
    private int fusion_Selected;
    private int number_Character;
    private int need_level_Fusion_1, need_level_Fusion_2, is_Fusion_Unlock;
    private int need_Dp_To_Fusion, need_Balls_To_Fusion;
    private int total_DP_Value, total_Ball_Value;

    private void Awake()
    {
        Set_Shop_Store();
    }

    /// <summary>
    /// Loads the totals that Active_Fusion saves (balls are also saved by Buy_Ball_Text) and shows
    /// them.
    /// </summary>
    private void Set_Shop_Store()
    {
        // A key that was never saved reads 0, so a new player sees 0 and 0. The int counters hold
        // the same numbers that the texts show.
        total_DP_Value = PlayerPrefs.GetInt("TOTAL_DP");
        total_DP.text = "" + total_DP_Value;
        total_Ball_Value = PlayerPrefs.GetInt("TOTAL_BALL");
        total_Ball.text = "" + total_Ball_Value;
    }

    private void Resert_Got_Cheap()
    {
        got_Cheap_Object.SetActive(false);
    }

    /// <summary>
    /// The five fusion tabs: pair 1 to 5.
    /// </summary>
    public void Select_Fusion(int number_Fusion)
    {
        // Check_Fusion takes no argument, so the chosen pair is handed over in fusion_Selected,
        // which must be set first.
        fusion_Selected = number_Fusion;
        Check_Fusion();
    }

    /// <summary>
    /// The character buttons: character 1 to 9, in the order of Open_Upgrades_Character.
    /// </summary>
    public void Select_Character(int number)
    {
        // For example, Select_Character 8 stores 8 before the character page opens.
        number_Character = number;
        Open_Upgrades_Character();
    }

    // Each shows the character's level, 0 until the character is had.
    private void Add_Goku_Abbility() { Show_Character_Level("GOKU_LEVEL"); }
    private void Add_Vegita_Abbility() { Show_Character_Level("VEGITA_LEVEL"); }
    private void Add_Futune_Trunks_Abbility() { Show_Character_Level("TRUNKS_LEVEL"); }
    private void Add_Gohan_Abbility() { Show_Character_Level("GOHAN_LEVEL"); }
    private void Add_Black_Gok_Abbility() { Show_Character_Level("B_GOK_LEVEL"); }
    private void Add_Jjren_Abbility() { Show_Character_Level("JJREN_LEVEL"); }
    private void Add_Veto_Abbility() { Show_Character_Level("VETO_SAIYA_LEVEL"); }
    private void Add_Bloly_Abbility() { Show_Character_Level("BLOLY_LEVEL"); }
    private void Add_Gota_Abbility() { Show_Character_Level("GOTA_SAIYA_LEVEL"); }

    /// <summary>
    /// With BLOLY_LEVEL saved as 12, the text reads "12". All nine characters share this one text,
    /// so each call overwrites the last.
    /// </summary>
    private void Show_Character_Level(string level_Key)
    {
        character_Level_Text.text = "" + PlayerPrefs.GetInt(level_Key);
    }
}
