using Cinemachine;
using StarterAssets;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;
using Xunit;

public class ContactInputTests : TestHelper
{
    [Fact]
    public void TriggerInvokersMatchTagOrNameAndKeepTheLastEntered()
    {
        int runs = 0;
        Component[] invokers =
        {
            Make<HH_InvokerOnTrigger>("objTagTriggering", "Player", "methods", On(() => runs += 1)),
            Make<HH_InvokerOnTriggerByName>("objNameTriggering", "Hero", "methods", On(() => runs += 10)),
            Make<HH_InvokerOnTriggerByNames>("objNamesTriggering", new[] { "Villain", "Hero" }, "methods", On(() => runs += 100)),
            Make<HH_InvokerOnTriggerByTags>("objTagsTriggering", new[] { "Enemy", "Player" }, "methods", On(() => runs += 1000))
        };
        Collider stranger = Body("Stranger");
        Collider hero = Body("Hero", "Player");
        foreach (Component invoker in invokers)
        {
            invoker.SendMessage("OnTriggerEnter", hero);
            invoker.SendMessage("OnTriggerEnter", stranger);
        }
        Assert.Equal(1111, runs);
        // The stranger entered after the hero, so GetTriggeredObj must return it: the stored
        // object is the last one entered, even when it matched nothing.
        Assert.Same(stranger.gameObject, ((HH_InvokerOnTrigger)invokers[0]).GetTriggeredObj());
    }

    [Fact]
    public void MaterialTriggerRunsWhenTheEnteredMeshWearsTheMaterial()
    {
        int runs = 0;
        Material glow = new Material { name = "Glow" };
        var invoker = Make<HH_InvokerOnTriggerByMaterial>("tag", "Player", "materialToInvokeMethods", glow, "methods", On(() => runs++));
        foreach (Material worn in new[] { new Material { name = "Dull" }, glow })
        {
            Collider player = Body("Player", "Player");
            GameObject mesh = new GameObject("Mesh");
            // The renderer sits on a child of the collider's object, so the material has to be
            // found beneath the entered body, not only on it.
            mesh.transform.SetParent(player.transform);
            mesh.AddComponent<SkinnedMeshRenderer>().sharedMaterial = worn;
            invoker.SendMessage("OnTriggerEnter", player);
            invoker.SendMessage("OnTriggerStay", player);
            Assert.Equal(worn == glow ? 1 : 0, runs);
        }
    }

    [Fact]
    public void ExitStayAndCollisionInvokersMatchTheTag()
    {
        int runs = 0;
        Component[] invokers =
        {
            Make<HH_InvokerOnTriggerExit>("objTagTriggering", "Player", "methods", On(() => runs += 1)),
            Make<HH_InvokerOnTriggerStay>("objTagTriggering", "Player", "methods", On(() => runs += 10)),
            Make<HH_InvokerOnCollisionExit>("objTagColliding", "Player", "methods", On(() => runs += 100)),
            Make<RR_InvokerOnCollision>("objTagsColliding", new[] { "Player" }, "methods", On(() => runs += 1000))
        };
        foreach (Collider other in new[] { Body("Rock"), Body("Hero", "Player") })
        {
            invokers[0].SendMessage("OnTriggerExit", other);
            invokers[1].SendMessage("OnTriggerStay", other);
            invokers[2].SendMessage("OnCollisionExit", new Collision(other));
            invokers[3].SendMessage("OnCollisionEnter", new Collision(other));
        }
        Assert.Equal(1111, runs);
    }

