using UnityEngine;

// 管理玩家属性，从而控制特效
public class PlayerAttributes : MonoBehaviour
{
    // 第一个角色默认拥有黑暗视角
    public int viewType;
    public int viewGotAlready = 3;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        ChangeView();

    }

    private void ChangeView()
    {
        if (Input.GetKeyDown(KeyCode.Q))
        {
            // Q cycles from 0 to viewGotAlready - 1; with the default 3 that gives 0, 1, 2, 0.
            viewType = (viewType + 1) % viewGotAlready;
            print(viewType);
        }
        // At six modes the view is fixed at 6 and overrides any Q press in the same frame.
        if (viewGotAlready == 6)
        {
            viewType = 6;
        }
    }
}
