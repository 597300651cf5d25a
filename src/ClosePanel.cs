using UnityEngine;
using UnityEngine.UI;

public class ClosePanel : MonoBehaviour
{
    public GameObject parentPanel;
    public GameObject inicialPanel;
    public GameObject createdPanel;
    // Start is called before the first frame update
    void Start()
    {
        // The button sits inside the panel it closes, so its parent is that panel.
        parentPanel = transform.parent.gameObject;
        GetComponent<Button>().onClick.AddListener(DestroyPanel);
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void DestroyPanel()
    {
        // Destroying the parent also removes this button with it.
        Destroy(parentPanel);
        Debug.Log("close success");
    }
}
