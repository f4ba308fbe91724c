/*
 * Chest swaps its intact model for a destroyed model when attacked and disables its collider. Once
 * the destroyed model's "destroy" clip stops playing, it fades out over destroyTransDuration
 * seconds, then removes the chest.
 */
using UnityEngine;

public class Chest : MonoBehaviour
{

    public GameObject normalObj;
    public GameObject destroyedObj;

    public float destroyTransDuration = 1f;

    private float alpha = 1f;
    private Renderer[] destroyedObjRenderer;
    private AnimationClip destroyedAnim;

    public void Awake()
    {
        normalObj.gameObject.SetActive(true);
        destroyedObj.gameObject.SetActive(false);
    }

    // Use this for initialization
    void Start()
    {
        destroyedAnim = destroyedObj.animation.GetClip("destroy");

        // destroyedObj was deactivated in Awake, so inactive children must be included to find its
        // renderers.
        destroyedObjRenderer = destroyedObj.GetComponentsInChildren<MeshRenderer>(true);
    }

    // Update is called once per frame
    void Update()
    {
        if(destroyedObj.gameObject.activeSelf && destroyedAnim != null
            && !destroyedObj.animation[destroyedAnim.name].enabled)
        {
            // With destroyTransDuration 1, alpha drops by deltaTime each frame, so the fade takes
            // one second.
            alpha -= Time.deltaTime / destroyTransDuration;
            if (alpha <= 0)
            {
                // Destroys the whole chest, not only the destroyed model.
                GameObject.Destroy(gameObject);                
                return;
            }

            foreach(MeshRenderer render in destroyedObjRenderer)
            {
                Color col = render.material.color;
                col.a = alpha;
                render.material.color = col;
            }
        }
    }

    public void OnAttack()
    {
        normalObj.gameObject.SetActive(false);
        destroyedObj.gameObject.SetActive(true);

        collider.enabled = false;
    }

}