    [Fact]
    public void BodySwapHidesTheMatchedBodyAndHandsOverAfterThreeSeconds()
    {
        int matches = 0;
        Collider player = Body("Player", "Player");
        player.gameObject.AddComponent<Animator>().SetBool("isRunning", true);
        player.gameObject.AddComponent<HH_AnimatorManager>();
        PlayerInput oldInput = player.gameObject.AddComponent<PlayerInput>();
        Transform[] parts = { new GameObject("Body").transform, new GameObject("Hat").transform, New<CinemachineVirtualCamera>("Cam").transform };
        System.Array.ForEach(parts, part => part.SetParent(player.transform));
        GameObject black = new GameObject("Black");
        GameObject minimap = new GameObject("Minimap");
        var next = New<PlayerInput>("Next");
        next.enabled = false;
        next.gameObject.SetActive(false);
        var bgm = New<AudioSource>("Bgm");
        // The pitch is pushed down first so that the final check for a pitch of exactly 1 shows
        // the swap put the music back.
        Add<HH_AudioSourcePitchManager>(bgm.gameObject, "audioSource", bgm).SlidePitch(-0.5f);
        Transform sphere = new GameObject("Sphere").transform;
        var swap = Make<TEMP_RR_BodySwapManager>("childName", "Body", "hasToBeActiveToInvoke", true, "methods", On(() => matches++), "isRecursive", true,
            "blackImage", black, "minimapCanvas", minimap, "newPlayableCharacter", next.gameObject, "followingCam", parts[2].GetComponent<CinemachineVirtualCamera>(), "bgmPlayer", bgm, "minimapSphere", sphere);
        // The relocation point is a child named OldBodyRelocationPosition under the swap object,
        // and the player is expected to land at its world position (5, 0, 0).
        Transform relocation = new GameObject("OldBodyRelocationPosition").transform;
        relocation.SetParent(swap.transform);
        relocation.position = new Vector3(5f, 0f, 0f);

        // With the Body child inactive the first entry must not count, because
        // hasToBeActiveToInvoke is set; only the second entry, after reactivation, brings matches
        // to 1.
        parts[0].gameObject.SetActive(false);
        swap.SendMessage("OnTriggerEnter", player);
        parts[0].gameObject.SetActive(true);
        swap.SendMessage("OnTriggerEnter", player);
        Assert.Equal(1, matches);
        swap.BodySwap();
        Assert.False(parts[0].gameObject.activeSelf || oldInput.enabled || minimap.activeSelf);
        Assert.True(parts[1].gameObject.activeSelf && next.gameObject.activeSelf && black.activeSelf);
        Near(relocation.position, player.transform.position);
        Assert.True(player.GetComponent<Animator>().GetBool("isDizzy"));
        Assert.False(player.GetComponent<Animator>().GetBool("isRunning"));
        Assert.Same(next.transform, parts[2].GetComponent<CinemachineVirtualCamera>().Follow);
        Assert.Null(parts[2].parent);
        // At 0.25 s a step, eleven steps make 2.75 s and the next character's input is still off;
        // the twelfth reaches 3 s, when input and the minimap return, the black image goes and the
        // pitch is back at 1.
        Steps(11, 0.25f);
        Assert.False(next.enabled);
        Engine.Step(0.25f);
        Assert.True(next.enabled && minimap.activeSelf);
        Assert.False(black.activeSelf);
        Assert.Equal(1f, bgm.pitch);
        Assert.Same(next.transform, sphere.parent);
    }

    [Fact]
    public void SelfDeactivatorsTurnOffAfterTheirDelay()
    {
        var self = Make<RQ_SelfDeactivator>("objTagTriggering", "Player", "delay", 0.5f);
        var block = Make<RQ_TEMP_EndSceneBlockDeactivator>("tagToDeactivateBlock", "Player");
        self.SendMessage("OnTriggerEnter", Body("Hero", "Player"));
        block.SendMessage("OnTriggerEnter", Body("Hero", "Player"));
        Steps(2, 0.25f);
        Assert.True(self.gameObject.activeSelf && block.gameObject.activeSelf);
        Engine.Step(0.25f);
        Assert.False(self.gameObject.activeSelf || block.gameObject.activeSelf);
    }

    [Fact]
    public void CorridorTileRetagsThenTurnsOff()
    {
        var tile = Make<RQ_TEMP_EndingSceneTileController>("isEndingSceneCorridor", true);
        tile.SendMessage("OnTriggerEnter", Body("Walker", "Finish"));
        Engine.Step(0.25f);
        Assert.Equal("Untagged", tile.tag);
        Engine.Step(0.25f);
        Assert.Equal("Finish", tile.tag);
        Steps(7, 0.25f);
        Assert.True(tile.gameObject.activeSelf);
        Engine.Step(0.25f);
        Assert.False(tile.gameObject.activeSelf);
    }

