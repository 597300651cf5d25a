using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameStart : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(OnClick);
    }

    private void OnClick()
    {
        // A new game starts fresh: with a save at point 4 or later no Desert checkpoint would spawn the player.
        PlayerPrefs.DeleteAll();
        // The scene name has to match a scene listed in the build settings.
        SceneManager.LoadScene("Desert");
    }
}
