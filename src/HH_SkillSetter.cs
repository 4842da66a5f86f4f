/*
 * Writes six on-off skill values into PlayerPrefs as the object wakes, under the keys Skill0 to
 * Skill5, each taken from the matching inspector flag. It also offers a reset that zeroes those
 * keys. Awake and ResetSkillsOnPlayerPrefs share no fields, only the stored keys. A reset
 * therefore overrides what Awake wrote, and the next Awake can write again.
 */
using UnityEngine;

public class HH_SkillSetter : MonoBehaviour
{
    /// <summary>
    /// Each flag maps to the key with the same digit: 1 stores 1, 0 stores 0, and 2 leaves any
    /// stored value as it is. Any other number also writes nothing, because neither inner branch
    /// matches it.
    /// </summary>
    [Tooltip("FireRay//false = 0, true = 1, not to decide = 2")] public int nSkillActivatationFlag_0 = 2;
    [Tooltip("Ventus//false = 0, true = 1, not to decide = 2")] public int nSkillActivatationFlag_1 = 2;
    [Tooltip("FireAOE//false = 0, true = 1, not to decide = 2")] public int nSkillActivatationFlag_2 = 2;
    [Tooltip("Ice//false = 0, true = 1, not to decide = 2")] public int nSkillActivatationFlag_3 = 2;
    [Tooltip("Heal//false = 0, true = 1, not to decide = 2")] public int nSkillActivatationFlag_4 = 2;
    [Tooltip("false = 0, true = 1, not to decide = 2")] public int nSkillActivatationFlag_5 = 2;

    /// <summary>
    /// Runs once as the component loads. Example: nSkillActivatationFlag_3 at 1 writes Skill3 = 1,
    /// while nSkillActivatationFlag_4 left at 2 keeps whatever Skill4 already held, or leaves it
    /// absent.
    /// </summary>
    private void Awake()
    {
        if (2 != nSkillActivatationFlag_0)
        {
            if (1 == nSkillActivatationFlag_0)
            {
                PlayerPrefs.SetInt("Skill0", 1);
            }

            else if (0 == nSkillActivatationFlag_0)
            {
                PlayerPrefs.SetInt("Skill0", 0);
            }
        }

        if (2 != nSkillActivatationFlag_1)
        {
            if (1 == nSkillActivatationFlag_1)
            {
                PlayerPrefs.SetInt("Skill1", 1);
            }

            else if (0 == nSkillActivatationFlag_1)
            {
                PlayerPrefs.SetInt("Skill1", 0);
            }
        }

        if (2 != nSkillActivatationFlag_2)
        {
            if (1 == nSkillActivatationFlag_2)
            {
                PlayerPrefs.SetInt("Skill2", 1);
            }

            else if (0 == nSkillActivatationFlag_2)
            {
                PlayerPrefs.SetInt("Skill2", 0);
            }
        }

        if (2 != nSkillActivatationFlag_3)
        {
            if (1 == nSkillActivatationFlag_3)
            {
                PlayerPrefs.SetInt("Skill3", 1);
            }

            else if (0 == nSkillActivatationFlag_3)
            {
                PlayerPrefs.SetInt("Skill3", 0);
            }
        }

        if (2 != nSkillActivatationFlag_4)
        {
            if (1 == nSkillActivatationFlag_4)
            {
                PlayerPrefs.SetInt("Skill4", 1);
            }
            else if (0 == nSkillActivatationFlag_4)
            {
                PlayerPrefs.SetInt("Skill4", 0);
            }
        }

        if (2 != nSkillActivatationFlag_5)
        {
            if (1 == nSkillActivatationFlag_5)
            {
                PlayerPrefs.SetInt("Skill5", 1);
            }

            else if (0 == nSkillActivatationFlag_5)
            {
                PlayerPrefs.SetInt("Skill5", 0);
            }
        }
    }
    /// <summary>
    /// Zeroes only keys that already exist, so a skill that was never stored stays absent rather
    /// than gaining a 0 entry. The six checks are independent, so a missing Skill2 does not stop
    /// Skill3 from being reset.
    /// </summary>
    public void ResetSkillsOnPlayerPrefs()
    {
        if (PlayerPrefs.HasKey("Skill0"))
        {
            PlayerPrefs.SetInt("Skill0", 0);
        }
        if (PlayerPrefs.HasKey("Skill1"))
        {
            PlayerPrefs.SetInt("Skill1", 0);
        }
        if (PlayerPrefs.HasKey("Skill2"))
        {
            PlayerPrefs.SetInt("Skill2", 0);
        }
        if (PlayerPrefs.HasKey("Skill3"))
        {
            PlayerPrefs.SetInt("Skill3", 0);
        }
        if (PlayerPrefs.HasKey("Skill4"))
        {
            PlayerPrefs.SetInt("Skill4", 0);
        }
        if (PlayerPrefs.HasKey("Skill5"))
        {
            PlayerPrefs.SetInt("Skill5", 0);
        }
    }
}
