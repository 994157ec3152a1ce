/*
 * Closes the running application through a public method, then logs a marker value.
 */
using UnityEngine;

public class LeaveGame : MonoBehaviour
{

    public void QuitGame()
    {
        Application.Quit();
        Debug.Log(123);
    }
    
}
