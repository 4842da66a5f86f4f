/*
 * Times the retagging and removal of ending-scene corridor tiles. When a corridor tile's trigger
 * is entered by a collider tagged Finish, Update counts time from that entry, retags the tile as
 * Finish after 0.5 s and deactivates it after 2.5 s.
 */
using UnityEngine;

public class RQ_TEMP_EndingSceneTileController : MonoBehaviour
{
    private float waitTime = 0.5f;
    private bool isChangingTile;
    private bool isToDeactivateSelf;
    private float elapsedTime;
    [SerializeField]
    private bool isEndingSceneCorridor;

    // Update is called once per frame
    void Update()
    {
        if(isEndingSceneCorridor) // 終わりシーンの通路だったら
        {
            if(isChangingTile) // 変更が適用された
            {
                elapsedTime += Time.deltaTime;
                if(elapsedTime >= waitTime) // 待機時間が経過した
                {
                    // The tag is assigned again on every frame after the wait, until the tile is
                    // deactivated.
                    tag = "Finish";
                    isToDeactivateSelf = true;
                }

                // waitTime × 5 gives 2.5 s after the touch, that is 2 s after the retag.
                if(isToDeactivateSelf && elapsedTime >= waitTime * 5f) // 待機時間分の追加時間が経過した
                {
                    gameObject.SetActive(false);
                }
            }
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if(isEndingSceneCorridor) // 終わりシーンの通路だったら
        {
            if("Finish" == other.tag) // 衝突物が終わりシーンプレイヤーだったら
            {
                // Later entries only set the same flag, so the timer keeps counting from the first
                // touch.
                isChangingTile = true;
            }
        }
        else // 終わりシーンの通路じゃなかったら
        {
            if(!isEndingSceneCorridor)
            {
                if("Player" == other.tag)
                {
                    isChangingTile = true;
                }
            }
        }
    }
}
