using UnityEngine;

public class PlayerController : MonoBehaviour {

    public int player_Health = 1000;
    private Animator player_Ani;

	void Awake () {
        player_Ani = GetComponent<Animator>();
    }

    /// <summary>
    /// Takes one boss hit: the damage comes off the health, and the kind of hit (3 normal attack,
    /// 4 skill 1, 5 skill 2) picks the hurt reaction on the player's Animator.
    /// </summary>
    public void Add_Dame_Player_Hit_Dame(int hit_Type, int dame)
    {
        player_Health = player_Health - dame;
        player_Ani.SetInteger("Player_Hit_Type", hit_Type);
    }
}
