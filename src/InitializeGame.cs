/*
 * Unity component whose LoadGame switches to the MainMenu scene, logging markers around the call.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class InitializeGame : MonoBehaviour
{
    void Start()
    {

    }

    private void Update()
    {

    }

    public void LoadGame()
    {
        print("1");
        SceneManager.LoadScene("MainMenu");
        // This still prints, because LoadScene finishes loading only on the next frame.
        print("2");
    }
}
