using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DeleteStore : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(OnClick);
    }

    private void OnClick()
    {
        // Wipes every saved key, so Starter and Revive fall back to Desert and checkpoint 1.
        PlayerPrefs.DeleteAll();
    }

}
