using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using StarterAssets;
using System;

/// <summary>
/// Skills are indexed 0 to 5 across all parallel arrays, which must have at least as many entries
/// as arrBIsSkillAvailable.
/// </summary>
public class HH_PlayerSkillManager : MonoBehaviour
{
    [SerializeField]
    UnityEvent methodsOnSkill1;
    [SerializeField]
    UnityEvent methodsOnSkill2;
    [SerializeField]
    UnityEvent methodsOnPunch;


    StarterAssetsInputs starterAssetsInputs;
    // Flags that indicate which skill is available.
    public bool[] arrBIsSkillAvailable;
    // While the skill is activated, this flag will be "true".
    bool[] arrBIsSkillActivated;
    // Skill objects.
    public GameObject[] arrGoSkillObjs;
    // The time taken to activate the skill.
    List<float> listFSkillElapsedTime = new List<float>();
    // This controls the duration of the skill object.
    public float[] arrFSkillActTime;
    // The cool time used during the cool time.
    public float[] arrFSkillCoolTime;

    // The flag used while the skill is cooling down.
    // This is used for calculations involving skill uncooling.
    bool[] arrBIsOnCooltime;
    // The amount of time left to be out of cool time.
    float[] arrFRemainingCoolTimes;

    // Boolean to stop shooting while the skill is activated.
    public GameObject goShooter;
    public bool[] arrBCanShoot;
    // Player defense object
    public GameObject goPlayerShield;


    // Fill amount image for the cool time.
    public Image[] arrImgSkillIcon;
    // Text showing the time left before the time finishes.
    public Text[] arrTextTime;
    public Text[] arrTextTimeB;

    // Is the availability of the skill animation.
    public bool[] arrBIsSkillAnimNeeded;

    [SerializeField]
    Animator animator;

    bool isPunching;

    void OnEnable()
    {
        // Activate the skill available in the order of Player preference values.
        SetSkillsOnLocal();
        animator = GetComponent<Animator>();
        starterAssetsInputs = GetComponent<StarterAssetsInputs>();
    }

    void Start()
    {
        // Every per-skill array is sized from arrBIsSkillAvailable, so the inspector length sets
        // the skill count.
        arrBIsSkillActivated = new bool[arrBIsSkillAvailable.Length];

        for (int i = 0; i < arrBIsSkillAvailable.Length; i++)
        {
            arrBIsSkillActivated[i] = false;
            listFSkillElapsedTime.Add(0);
        }

        Debug.Log("arrBIsSkillAvalable Length: " + arrBIsSkillAvailable.Length.ToString());
        arrFRemainingCoolTimes = new float[arrBIsSkillAvailable.Length];
        arrBIsOnCooltime = new bool[arrBIsSkillAvailable.Length];
    }

    bool bCanUseSkill = true;
    void Update()
    {
        if (bCanUseSkill)
        {
            // Every available skill on cooldown counts it down.
            for (int i = 0; i < arrBIsSkillAvailable.Length; i++)
            {
                if (arrBIsSkillAvailable[i] && arrBIsOnCooltime[i])
                {
                    CoolOff(i);
                }
            }
            ActivateSkill();
        }
    }

    // "PlayerPrefs" value initialization.
    void ResetSkillsOnPlayerPrefs()
    {
        if (false == PlayerPrefs.HasKey("Skill0"))
        {
            PlayerPrefs.SetInt("Skill0", 0);
        }
        if (false == PlayerPrefs.HasKey("Skill1"))
        {
            PlayerPrefs.SetInt("Skill1", 0);
        }
        if (false == PlayerPrefs.HasKey("Skill2"))
        {
            PlayerPrefs.SetInt("Skill2", 0);
        }
        if (false == PlayerPrefs.HasKey("Skill3"))
        {
            PlayerPrefs.SetInt("Skill3", 0);
        }
        if (false == PlayerPrefs.HasKey("Skill4"))
        {
            PlayerPrefs.SetInt("Skill4", 0);
        }
        if (false == PlayerPrefs.HasKey("Skill5"))
        {
            PlayerPrefs.SetInt("Skill5", 0);
        }
    }

    // Robust to PlayerPrefs.GetInt("SkillX") being a value other than 0 or 1
    void SetSkillsOnLocal()
    {
        // A missing key reads as 0, so the skill is disabled; values other than 0 or 1 leave the
        // inspector state alone.
        if (1 == PlayerPrefs.GetInt("Skill0"))
        {
            EnableLocalSkill(0);
        }
        else if (0 == PlayerPrefs.GetInt("Skill0"))
        { 
            DisableLocalSkill(0); 
        }
        if (1 == PlayerPrefs.GetInt("Skill1"))
        {
            EnableLocalSkill(1);
        }
        else if (0 == PlayerPrefs.GetInt("Skill1"))
        {
            DisableLocalSkill(1);
        }
        if (1 == PlayerPrefs.GetInt("Skill2"))
        {
            EnableLocalSkill(2);
        }
        else if (0 == PlayerPrefs.GetInt("Skill2"))
        {
            DisableLocalSkill(2);
        }
        if (1 == PlayerPrefs.GetInt("Skill3"))
        {
            EnableLocalSkill(3);
        }
        else if (0 == PlayerPrefs.GetInt("Skill3"))
        {
            DisableLocalSkill(3);
        }
        if (1 == PlayerPrefs.GetInt("Skill4"))
        {
            EnableLocalSkill(4);
        }
        else if (0 == PlayerPrefs.GetInt("Skill4"))
        {
            DisableLocalSkill(4);
        }
        if (1 == PlayerPrefs.GetInt("Skill5"))
        {
            EnableLocalSkill(5);
        }
        else if (0 == PlayerPrefs.GetInt("Skill5"))
        {
            DisableLocalSkill(5);
        }
    }