    [Fact]
    public void PlayerTouchStartsFastColoursAndARandomClip()
    {
        GameObject block = new GameObject("Block");
        block.SetActive(false);
        block.AddComponent<MeshRenderer>().sharedMaterial = new Material { name = "Block" };
        AudioSource audio = block.AddComponent<AudioSource>();
        var sounds = Add<HH_AudioSourceManager>(block, "audioSource", audio, "audioClips", new[] { new AudioClip() });
        block.AddComponent<RQ_RandColorGOMaterialManager>();
        Add<RQ_TEMP_TurnOffColorSwitcher>(block, "audioSouerceMgr", sounds);
        block.SetActive(true);

        block.SendMessage("OnTriggerEnter", Body("Hero", "Player"));
        Assert.True(audio.isPlaying);
        // The colour is read right after the touch and again one 0.05 s step later; since the
        // colours are random, the check only needs them to differ.
        Color before = block.GetComponent<MeshRenderer>().material.color;
        Engine.Step(0.05f);
        Assert.NotEqual(before, block.GetComponent<MeshRenderer>().material.color);
    }

    [Fact]
    public void RelocatorMovesTheStayingItem()
    {
        int runs = 0;
        var relocator = Make<HH_ItemRelocator>("enteringObjTag", "Item", "newYPosition", 1f, "addedXPosition", 2f, "methodsOnTrigger", On(() => runs++), "newPos", new Vector3(0f, 9f, 0f));
        Collider item = Body("Box", "Item");
        item.transform.position = new Vector3(0f, 5f, 3f);
        relocator.SendMessage("OnTriggerStay", item);
        Near(new Vector3(2f, 1f, 3f), item.transform.position);
        Assert.Equal(1, runs);
        relocator.RelocateObj();
        Near(new Vector3(0f, 9f, 0f), item.transform.position);
    }

    [Fact]
    public void DetectorRunsOnceWhenThePlayerIsInSight()
    {
        int runs = 0;
        Material skin = new Material { name = "Skin" };
        Transform eye = new GameObject("Eye").transform;
        var detector = Make<HH_VisiblePlayerDetector>("tagToBeDetected", "Player", "matToBeDetected", skin, "rayStartPosition", eye, "methods", On(() => runs++), "isRecursive", true);
        Collider player = Body("Player", "Player");
        player.transform.position = new Vector3(0f, 0f, 5f);
        player.gameObject.AddComponent<SkinnedMeshRenderer>().sharedMaterial = skin;
        SkinnedMeshRenderer hair = New<SkinnedMeshRenderer>("Hair");
        hair.sharedMaterial = skin;
        hair.transform.SetParent(player.transform);
        Collider wall = Body("Wall");
        wall.transform.position = new Vector3(0f, 0f, 2f);

        detector.SendMessage("OnTriggerStay", player);
        Assert.Equal(0, runs);
        wall.gameObject.SetActive(false);
        detector.SendMessage("OnTriggerStay", player);
        detector.SendMessage("OnTriggerStay", player);
        Assert.Equal(1, runs);
    }

    [Fact]
    public void InteractionPicksUpACollectableUnlessTheInventoryIsFull()
    {
        int picked = 0;
        int full = 0;
        var picker = Make<HH_InvokerOnTrigger>();
        picker.tag = "ObjPicker";
        var slot = New<RawImage>("Slot");
        slot.gameObject.SetActive(false);
        var items = Make<HH_ItemManager>("itemImageSlot", new[] { slot });
        var interaction = Make<HH_InteractionManager>("itemManager", items, "methodsWhenItemFull", On(() => full++));
        var coin = Make<HH_MethodContainer>("arrMethods", new[] { On(() => picked++) }, "isRecursive", true);
        coin.tag = "Collectable";
        picker.SendMessage("OnTriggerEnter", coin.gameObject.AddComponent<BoxCollider>());

        interaction.OnInteract();
        slot.gameObject.SetActive(true);
        interaction.OnInteract();
        Assert.Equal(1, picked);
        Assert.Equal(1, full);
    }

