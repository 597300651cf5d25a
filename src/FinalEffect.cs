/*
 * Plays the closing light effect once the player holds all six views. While viewGotAlready is 6,
 * the attached Light2D brightens by 0.2 per frame until it reaches 32, then dims by 8 per frame to
 * 0. From then on, every frame it asks SwitchBackGround to switch and LightControl to make the
 * global light white.
 */
using UnityEngine;
using UnityEngine.Experimental.Rendering.Universal;

// 这个类控制最后观看所有视角后的特效
public class FinalEffect : MonoBehaviour
{
    public GameObject player;
    private int typeAlready;
    private bool alreadyShow = false;
    private Light2D light;
    private bool increased = false;
    public GameObject backGround;
    private Light2D globalLight;

    // Start is called before the first frame update
    void Start()
    {
        light = GetComponent<Light2D>();
        player = GameObject.FindWithTag("Player");
        backGround = GameObject.FindWithTag("BackGround");
        globalLight = GameObject.FindWithTag("GlobalLight").GetComponent<Light2D>();
    }

    // Update is called once per frame
    void Update()
    {
        FinalShow();
    }

    // 最后场景亮效果
    private void FinalShow()
    {
        typeAlready = player.transform.GetComponent<PlayerAttributes>().viewGotAlready;
        if (typeAlready == 6)
        {
            if (!alreadyShow && !increased)
            {
                light.enabled = true;
                // Starting from 0 this takes about 160 frames to reach 32; the clamp keeps
                // intensity between 0 and 40.
                light.intensity = Mathf.Clamp(light.intensity + 0.2f, 0f, 40f);
                if (light.intensity >= 32f)
                {
                    increased = true;
                }
            }
            else if (!alreadyShow && increased)
            {
                light.enabled = true;
                // From 32 the fall takes about four frames: 24, 16, 8, 0.
                light.intensity = Mathf.Clamp(light.intensity - 8f, 0f, 40f);
                if (light.intensity <= 0f)
                {
                    alreadyShow = true;
                }
            }
            // Runs on the same frame alreadyShow turns true and on every frame after, so Switch
            // and CollectAll are called repeatedly.
            if (alreadyShow)
            {
                backGround.GetComponent<SwitchBackGround>().Switch();
                globalLight.GetComponent<LightControl>().CollectAll();
            }
        } 
    }
}
