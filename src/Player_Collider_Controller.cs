/*
 * Plays the hit effect when one of three boss attack tags touches the player, then passes that
 * tag's code and a damage amount based on Boss_Controller.boss_Dame to the player controller;
 * other tags are ignored.
 */
using UnityEngine;

public class Player_Collider_Controller : MonoBehaviour {

    public PlayerController player_Control;
    private Animator effect_Ani;

	void Awake () {
        effect_Ani = GetComponent<Animator>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Boss_Nomar_Attack")
        {
            effect_Ani.SetTrigger("Player_Hit_Active");
            player_Control.Add_Dame_Player_Hit_Dame(3, Boss_Controller.boss_Dame);
        }

        if (other.tag == "Boss_Skill_1")
        {
            effect_Ani.SetTrigger("Player_Hit_Active");
            // Skill 1 deals four times the base damage, for example 40 when boss_Dame is 10.
            player_Control.Add_Dame_Player_Hit_Dame(4, Boss_Controller.boss_Dame*4);
        }

        if (other.tag == "Boss_Skill_2")
        {
            effect_Ani.SetTrigger("Player_Hit_Active");
            player_Control.Add_Dame_Player_Hit_Dame(5, Boss_Controller.boss_Dame);
        }
    }
}
