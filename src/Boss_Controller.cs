using UnityEngine;

public class Boss_Controller : MonoBehaviour {

    /// <summary>
    /// The damage of one normal boss attack, static so that the player's hit box reads it.
    /// </summary>
    public static int boss_Dame;
    public int normal_Attack_Dame = 50;

	void Awake () {
        boss_Dame = normal_Attack_Dame;
    }
}
