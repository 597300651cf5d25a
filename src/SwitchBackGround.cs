using UnityEngine;

public class SwitchBackGround : MonoBehaviour
{
    public Sprite[] backGround;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Always shows the first sprite, so the array needs at least one entry.
    /// </summary>
    public void Switch()
    {
        GetComponent<SpriteRenderer>().sprite = backGround[0];
    }
}
