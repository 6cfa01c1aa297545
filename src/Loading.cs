/*
 * Immediately loads the scene named in the static Levelname, or the Menu scene when no name has
 * been set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class Loading : MonoBehaviour
{

    public static string Levelname = string.Empty;

    void Start()
    {


        if (Levelname == string.Empty)
        {

            SceneManager.LoadScene("Menu");
        }
        else

            SceneManager.LoadScene(Levelname);


    }


    // Update is called once per frame
    void Update()
    {

    }
}
