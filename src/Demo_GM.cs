/*
 * Shows on-screen key hints. Each Update reads presses and releases of W, S, A, D, both mouse
 * buttons, key 1 and Space. While a key is held, its matching UIImage entry turns grey (180); on
 * release it turns back to white (255). Awake takes the window out of fullscreen and stores the
 * instance in the static Gm, and KeyUPDownchange writes every colour through Gm.
 */
using UnityEngine;
using UnityEngine.UI;

public class Demo_GM : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the instance that woke last; KeyUPDownchange reaches the images only through
    /// this field.
    /// </summary>
    public static Demo_GM Gm;

    /// <summary>
    /// KeyUPDownchange fixes the slot order: 0 W, 1 S, 2 A, 3 D, 4 left mouse, 5 right mouse, 6 key
    /// 1, 7 Space. A key whose slot is at or past Length throws when that key is used.
    /// </summary>
    public Image[] UIImage;
    void Awake()
    {
        Screen.fullScreen = false;
        Gm = this;
    }

    void Update()
    {
        KeyUPDownchange();
    }

    void InitColor()
    {
        for (int i = 0; i < UIImage.Length; i++)
        {
            UIImage[i].color = new Color(255, 255, 255);
        }
    }

    /// <summary>
    /// For W, S, A, D and the mouse buttons, the release check runs before the press check, so a
    /// press and release in the same frame leave the image grey. For key 1 and Space the order is
    /// reversed, so such a frame leaves it white.
    /// </summary>
    public void KeyUPDownchange()
    {
        if (Input.GetKeyUp(KeyCode.A))
        {
            Gm.UIImage[2].color = new Color32(255, 255, 255, 255);
        }

        if (Input.GetKeyUp(KeyCode.D))
        {
            Gm.UIImage[3].color = new Color32(255, 255, 255, 255);
        }

        if (Input.GetKeyUp(KeyCode.W))
        {
            Gm.UIImage[0].color = new Color32(255, 255, 255, 255);
        }

        if (Input.GetKeyUp(KeyCode.S))
        {
            Gm.UIImage[1].color = new Color32(255, 255, 255, 255);
        }

        if (Input.GetKeyDown(KeyCode.A))
        {
            Gm.UIImage[2].color = new Color32(180, 180, 180, 255);
        }

        if (Input.GetKeyDown(KeyCode.D))
        {
            Gm.UIImage[3].color = new Color32(180, 180, 180, 255);
        }

        if (Input.GetKeyDown(KeyCode.W))
        {
            Gm.UIImage[0].color = new Color32(180, 180, 180, 255);
        }

        if (Input.GetKeyDown(KeyCode.S))
        {
            Gm.UIImage[1].color = new Color32(180, 180, 180, 255);
        }

        if (Input.GetKeyUp(KeyCode.Mouse0))
        {
            Gm.UIImage[4].color = new Color32(255, 255, 255, 255);
        }

        if (Input.GetKeyUp(KeyCode.Mouse1))
        {
            Gm.UIImage[5].color = new Color32(255, 255, 255, 255);
        }


        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            Gm.UIImage[4].color = new Color32(180, 180, 180, 255);
        }

        if (Input.GetKeyDown(KeyCode.Mouse1))
        {
            Gm.UIImage[5].color = new Color32(180, 180, 180, 255);
        }

        // 其他

        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            Gm.UIImage[6].color = new Color32(180, 180, 180, 255);
        }

        if (Input.GetKeyUp(KeyCode.Alpha1))
        {
            Gm.UIImage[6].color = new Color32(255, 255, 255, 255);
        }

        if (Input.GetKeyDown(KeyCode.Space))
        {
            Gm.UIImage[7].color = new Color32(180, 180, 180, 255);
        }

        if (Input.GetKeyUp(KeyCode.Space))
        {
            Gm.UIImage[7].color = new Color32(255, 255, 255, 255);
        }
    }

}