    [Fact]
    public void InventoryFillsSavesUsesAndRestoresSlots()
    {
        int used = 0;
        Texture2D icon = new Texture2D { name = "key_icon" };
        var pickup = New<AudioSource>("Pickup");
        var picker = Make<HH_InvokerOnTrigger>();
        // Builds a new two-slot inventory with every slot hidden, sharing one pickup sound, picker
        // and item list; the anonymous object supplies the single item entry's fields by name.
        HH_ItemManager Inventory(bool isRestoring)
        {
            RawImage[] slots = { New<RawImage>("Slot0"), New<RawImage>("Slot1") };
            System.Array.ForEach(slots, slot => slot.gameObject.SetActive(false));
            return Make<HH_ItemManager>("itemImageSlot", slots, "pickupSound", pickup, "objPicker", picker, "isInventoryToBeSetOnStart", isRestoring,
                "itemsInfo", new[] { new { itemName = "Key", itemUiImageSource = icon, methodsWhenUsed = On(() => used++) } });
        }
        HH_ItemManager inventory = Inventory(false);
        // Two pickups of item 0 fill both slots; InventorySlot0 is saved as Key, and the pickup
        // sound must be playing.
        inventory.PutItemInInventory(0);
        inventory.PutItemInInventory(0);
        Assert.Equal("Key", PlayerPrefs.GetString("InventorySlot0"));
        Assert.True(pickup.isPlaying);
        Assert.Equal(2u, inventory.GetNumActiveItems());
        // Using slot 1 runs the item's methods once, and afterwards InventorySlot0 reads x; the
        // restored inventory below then shows slot 0 hidden and slot 1 holding the key icon.
        inventory.UseItem(1);
        Assert.Equal(1, used);
        Assert.Equal("x", PlayerPrefs.GetString("InventorySlot0"));

        HH_ItemManager restored = Inventory(true);
        // isInventoryToBeSetOnStart is true for this inventory, so one step lets the saved slots
        // be restored before they are checked.
        Engine.Step(0.1f);
        Assert.False(restored.itemImageSlot[0].gameObject.activeSelf);
        Assert.True(restored.itemImageSlot[1].gameObject.activeSelf);
        Assert.Same(icon, restored.itemImageSlot[1].texture);
        restored.ResetInventory();
        Assert.Equal(0u, restored.GetNumActiveItems());
        // ResetInventory leaves no active items and writes x into the saved slots, which
        // InventorySlot1 shows.
        Assert.Equal("x", PlayerPrefs.GetString("InventorySlot1"));
    }

    [Fact]
    public void KeyAndButtonInvokersRunOnTheirInput()
    {
        int anyKey = 0, space = 0, fire = 0, debug = 0;
        Make<EM_InvokerOnAnyKey>("methods", On(() => anyKey++), "isRecursive", true);
        Make<EM_InvokerOnKeyInput>("invokerKeys", new[] { KeyCode.Space }, "methods", On(() => space++), "isRecursive", true);
        Make<LV_InvokerOnButtonInput>("buttons", new[] { "Fire1" }, "methods", On(() => fire++), "isRecursive", true);
        Make<RR_Debugger>("methods", On(() => debug++), "isRecursive", true);
        Engine.Step(0.1f);
        Input.SetKey(KeyCode.Space, true);
        Steps(2, 0.1f);
        Input.SetButton("Fire1", true);
        Engine.Step(0.1f);
        foreach (KeyCode key in new[] { KeyCode.T, KeyCode.Backspace, KeyCode.Tab, KeyCode.PageUp })
        {
            Input.SetKey(key, true);
        }
        Engine.Step(0.1f);
        Assert.Equal(new[] { 4, 1, 1, 1 }, new[] { anyKey, space, fire, debug });
    }

    [Fact]
    public void InputInvokerRunsTheEntryForTypedKeyOrButton()
    {
        string order = "";
        // Two entries: key A or button Submit appends a, key B appends b; both invokers share
        // them, the second checking one key per frame.
        object entries = new[]
        {
            new { keyCodes = new[] { KeyCode.A }, buttonNames = new[] { "Submit" }, methods = On(() => order += "a") },
            new { keyCodes = new[] { KeyCode.B }, buttonNames = new string[0], methods = On(() => order += "b") }
        };
        var typed = Make<EM_InvokerOnInput>("keyInfos", entries);
        Make<EM_InvokerOnInput>("keyInfos", entries, "isCheckingOneKeyPerFrame", true);
        Input.Type("b");
        Engine.Step(0.1f);
        Input.SetKey(KeyCode.A, true);
        Engine.Step(0.1f);
        Input.SetButton("Submit", true);
        Engine.Step(0.1f);
        // Across the three frames the two invokers add a single b for the typed letter and three
        // a's for the held A key and the Submit button, giving baaa; GetTheFirstKeyCode gives A,
        // the first entry's key.
        Assert.Equal("baaa", order);
        Assert.Equal(KeyCode.A, typed.GetTheFirstKeyCode());
    }

