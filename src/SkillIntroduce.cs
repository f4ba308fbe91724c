/*
 * Shows a skill description panel after a skill button has been held for showTime seconds, and
 * hides it on release. OnPress records the pressed state, and Update counts the held time and
 * fills the panel for the player hero.
 */
using UnityEngine;

public class SkillIntroduce : MonoBehaviour
{
    public IntroduceDetail introduceDetail;

    private int skillIndex;

    private bool isPressing;

    private float pressTime;

    public float showTime = 1f;

    private void Start()
    {
        // Without a panel the component disables itself, and OnPress then ignores presses.
        if (introduceDetail == null)
        {
            base.enabled = false;
        }
        else if (base.gameObject.name == "BtnSkill0")
        {
            skillIndex = 0;
        }
        else
        {
            skillIndex = 1;
        }
    }

    private void OnPress(bool isPressed)
    {
        if (!base.enabled)
        {
            return;
        }
        isPressing = isPressed;
        if (!isPressing)
        {
            // Releasing resets the timer, so every hold has to last the full showTime again.
            pressTime = 0f;
            introduceDetail.gameObject.SetActive(false);
        }
    }

    private void Update()
    {
        if (isPressing)
        {
            pressTime += Time.deltaTime;
            // The activeSelf check makes the panel fill once per hold instead of every frame.
            if (pressTime >= showTime && !introduceDetail.gameObject.activeSelf)
            {
                Hero playerHero = ssGameWorld.Instance.PlayerHero;
                if (playerHero != null)
                {
                    int index = 0;
                    // Button slot 0 asks for skill index 2 and slot 1 for index 1.
                    switch (skillIndex)
                    {
                        case 0:
                            index = 2;
                            break;
                        case 1:
                            index = 1;
                            break;
                    }
                    introduceDetail.Set(playerHero.playerID, index);
                }
                // The panel is shown even when there is no player hero, just without being filled.
                introduceDetail.gameObject.SetActive(true);
            }
        }
    }
}
