/*
 * Colours the attached Light2D each frame from the player's viewType until viewGotAlready reaches
 * 6. Views 0 to 2 give black, 3 red, 4 green and 5 blue. Once all six views are held, Update stops
 * recolouring, and FinalEffect sets white through CollectAll.
 */
using UnityEngine;
using UnityEngine.Experimental.Rendering.Universal;

//用以控制全局光，因为灯光在Main Carmera 下面是小子物体
public class LightControl : MonoBehaviour
{
    public GameObject player;
    private PlayerAttributes attributes;
    private Light2D light;

    // Start is called before the first frame update
    void Start()
    {
        light = GetComponent<Light2D>();
    }

    // Update is called once per frame
    void Update()
    {
        player = GameObject.FindWithTag("Player");
        attributes = player.GetComponent<PlayerAttributes>();
        // At 6 the colour is left to outside CollectAll calls.
        if (attributes.viewGotAlready != 6)
        {
            ViewChange();
        }
    }

    private void ViewChange()
    {
        // Values outside 0 to 6 leave the colour unchanged.
        switch (attributes.viewType)
        {
            case 0:
                light.color = Color.black;
                break;
            case 1:
                light.color = Color.black;
                break;
            case 2:
                light.color = Color.black;
                break;
            case 3:
                light.color = Color.red;
                break;
            case 4:
                light.color = Color.green;
                break;
            case 5:
                light.color = Color.blue;
                break;
            case 6:
                CollectAll();
                break;
        }
    }

    // 当提前多捡到几个发光球的时候触发这个函数，使得重复两次。
    public void CollectAll()
    {
        // Public so FinalEffect can set white every frame after its final show.
        light.color = Color.white;
    }
}
