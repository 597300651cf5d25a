/*
 * On a button click, instantiates infoPanel, places it at the button's parent and parents it
 * there, keeping the newest copy in createdPanel. Each click adds another panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameInfo : MonoBehaviour
{
    public GameObject infoPanel;
    public GameObject createdPanel;
    // Start is called before the first frame update
    void Start()
    {
        //通过GetComponet组件获取按钮组件进而进行点击事件监听
        GetComponent<Button>().onClick.AddListener(CreatePanel);
    }

    public void CreatePanel()
    {
        createdPanel = Instantiate(infoPanel);
        createdPanel.transform.position = transform.parent.position;
        createdPanel.transform.parent = transform.parent;
        Debug.Log("create success");
    }
}
