using UnityEngine;

//判断是否碰到尖刺
public class HurtSenser : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
