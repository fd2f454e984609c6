/*
 * Derives the scene to load from the object's name on start, so an object named 7 loads scene
 * Level7.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelSelect : MonoBehaviour
{
    public int Number;
    public string ThisLevel;
    void Start()
    {
        Number = int.Parse(gameObject.name);
        ThisLevel = "Level" + Number;
    }

    public void LoadLevel()
    {
        SceneManager.LoadScene(ThisLevel);
    }
}
