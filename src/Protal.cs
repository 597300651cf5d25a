using UnityEngine;
using UnityEngine.SceneManagement;

//传送门类
public class Protal : MonoBehaviour
{
    public int sceneNo;


    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    #region 传送门
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Loads the scene by build index for any collider that enters, not only the player.
        SceneManager.LoadScene(sceneNo);

    }
    #endregion
}
