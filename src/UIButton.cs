using UnityEngine;
using UnityEngine.SceneManagement;

public class UIButton : MonoBehaviour
{
    /// <summary>
    /// Time.timeScale is not reset by a scene load, so a scene left while paused would start frozen
    /// without this.
    /// </summary>
    void Awake()
    {
        Time.timeScale = 1f;
    }

    public void PlayAgain() // Hàm chơi tiếp Game
    {
        // This reloads the current scene by its build index, so the scene must be in the build
        // list.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    public void ReturnHome() //Hàm quay lại MainMenu
    {
        // Scene names here must match scenes in the build list, or the load fails at runtime.
        SceneManager.LoadScene("Menu");
    }

    public void Google() //Hàm kết nối google
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelteTec.GodOfStickMan3");
    }

    public void FaceBook() //Hàm kết nối facebook
    {
        Application.OpenURL("https://www.facebook.com");
    }
    public void Load_Level_Game() //Load Scene Level
    {
        SceneManager.LoadScene("Level");
    }
    public void Z_Menu_Planet_Exploy() //Quay lại từ phần nhận giamond
    {
        SceneManager.LoadScene("Z_Menu_Earn_Ball");
    }
}
