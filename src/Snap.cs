/*
 * Saves a screenshot of the game view to a fixed file each time Z is pressed.
 */
using UnityEngine;

public class Snap : MonoBehaviour
{
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Z))
        {
            Application.CaptureScreenshot(@"C:\Users\oem\Desktop\zrzut.png");
        }
    }
}