    //Set the value of the player preferences to activate the skill after the next game launch.
    public void SetSkillOnPlayerPrefs(int _nSkillNumOnPlayerPrefs)
    {
        if(0 == _nSkillNumOnPlayerPrefs)
        {
            PlayerPrefs.SetInt("Skill0", 1);
        }
        else if(1 == _nSkillNumOnPlayerPrefs)
        {
            PlayerPrefs.SetInt("Skill1", 1);
        }
        else if(2 == _nSkillNumOnPlayerPrefs)
        {
            PlayerPrefs.SetInt("Skill2", 1);
        }
        else if(3 == _nSkillNumOnPlayerPrefs)
        {
            PlayerPrefs.SetInt("Skill3", 1);
        }
        else if (4 == _nSkillNumOnPlayerPrefs)
        {
            PlayerPrefs.SetInt("Skill4", 1);
        }
        else if (5 == _nSkillNumOnPlayerPrefs)
        {
            PlayerPrefs.SetInt("Skill5", 1);
        }
    }

    // Activates skills in the current session.
    public void EnableLocalSkill(int _localSkillNum)
    {
        arrBIsSkillAvailable[_localSkillNum] = true;
        arrImgSkillIcon[_localSkillNum].transform.parent.gameObject.SetActive(true);
    }

    // Deactivate skills in current session
    public void DisableLocalSkill(int _localSkillNum)
    {
        arrBIsSkillAvailable[_localSkillNum] = false;
        arrImgSkillIcon[_localSkillNum].transform.parent.gameObject.SetActive(false);
    }

    void PrepareSkill(int nSkillFlag)
    {
        arrBIsSkillActivated[nSkillFlag] = true;
        arrGoSkillObjs[nSkillFlag].SetActive(true);
        goPlayerShield.SetActive(true);
        // The cooldown timer is loaded now but counts down only once ActivateSkill sets the
        // cooldown flag after the active time.
        arrFRemainingCoolTimes[nSkillFlag] = arrFSkillCoolTime[nSkillFlag];
        goShooter.SetActive(arrBCanShoot[nSkillFlag]);
        // The icon starts empty and fills back to 1 as CoolOff runs.
        arrImgSkillIcon[nSkillFlag].fillAmount = 0;
    }

    void CoolOff(int nSkillFlag)
    {  
        arrFRemainingCoolTimes[nSkillFlag] -= Time.deltaTime;
        // Example: a 5 s cooldown with 2 s left gives 1 - 2/5 = 0.6 fill.
        arrImgSkillIcon[nSkillFlag].fillAmount = 1 - (arrFRemainingCoolTimes[nSkillFlag] / arrFSkillCoolTime[nSkillFlag]);
        // "#.00" drops the leading zero, so 0.5 shows as ".50".
        arrTextTime[nSkillFlag].text = arrFRemainingCoolTimes[nSkillFlag].ToString("#.00");
        arrTextTimeB[nSkillFlag].text = arrFRemainingCoolTimes[nSkillFlag].ToString("#.00");

        if (arrFRemainingCoolTimes[nSkillFlag] <= 0)
        {
            arrBIsOnCooltime[nSkillFlag] = false;
            arrTextTime[nSkillFlag].text = "";
            arrTextTimeB[nSkillFlag].text = "";
        }
    }
    void ActivateSkill()
    {
        for(int i = 0; i < arrBIsSkillAvailable.Length; i++)
        {
            // Strictly greater, so the skill lasts a little over arrFSkillActTime; the shield and
            // shooter are shared by all skills.
            if(listFSkillElapsedTime[i] > arrFSkillActTime[i])
            {
                arrBIsSkillActivated[i] = false;
                arrGoSkillObjs[i].SetActive(false);
                listFSkillElapsedTime[i] = 0;
                goPlayerShield.SetActive(false);
                arrBIsOnCooltime[i] = true;
                goShooter.SetActive(true);
            }
            else if (true == arrBIsSkillActivated[i])
            {
                listFSkillElapsedTime[i] += Time.deltaTime;
            }
        }
    }
   
    public void ToggleSkill(int nSkillNum)
    {
        arrBIsSkillAvailable[nSkillNum] = !arrBIsSkillAvailable[nSkillNum];
    }

    public void ToggleBCanUseSkill(bool canUseSkills)
    {
        bCanUseSkill = canUseSkills;
    }

    public void OnSkill1()
    {
        if (bCanUseSkill)
        {
            // Cooldown is checked here, but an already active skill can be started again, which
            // restarts its cooldown timer value.
            if (arrBIsSkillAvailable[0] && !arrBIsOnCooltime[0])
            {
                PrepareSkill(0);
            }
        }

        // The event fires even when the skill did not start.
        methodsOnSkill1.Invoke();
    }

    public void OnSkill2()
    {
        if (bCanUseSkill)
        {
            if (arrBIsSkillAvailable[1] && !arrBIsOnCooltime[1])
            {
                PrepareSkill(1);
            }
        }
        methodsOnSkill2.Invoke();
    }

    public void OnPunch()
    {
        methodsOnPunch.Invoke();
    }

    public bool GetIsPunching()
    {
        return isPunching;
    }

    public void SetIsPunching(bool isPunching)
    {
        this.isPunching = isPunching;
    }
}
