using UnityEngine;

public class TTTTT : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
        // Logs the local height every frame.
        print(gameObject.transform.localPosition.y);
    }
}