    [Fact]
    public void WrongAnswerBlocksInputForAMoment()
    {
        GameObject question = new GameObject("Question");
        question.SetActive(false);
        GameObject blocker = new GameObject("Blocker");
        blocker.SetActive(false);
        var answers = Add<EM_InvokerOnInput>(question, "keyInfos", new[] { new { keyCodes = new[] { KeyCode.A } } });
        Add<TEMP_ButtonBlocker>(question, "typingBlockerImage", blocker);
        question.SetActive(true);

        Input.Type("a");
        Engine.Step(0.25f);
        Assert.True(answers.enabled);
        Input.Type("b");
        Engine.Step(0.25f);
        Assert.False(answers.enabled);
        Assert.True(blocker.activeSelf);
        Steps(2, 0.25f);
        Assert.True(answers.enabled);
        Assert.False(blocker.activeSelf);
    }

    [Fact]
    public void NextButtonActivatorEnablesInputsUnderTheGroup()
    {
        GameObject group = new GameObject("NextButtons");
        EM_InvokerOnInput[] buttons = { New<EM_InvokerOnInput>("A"), New<EM_InvokerOnInput>("B") };
        foreach (EM_InvokerOnInput button in buttons)
        {
            button.transform.SetParent(group.transform);
            button.enabled = false;
        }
        var bbop = New<AudioSource>("Bbop");
        var activator = Make<TEMP_NextBtnActivator>("nextBtns", group, "audioSrcBbop", bbop);
        activator.ActivateNextBtn();
        Assert.True(buttons[0].enabled && buttons[1].enabled && bbop.isPlaying);
        Assert.False(activator.gameObject.activeSelf);
    }

    [Fact]
    public void DirectionInputsRunTheirEventsAndCanTurnInputsOff()
    {
        string order = "";
        GameObject pad = new GameObject("Pad");
        var sibling = New<PlayerInput>("Sibling");
        sibling.transform.SetParent(pad.transform);
        var arrows = Make<HH_MethodsOnInput>("methodsOnUpPushed", On(() => order += "u"), "methodsOnDownPushed", On(() => order += "d"),
            "methodsOnLeftPushed", On(() => order += "l"), "methodsOnRightPushed", On(() => order += "r"));
        arrows.transform.SetParent(pad.transform);
        foreach (string message in new[] { "OnUpButton", "OnDownButton", "OnLeftButton", "OnRightButton" })
        {
            arrows.SendMessage(message);
        }
        Assert.Equal("udlr", order);
        Assert.True(sibling.enabled);
        Engine.Set(arrows, "isToDisableInputAfterward", true);
        arrows.SendMessage("OnUpButton");
        Assert.False(sibling.enabled || arrows.GetComponent<PlayerInput>().enabled);
    }

    [Fact]
    public void TutorialStrikesEachQuestOnceAndHidesIt()
    {
        Text[] texts = new Text[7];
        HH_StrikeThroughTextManager[] quests = new HH_StrikeThroughTextManager[7];
        for (int i = 0; i < 7; i++)
        {
            texts[i] = New<Text>("Quest" + i);
            texts[i].text = "Go";
            quests[i] = texts[i].gameObject.AddComponent<HH_StrikeThroughTextManager>();
        }
        var sound = New<AudioSource>("Done");
        var tutorial = Make<HH_TutorialQuestManager>("texts", quests, "completeSound", sound, "isToDeactivateAfterComplete", true, "deactivationWaitTime", 1f);
        tutorial.SendMessage("OnMove", new InputValue());
        tutorial.SendMessage("OnMove", new InputValue());
        tutorial.SendMessage("OnJump");
        Assert.Equal("G\u0336o\u0336", texts[0].text);
        Assert.Equal("G\u0336o\u0336", texts[6].text);
        Assert.Equal("Go", texts[1].text);
        Assert.True(sound.isPlaying);
        Steps(4, 0.25f);
        Assert.False(texts[0].gameObject.activeSelf);
    }

