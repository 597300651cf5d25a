/*
 * Continue button: on click it loads the scene for the saved NowPoint, or Desert when nothing is
 * saved.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Starter : MonoBehaviour
{
    public int nowPoint;
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(OnClick);
    }

    private void OnClick()
    {
        if (PlayerPrefs.HasKey("NowPoint"))
        {
            nowPoint = PlayerPrefs.GetInt("NowPoint");
            print(nowPoint);
            // Points up to 3 load Desert, 4 to 6 GrassLand and anything higher Forest; for
            // example, point 5 loads GrassLand.
            if (nowPoint <= 3)
            {
                SceneManager.LoadScene("Desert");
            } else if (nowPoint <= 6 && nowPoint > 3)
            {
                SceneManager.LoadScene("GrassLand");
            } else
            {
                SceneManager.LoadScene("Forest");
            }
        } else
        {
            SceneManager.LoadScene("Desert");
        }
    }
}
