/*
 * Keeps the ball and point balances in static fields, loads them from PlayerPrefs on Awake, and
 * lets UI buttons trade balls for points at fixed rates or claim a one-time like bonus. Each
 * successful trade writes both balances back and saves. Update redraws the labels every frame, so
 * changes made elsewhere through the static fields also show.
 */
using UnityEngine;
using UnityEngine.UI;

public class Buy_Ball_Text : MonoBehaviour {

    public Text total_Ball_Text;
    public Text total_Point_text;

    /// <summary>
    /// Static so other scripts can read or change the balance; missing keys load as 0.
    /// </summary>
    public static int total_Ball;
    public static int total_Point;

    private int like_Score;
    public Text like_Text;

    private void Awake()
    {
        total_Ball = PlayerPrefs.GetInt("TOTAL_BALL");
        total_Ball_Text.text = "" + total_Ball;

        total_Point = PlayerPrefs.GetInt("TOTAL_POINT");
        total_Point_text.text = "" + total_Point;

        like_Score = PlayerPrefs.GetInt("LIKE");
        // LIKE is 0 until the bonus is claimed and 1 afterwards, so the label offers +30 only
        // before claiming.
        if (like_Score <= 0)
        {
            like_Text.text = "+30";
        }
        if (like_Score > 0)
        {
            like_Text.text = "Thanks";
        }
    }

    private void Update()
    {
        total_Ball_Text.text = "" + total_Ball;
        total_Point_text.text = "" + total_Point;
    }


    public void Buy_10_Point()
    {
        // A short balance does nothing: 999 balls leaves both totals unchanged.
        if (total_Ball >= 1000)
        {
            total_Ball = total_Ball - 1000;
            total_Point = total_Point + 20;
            Save_Ball_And_Point();
        }        
    }
    public void Buy_50_Point()
    {
        if (total_Ball >= 4900)
        {
            total_Ball = total_Ball - 4900;
            total_Point = total_Point + 100;
            Save_Ball_And_Point();
        }
    }
    public void Buy_100_Point()
    {
        if (total_Ball >= 9500)
        {
            total_Ball = total_Ball - 9500;
            total_Point = total_Point + 200;
            Save_Ball_And_Point();
        }
    }

    public void Like_30_Point()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.fightinggame");
        // The page opens on every press, but the 30 points are granted only while LIKE is still 0.
        if (like_Score <= 0)
        {
            total_Point = total_Point + 30;
            like_Text.text = "Thanks";
            PlayerPrefs.SetInt("LIKE", 1);
            like_Score = 1;
            Save_Ball_And_Point();
        }
    }

    private void Save_Ball_And_Point()
    {
        total_Ball_Text.text = "" + total_Ball;
        total_Point_text.text = "" + total_Point;
        PlayerPrefs.SetInt("TOTAL_BALL", total_Ball);
        PlayerPrefs.SetInt("TOTAL_POINT", total_Point);
        PlayerPrefs.Save();
    }
}
