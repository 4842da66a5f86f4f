/*
 * While bIsFollowing is true, moves this object toward target each frame on x and z, and on y as
 * well when bIs3dMap is set.
 */
using UnityEngine;

public class TG_SmoothFollow : MonoBehaviour
{
    public  Transform   target;
    [SerializeField]
    bool bIs3dMap;

    public bool bIsFollowing = true;

    public float speed = 2.0f;
    
    void Update()
    {
        SmoothFollow();
    }

    void SmoothFollow()
    {
        if (bIsFollowing)
        {

            // This is the Lerp fraction. Speed 2 at 60 fps gives about 0.033, closing roughly 3%
            // of the gap per frame; Lerp clamps, so a fraction of 1 or more snaps onto target.
            float speedDelta = speed * Time.deltaTime;

            Vector3 newCamPos = this.transform.position;

            newCamPos.z = Mathf.Lerp(this.transform.position.z, target.transform.position.z, speedDelta);
            newCamPos.x = Mathf.Lerp(this.transform.position.x, target.transform.position.x, speedDelta);

            if(bIs3dMap)
                newCamPos.y = Mathf.Lerp(this.transform.position.y, target.transform.position.y, speedDelta);

            this.transform.position = newCamPos;
        }
    }

    public void ChangeFollowee(Transform newTarget)
    {
        target = newTarget;
    }

    public void ChangeBIs3DMap(bool is3dMap)
    {
        bIs3dMap = is3dMap;
    }
}
