/*
 * Drives the menu screens of the upgrade shop, where each Open_ method shows one screen and hides
 * the rest. The fusion screen compares saved character levels and the DP and ball totals against a
 * fixed cost for each fusion choice. Check_Fusion reads fusion_Selected and fills in the two
 * required characters, their icons, the cost and the saved unlock flag. It then sets the fusion
 * button to usable, locked or Max. Active_Fusion spends the cost, stores the new unlock and level
 * keys, and calls Check_Fusion again so the screen shows the result.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Upgrades_Shop : MonoBehaviour {

    /// <summary>
    /// Expects fusion_Selected in 1 to 5; any other value skips the switch and leaves the costs,
    /// icons and unlock flag from the previous call for the checks below. The selection tint and
    /// button arrays are indexed 0 to 4, so each needs at least five entries.
    /// </summary>
    private void Check_Fusion()
    {
        switch (fusion_Selected)
        {
            // Each case lights its own tab at full colour, greys the other four, and disables its
            // own button so the active choice cannot be picked again while the others stay
            // clickable.
            case 1:                
                need_level_Fusion_1 = PlayerPrefs.GetInt("GOKU_LEVEL");
                need_level_Fusion_2 = PlayerPrefs.GetInt("VEGITA_LEVEL");
                // need_Fusion_Icon_Sprite order as used by the cases: 0 and 1 for the GOKU and
                // VEGITA pair, 2 and 3 for TRUNKS and GOHAN, 4 for B_GOK, 5 for JJREN and 6 for
                // BLOLY.
                need_Fusion_Icon_1.sprite = need_Fusion_Icon_Sprite[0];
                need_Fusion_Icon_2.sprite = need_Fusion_Icon_Sprite[1];
                need_Fusion_Icon_Ani_1.sprite = need_Fusion_Icon_Sprite[0];
                need_Fusion_Icon_Ani_2.sprite = need_Fusion_Icon_Sprite[1];
                // A missing key reads as 0, so a fusion never performed counts as locked.
                is_Fusion_Unlock = PlayerPrefs.GetInt("VETO_UNLOCK");

                //UI Check                
                fusion_Character_Selected[0].color = new Color(1, 1, 1, 1);
                fusion_Character_Selected[1].color = new Color(0.5f, 0.5f, 0.5f, 1);
                fusion_Character_Selected[2].color = new Color(0.5f, 0.5f, 0.5f, 1);
                fusion_Character_Selected[3].color = new Color(0.5f, 0.5f, 0.5f, 1);
                fusion_Character_Selected[4].color = new Color(0.5f, 0.5f, 0.5f, 1);

                fusion_Character_Button[0].enabled = false;
                fusion_Character_Button[1].enabled = true;
                fusion_Character_Button[2].enabled = true;
                fusion_Character_Button[3].enabled = true;
                fusion_Character_Button[4].enabled = true;

                // Both main images show the same icon, indexed by fusion_Selected minus one.
                fusion_Main_Image[0].sprite = fusion_Icon[0];
                fusion_Main_Image[1].sprite = fusion_Icon[0];

                //Fusion Cost
                need_Dp_To_Fusion = 15000;
                need_Balls_To_Fusion = 30000;

                break;

            // Uses the same levels and cost as case 1 but a different unlock key, so the two
            // fusions are unlocked separately.
            case 2:
                need_level_Fusion_1 = PlayerPrefs.GetInt("GOKU_LEVEL");
                need_level_Fusion_2 = PlayerPrefs.GetInt("VEGITA_LEVEL");
                need_Fusion_Icon_1.sprite = need_Fusion_Icon_Sprite[0];
                need_Fusion_Icon_2.sprite = need_Fusion_Icon_Sprite[1];
                need_Fusion_Icon_Ani_1.sprite = need_Fusion_Icon_Sprite[0];
                need_Fusion_Icon_Ani_2.sprite = need_Fusion_Icon_Sprite[1];
                is_Fusion_Unlock = PlayerPrefs.GetInt("GOTA_UNLOCK");

                //UI Check
                fusion_Character_Selected[0].color = new Color(0.5f, 0.5f, 0.5f, 1);
                fusion_Character_Selected[1].color = new Color(1, 1, 1, 1);
                fusion_Character_Selected[2].color = new Color(0.5f, 0.5f, 0.5f, 1);
                fusion_Character_Selected[3].color = new Color(0.5f, 0.5f, 0.5f, 1);
                fusion_Character_Selected[4].color = new Color(0.5f, 0.5f, 0.5f, 1);

                fusion_Character_Button[0].enabled = true;
                fusion_Character_Button[1].enabled = false;
                fusion_Character_Button[2].enabled = true;
                fusion_Character_Button[3].enabled = true;
                fusion_Character_Button[4].enabled = true;

                fusion_Main_Image[0].sprite = fusion_Icon[1];
                fusion_Main_Image[1].sprite = fusion_Icon[1];

                //Fusion Cost
                need_Dp_To_Fusion = 15000;
                need_Balls_To_Fusion = 30000;

                break;

            case 3:
                need_level_Fusion_1 = PlayerPrefs.GetInt("TRUNKS_LEVEL");
                need_level_Fusion_2 = PlayerPrefs.GetInt("GOHAN_LEVEL");
                need_Fusion_Icon_1.sprite = need_Fusion_Icon_Sprite[2];
                need_Fusion_Icon_2.sprite = need_Fusion_Icon_Sprite[3];
                need_Fusion_Icon_Ani_1.sprite = need_Fusion_Icon_Sprite[2];
                need_Fusion_Icon_Ani_2.sprite = need_Fusion_Icon_Sprite[3];
                is_Fusion_Unlock = PlayerPrefs.GetInt("TRUHAN_UNLOCK");

                //UI Check
                fusion_Character_Selected[0].color = new Color(0.5f, 0.5f, 0.5f, 1);
                fusion_Character_Selected[1].color = new Color(0.5f, 0.5f, 0.5f, 1);
                fusion_Character_Selected[2].color = new Color(1, 1, 1, 1);
                fusion_Character_Selected[3].color = new Color(0.5f, 0.5f, 0.5f, 1);
                fusion_Character_Selected[4].color = new Color(0.5f, 0.5f, 0.5f, 1);

                fusion_Character_Button[0].enabled = true;
                fusion_Character_Button[1].enabled = true;
                fusion_Character_Button[2].enabled = false;
                fusion_Character_Button[3].enabled = true;
                fusion_Character_Button[4].enabled = true;

                fusion_Main_Image[0].sprite = fusion_Icon[2];
                fusion_Main_Image[1].sprite = fusion_Icon[2];

                //Fusion Cost
                need_Dp_To_Fusion = 15000;
                need_Balls_To_Fusion = 30000;

                break;

            // Cases 4 and 5 cost more: 30000 DP and 70000 balls instead of 15000 and 30000.
            case 4:
                need_level_Fusion_1 = PlayerPrefs.GetInt("B_GOK_LEVEL");
                need_level_Fusion_2 = PlayerPrefs.GetInt("BLOLY_LEVEL");
                need_Fusion_Icon_1.sprite = need_Fusion_Icon_Sprite[4];
                need_Fusion_Icon_2.sprite = need_Fusion_Icon_Sprite[6];
                need_Fusion_Icon_Ani_1.sprite = need_Fusion_Icon_Sprite[4];
                need_Fusion_Icon_Ani_2.sprite = need_Fusion_Icon_Sprite[6];
                is_Fusion_Unlock = PlayerPrefs.GetInt("GOLY_UNLOCK");

                //UI Check
                fusion_Character_Selected[0].color = new Color(0.5f, 0.5f, 0.5f, 1);
                fusion_Character_Selected[1].color = new Color(0.5f, 0.5f, 0.5f, 1);
                fusion_Character_Selected[2].color = new Color(0.5f, 0.5f, 0.5f, 1);
                fusion_Character_Selected[3].color = new Color(1, 1, 1, 1);
                fusion_Character_Selected[4].color = new Color(0.5f, 0.5f, 0.5f, 1);

                fusion_Character_Button[0].enabled = true;
                fusion_Character_Button[1].enabled = true;
                fusion_Character_Button[2].enabled = true;
                fusion_Character_Button[3].enabled = false;
                fusion_Character_Button[4].enabled = true;

                fusion_Main_Image[0].sprite = fusion_Icon[3];
                fusion_Main_Image[1].sprite = fusion_Icon[3];

                //Fusion Cost
                need_Dp_To_Fusion = 30000;
                need_Balls_To_Fusion = 70000;

                break;

            // Shares B_GOK_LEVEL with case 4, so raising that character counts toward both
            // fusions.
            case 5:
                need_level_Fusion_1 = PlayerPrefs.GetInt("B_GOK_LEVEL");
                need_level_Fusion_2 = PlayerPrefs.GetInt("JJREN_LEVEL");
                need_Fusion_Icon_1.sprite = need_Fusion_Icon_Sprite[4];
                need_Fusion_Icon_2.sprite = need_Fusion_Icon_Sprite[5];
                need_Fusion_Icon_Ani_1.sprite = need_Fusion_Icon_Sprite[4];
                need_Fusion_Icon_Ani_2.sprite = need_Fusion_Icon_Sprite[5];
                is_Fusion_Unlock = PlayerPrefs.GetInt("GOREN_UNLOCK");

                //UI Check
                fusion_Character_Selected[0].color = new Color(0.5f, 0.5f, 0.5f, 1);
                fusion_Character_Selected[1].color = new Color(0.5f, 0.5f, 0.5f, 1);
                fusion_Character_Selected[2].color = new Color(0.5f, 0.5f, 0.5f, 1);
                fusion_Character_Selected[3].color = new Color(0.5f, 0.5f, 0.5f, 1);
                fusion_Character_Selected[4].color = new Color(1, 1, 1, 1);

                fusion_Character_Button[0].enabled = true;
                fusion_Character_Button[1].enabled = true;
                fusion_Character_Button[2].enabled = true;
                fusion_Character_Button[3].enabled = true;
                fusion_Character_Button[4].enabled = false;

                fusion_Main_Image[0].sprite = fusion_Icon[4];
                fusion_Main_Image[1].sprite = fusion_Icon[4];

                //Fusion Cost
                need_Dp_To_Fusion = 30000;
                need_Balls_To_Fusion = 70000;

                break;
        }

        // The cost labels are set after the switch so they match whichever case ran.
        need_Dp_To_Fusion_Text.text = "" + need_Dp_To_Fusion;
        need_Balls_To_Fusion_Text.text = "" + need_Balls_To_Fusion;

        //Check and unlock button
        if (is_Fusion_Unlock == 0)
        {
            // Hides the completed panel, which the unlocked branch below shows.
            panel_Complete.SetActive(false);
            if (need_level_Fusion_1 >= 25 && need_level_Fusion_2 >= 25)
            {
                if (total_DP_Value >= need_Dp_To_Fusion && total_Ball_Value >= need_Balls_To_Fusion)
                {
                    button_Fusion_Object.SetActive(true);
                    fusion_Button.enabled = true;
                    fusion_Image.sprite = button_Sprite_Unlock[2];
                    fusion_Text.text = "Fusion";
                }
                else
                {
                    button_Fusion_Object.SetActive(false);
                    fusion_Button.enabled = false;
                    fusion_Image.sprite = button_Sprite_Unlock[3];
                    fusion_Text.text = "Fusion";
                }
            }
            else
            {
                button_Fusion_Object.SetActive(false);
                fusion_Button.enabled = false;
                fusion_Image.sprite = button_Sprite_Unlock[3];
                fusion_Text.text = "Fusion";
            }
        }

        // Flag values other than 0 and 1 match neither branch and leave the button as the previous
        // call set it.
        if (is_Fusion_Unlock == 1)
        {
            panel_Complete.SetActive(true);
            // Only the button component is disabled here; button_Fusion_Object keeps whatever
            // active state it had.
            fusion_Button.enabled = false;
            fusion_Image.sprite = button_Sprite_Unlock[4];
            fusion_Text.text = "Max";
        }
    }

    /// <summary>
    /// Subtracts the cost without checking the balances or levels, so it must only be called after
    /// Check_Fusion has enabled the button for the current fusion_Selected.
    /// </summary>
    public void Active_Fusion()
    {        
        total_DP_Value = total_DP_Value - need_Dp_To_Fusion;
        total_DP.text = "" + total_DP_Value;
        total_Ball_Value = total_Ball_Value - need_Balls_To_Fusion;
        total_Ball.text = "" + total_Ball_Value;
        // Starts the fusion animation; Open_Fusion and End_All_Canvas hide this object again.
        fusion_Animator_Object.SetActive(true);

        is_Fusion_Unlock = 1;

        // Uses the same fusion_Selected the cost was computed for. Each case stores a starting
        // level of 1 and the unlock flag under that fusion's own keys.
        switch (fusion_Selected)
        {
            case 1:                
                PlayerPrefs.SetInt("VETO_SAIYA_LEVEL", 1);
                PlayerPrefs.SetInt("VETO_UNLOCK", is_Fusion_Unlock);                
                break;
            case 2:
                PlayerPrefs.SetInt("GOTA_SAIYA_LEVEL", 1);
                PlayerPrefs.SetInt("GOTA_UNLOCK", is_Fusion_Unlock);
                break;
            case 3:
                PlayerPrefs.SetInt("TRUHAN_SAIYA_LEVEL", 1);
                PlayerPrefs.SetInt("TRUHAN_UNLOCK", is_Fusion_Unlock);
                break;
            case 4:
                PlayerPrefs.SetInt("GOLY_SAIYA_LEVEL", 1);
                PlayerPrefs.SetInt("GOLY_UNLOCK", is_Fusion_Unlock);
                break;
            case 5:
                PlayerPrefs.SetInt("GOREN_SAIYA_LEVEL", 1);
                PlayerPrefs.SetInt("GOREN_UNLOCK", is_Fusion_Unlock);
                break;
        }

        // TOTAL_BALL is the same key Buy_Ball_Text loads its ball balance from, so the spent balls
        // carry over there the next time that script reads PlayerPrefs.
        PlayerPrefs.SetInt("TOTAL_DP", total_DP_Value);
        PlayerPrefs.SetInt("TOTAL_BALL", total_Ball_Value);

        // Runs after the SetInt calls so that its GetInt of the unlock key already reads 1 and the
        // button switches to Max; PlayerPrefs.Save then persists everything.
        Check_Fusion();
        PlayerPrefs.Save();               
    }

    /// <summary>
    /// Each screen method below turns panel_Menu on and shows at most one canvas or notice, hiding
    /// the others.
    /// </summary>
    public void Open_Shop_Game()
    {
        panel_Menu.SetActive(true);
        shop_Canvas.SetActive(true);
        character_Canvas.SetActive(false);
        fusion_Canvas.SetActive(false);
        play_Game_Canvas.SetActive(false);
        // The shop contents are refreshed each time the screen opens, after its canvas is
        // activated.
        Set_Shop_Store();
        Resert_Got_Cheap();

        notice_No_Ads_Object.SetActive(false);
        notice_Video_Ads_Object.SetActive(false);
    }

    public void Open_Upgrades_Character()
    {
        panel_Menu.SetActive(true);
        shop_Canvas.SetActive(false);
        character_Canvas.SetActive(true);
        fusion_Canvas.SetActive(false);
        play_Game_Canvas.SetActive(false);

        notice_No_Ads_Object.SetActive(false);
        notice_Video_Ads_Object.SetActive(false);

        // number_Character 1 to 9 selects which character's abilities fill the upgrade screen; any
        // other value leaves the screen as it was.
        switch (number_Character)
        {
            case 1:

                Add_Goku_Abbility();

                break;

            case 2:

                Add_Vegita_Abbility();

                break;

            case 3:

                Add_Futune_Trunks_Abbility();

                break;

            case 4:

                Add_Gohan_Abbility();

                break;

            case 5:

                Add_Black_Gok_Abbility();

                break;

            case 6:

                Add_Jjren_Abbility();

                break;

            case 7:

                Add_Veto_Abbility();

                break;

            case 8:

                Add_Bloly_Abbility();

                break;

            case 9:

                Add_Gota_Abbility();

                break;

            default:

                break;

        }
    }

    public void Open_Fusion()
    {
        panel_Menu.SetActive(true);
        shop_Canvas.SetActive(false);
        character_Canvas.SetActive(false);
        fusion_Canvas.SetActive(true);
        play_Game_Canvas.SetActive(false);

        // Always reopens on the first fusion and hides any leftover animation from an earlier
        // Active_Fusion.
        fusion_Selected = 1;
        Check_Fusion();
        fusion_Animator_Object.SetActive(false);

        notice_No_Ads_Object.SetActive(false);
        notice_Video_Ads_Object.SetActive(false);
    }

    public void Open_Play_Game()
    {
        panel_Menu.SetActive(true);
        shop_Canvas.SetActive(false);
        character_Canvas.SetActive(false);
        fusion_Canvas.SetActive(false);
        play_Game_Canvas.SetActive(true);

        // Re-evaluates the fusion state for the current fusion_Selected without resetting it, so
        // whichever fusion was last viewed is checked.
        Check_Fusion();

        notice_No_Ads_Object.SetActive(false);
        notice_Video_Ads_Object.SetActive(false);
    }

    /// <summary>
    /// Both notice methods hide every canvas but keep panel_Menu on, showing only their own notice.
    /// </summary>
    public void Open_No_Ads_Notice()
    {
        panel_Menu.SetActive(true);
        shop_Canvas.SetActive(false);
        character_Canvas.SetActive(false);
        fusion_Canvas.SetActive(false);
        play_Game_Canvas.SetActive(false);

        notice_No_Ads_Object.SetActive(true);
        notice_Video_Ads_Object.SetActive(false);
    }

    public void Open_Video_Ads_Notice()
    {
        panel_Menu.SetActive(true);
        shop_Canvas.SetActive(false);
        character_Canvas.SetActive(false);
        fusion_Canvas.SetActive(false);
        play_Game_Canvas.SetActive(false);

        notice_No_Ads_Object.SetActive(false);
        notice_Video_Ads_Object.SetActive(true);
    }

    /// <summary>
    /// Closes the menu entirely, including the fusion animation, which the other screen methods
    /// apart from Open_Fusion leave as it is.
    /// </summary>
    public void End_All_Canvas()
    {
        panel_Menu.SetActive(false);
        shop_Canvas.SetActive(false);
        character_Canvas.SetActive(false);
        fusion_Canvas.SetActive(false);
        play_Game_Canvas.SetActive(false);
        fusion_Animator_Object.SetActive(false);

        notice_No_Ads_Object.SetActive(false);
        notice_Video_Ads_Object.SetActive(false);
    }
}