    [Fact]
    public void MoveInputInvokerRunsWhileMovingLeft()
    {
        int runs = 0;
        var input = New<StarterAssetsInputs>("Player");
        Make<TEMP_InvokerOnMoveInput>("starterAssetInput", input, "moveinputs", "XNegative", "methods", On(() => runs++), "isRecursive", true);
        Engine.Step(0.1f);
        input.move = new Vector2(-1f, 0f);
        Steps(2, 0.1f);
        Assert.Equal(2, runs);
    }

    [Fact]
    public void SkillsRunCoolDownAndPunch()
    {
        int punches = 0;
        // Only Skill1 is saved as 1, so at creation the second icon's frame must be visible and
        // the first one's hidden.
        PlayerPrefs.SetInt("Skill1", 1);
        GameObject shield = new GameObject("Shield");
        GameObject shooter = new GameObject("Shooter");
        Image[] icons = new Image[6];
        Text[] times = new Text[6];
        GameObject[] skills = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            icons[i] = New<Image>("Icon");
            icons[i].transform.SetParent(new GameObject("Frame").transform);
            times[i] = New<Text>("Time");
            skills[i] = new GameObject("Skill");
            skills[i].SetActive(false);
        }
        float[] seconds = { 1f, 1f, 1f, 1f, 1f, 1f };
        var player = Make<HH_PlayerSkillManager>("arrBIsSkillAvailable", new bool[6], "arrImgSkillIcon", icons, "arrGoSkillObjs", skills,
            "arrTextTime", times, "arrTextTimeB", times, "arrBCanShoot", new bool[6], "goShooter", shooter, "goPlayerShield", shield,
            "arrFSkillActTime", seconds, "arrFSkillCoolTime", seconds, "methodsOnPunch", On(() => punches++));
        Assert.False(icons[0].transform.parent.gameObject.activeSelf);
        Assert.True(icons[1].transform.parent.gameObject.activeSelf);

        Engine.Step(0.25f);
        player.OnSkill2();
        Assert.True(skills[1].activeSelf && shield.activeSelf);
        Assert.False(shooter.activeSelf);
        Assert.Equal(0f, icons[1].fillAmount);
        // Eight 0.25 s steps (2 s) must end the 1 s activation and leave the icon half filled with
        // .50 shown; a press during that state changes nothing, two more steps fill it to 1 and
        // clear the text, and the next press empties it again.
        Steps(8, 0.25f);
        Assert.False(shield.activeSelf || skills[1].activeSelf);
        Assert.Equal(0.5f, icons[1].fillAmount);
        Assert.Equal(".50", times[1].text);
        player.OnSkill2();
        Assert.Equal(0.5f, icons[1].fillAmount);
        Steps(2, 0.25f);
        Assert.Equal(1f, icons[1].fillAmount);
        Assert.Equal("", times[1].text);
        player.OnSkill2();
        Assert.Equal(0f, icons[1].fillAmount);

        player.OnPunch();
        Assert.Equal(1, punches);
        player.ToggleSkill(1);
        Assert.False(player.arrBIsSkillAvailable[1]);
        // ToggleSkill(1) must clear the flag at index 1, and SetSkillOnPlayerPrefs(3) must save
        // Skill3 as 1.
        player.SetSkillOnPlayerPrefs(3);
        Assert.Equal(1, PlayerPrefs.GetInt("Skill3"));
    }

    [Fact]
    public void SkillSetterWritesChosenFlagsAndResetsSavedOnes()
    {
        var setter = Make<HH_SkillSetter>("nSkillActivatationFlag_0", 1, "nSkillActivatationFlag_1", 0);
        Assert.Equal(1, PlayerPrefs.GetInt("Skill0"));
        Assert.True(PlayerPrefs.HasKey("Skill1"));
        Assert.False(PlayerPrefs.HasKey("Skill2"));
        setter.ResetSkillsOnPlayerPrefs();
        Assert.Equal(0, PlayerPrefs.GetInt("Skill0"));
        Assert.False(PlayerPrefs.HasKey("Skill2"));
    }
}
