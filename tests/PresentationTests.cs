/*
 * Exercises the text, image, audio, material, render and animator components one feature at a
 * time, checking the values they leave behind after direct calls and after fixed time steps. Each
 * test builds its own objects and components, then alternates calls with Engine.Step so
 * time-driven effects can be observed mid-way. Many of the expected numbers only hold because a
 * value is clamped at a limit or stops at a target. The comments below trace those cases.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;
using Xunit;

public class PresentationTests : TestHelper
{
    [Fact]
    public void TextHelpersChangeContentStrikeAlphaFadeColourAndStyle()
    {
        Text text = New<Text>("Label");
        text.text = "Hi";
        text.gameObject.AddComponent<RQ_TextTextChanger>().ChangeText("Go");
        text.gameObject.AddComponent<HH_StrikeThroughTextManager>().ApplyStrikethroughEffect();
        Assert.Equal("G\u0336o\u0336", text.text);
        text.gameObject.AddComponent<HH_TextAlphaManager>().ChangeTextAlpha(0.5f);
        Assert.Equal(new Color(1f, 1f, 1f, 0.5f), text.color);
        var fader = text.gameObject.AddComponent<HH_TextFader>();
        // From alpha 0.5, one half-second fade-out step is expected to reach 0.25, and a
        // half-second fade-in returns it to 0.5.
        fader.StartFadeOut();
        Engine.Step(0.5f);
        Assert.Equal(0.25f, text.color.a);
        fader.StartFadeIn();
        Engine.Step(0.5f);
        Assert.Equal(0.5f, text.color.a);
        // Four more half-second fade-out steps would take the alpha below zero. Because the
        // following fade-in ends at 0.25 rather than lower, the fade-out must have stopped at 0.
        fader.StartFadeOut();
        Steps(4, 0.5f);
        fader.StartFadeIn();
        Engine.Step(0.5f);
        Assert.Equal(0.25f, text.color.a);
        // Adding 0.4 to 0.8 gives 1.2, so AddTextAlpha is expected not to clamp at 1. The
        // comparison uses 3 decimal places because the float sum is inexact.
        fader.ModifyTextAlpha(0.8f);
        fader.AddTextAlpha(0.4f);
        Assert.Equal(1.2f, text.color.a, 3);

        Text flashing = New<Text>("Flashing");
        Make<RQ_TextRandColorManager>("textToBeChanged", flashing);
        flashing.color = new Color(1f, 1f, 1f, 0.3f);
        // The random colour is expected to replace the RGB channels while keeping the alpha the
        // test set, 0.3.
        Engine.Step(0.25f);
        Assert.NotEqual(new Color(1f, 1f, 1f, 0.3f), flashing.color);
        Assert.Equal(0.3f, flashing.color.a);

        TMP_Text pro = New<TextMeshProUGUI>("Pro");
        pro.gameObject.AddComponent<HH_TmpManager>().AddStrikeThrough();
        // The TMP text is expected to end up with exactly the Strikethrough style, not a
        // combination of styles.
        Assert.Equal(FontStyles.Strikethrough, pro.fontStyle);
    }

    [Fact]
    public void LocalizationShowsEveryTextInTheChosenLanguage()
    {
        Text text = New<Text>("Title");
        // The object is kept inactive while the component is added and its strings are assigned.
        // Its startup code therefore runs only on reactivation, after the strings are in place.
        text.gameObject.SetActive(false);
        var title = Add<HH_TextLocalizationManager>(text.gameObject, "strings", new[] { "Hello", "Annyeong" });
        text.gameObject.SetActive(true);
        TMP_Text pro = New<TextMeshProUGUI>("Subtitle");
        pro.gameObject.SetActive(false);
        Add<HH_TextLocalizationManager>(pro.gameObject, "strings", new[] { "Bye", "Annyeonghi" }, "isUsingTMP", true);
        pro.gameObject.SetActive(true);
        // No language has been chosen yet, so the text is expected to stay empty.
        Assert.Equal("", text.text);

        // One SetGameLang call is expected to update every localization manager, so the TMP
        // subtitle also switches to its Korean string at index 1.
        title.SetGameLang("KO");
        Assert.Equal("Annyeong", text.text);
        Assert.Equal("Annyeonghi", pro.text);
        // An unknown code such as "XX" leaves the shown text as it was.
        title.SetGameLang("XX");
        Assert.Equal("Annyeong", text.text);
        // A "LANG;text" change is applied only when LANG matches the current game language.
        // "EN;Hi" is ignored under KO and shown under EN.
        title.ChangeText("EN;Hi");
        Assert.Equal("Annyeong", text.text);
        title.SetGameLang("EN");
        title.ChangeText("EN;Hi");
        Assert.Equal("Hi", text.text);
        // The subtitle follows the switch back to EN and shows its first string, "Bye".
        Assert.Equal("Bye", pro.text);
    }

    [Fact]
    public void DropdownSampleShowsTheSelectionOrAnError()
    {
        TextMeshProUGUI text = New<TextMeshProUGUI>("Result");
        TMP_Dropdown plain = New<TMP_Dropdown>("Plain");
        TMP_Dropdown withPlaceholder = New<TMP_Dropdown>("WithPlaceholder");
        // A value of -1 counts as no selection on the placeholder dropdown, so the click below
        // reports an error.
        withPlaceholder.value = -1;
        var sample = Make<DropdownSample>("text", text, "dropdownWithoutPlaceholder", plain, "dropdownWithPlaceholder", withPlaceholder);
        sample.OnButtonClick();
        Assert.Equal("Error: Please make a selection", text.text);
        plain.value = 1;
        withPlaceholder.value = 2;
        sample.OnButtonClick();
        // Both selections are shown as "value - value" under a header line.
        Assert.Equal("Selected values:\n1 - 2", text.text);
    }

    [Fact]
    public void ValidatorsKeepDigitsAndShapeAPhoneNumber()
    {
        // Feeds the typed characters one at a time through the validator, sharing the growing text
        // and caret position, the way typing into an input field would.
        string Type(TMP_InputValidator validator, string typed)
        {
            string text = "";
            int pos = 0;
            foreach (char ch in typed)
            {
                validator.Validate(ref text, ref pos, ch);
            }
            return text;
        }
        Assert.Equal("12", Type(new TMP_DigitValidator(), "1a2"));
        string digits = "1";
        int pos = 1;
        // A rejected character is signalled by returning (char)0.
        Assert.Equal((char)0, new TMP_DigitValidator().Validate(ref digits, ref pos, 'a'));
        // The 'x' is dropped, and the ten digits 0123456789 are shaped as "(012) 345-6789".
        Assert.Equal("(012) 345-6789", Type(new TMP_PhoneNumberValidator(), "01x23456789"));
    }

    [Fact]
    public void TranslatorOpensEachLanguageInTurn()
    {
        Text input = New<Text>("Input");
        input.text = "a b";
        var translator = Make<Translator_ParamMaker>("inputFieldText", input, "langCodes", new[] { "ko", "ja" });
        // Four Translate calls are expected to open only three URLs. The target languages cycle
        // ko, ja, ko, and the space in "a b" is percent-encoded as %20.
        for (int i = 0; i < 4; i++)
        {
            translator.Translate();
        }
        Assert.Equal(3, Engine.OpenedURLs.Count);
        Assert.Contains("tl=ko&text=a%20b&", Engine.OpenedURLs[0]);
        Assert.Contains("tl=ja&", Engine.OpenedURLs[1]);
        Assert.Contains("tl=ko&", Engine.OpenedURLs[2]);
    }

    [Fact]
    public void VersionAndFpsAreShown()
    {
        Text version = New<Text>("Version");
        version.gameObject.AddComponent<HH_VersionInfoManager>();
        Text fps = New<Text>("Fps");
        fps.gameObject.SetActive(false);
        Add<FpsChecker>(fps.gameObject, "isToggledOnInput", true);
        fps.gameObject.SetActive(true);
        // Four 0.25 s steps add up to one second of four frames, so the counter is expected to
        // show "4".
        Steps(4, 0.25f);
        Assert.Equal(Application.version, version.text);
        Assert.Equal("4", fps.text);
        // With isToggledOnInput set, pressing P is expected to disable the fps text.
        Input.SetKey(KeyCode.P, true);
        Engine.Step(0.25f);
        Assert.False(fps.enabled);
    }

    [Fact]
    public void ImageFaderStopsAtItsLimit()
    {
        Image image = New<Image>("Curtain");
        image.color = new Color(0f, 0f, 0f, 0f);
        var fader = Make<HH_ImageFader>("imageToModify", image, "alphaValueToAdd", 0.25f, "alphaValueToStop", 0.5f);
        fader.FadeInOutImage();
        // The first step raises the alpha to 0.25. Ten further steps are expected to stop at
        // alphaValueToStop, 0.5, instead of going past it.
        Engine.Step(0.25f);
        Assert.Equal(0.25f, image.color.a);
        Steps(10, 0.25f);
        Assert.Equal(0.5f, image.color.a);
    }

    [Fact]
    public void FillImageFillsAndDrainsWithRemainingTime()
    {
        Image image = New<Image>("Bar");
        Text remaining = New<Text>("Remaining");
        var bar = Make<RQ_FillAmountImageManager>("image", image, "textsRemainingTime", new[] { remaining });
        bar.FillOutImage(1f);
        // Halfway through a one-second fill, the fill is 0.5 and the remaining time is shown as
        // ".50", with no leading zero.
        Steps(2, 0.25f);
        Assert.Equal(0.5f, image.fillAmount);
        Assert.Equal(".50", remaining.text);
        Steps(2, 0.25f);
        bar.AddFillAmount(1f);
        // The bar was full before this. Half a second of a two-second drain lowers it from 1 to
        // 0.75 and leaves 1.50 s to show.
        bar.ExhaustFillAmount(2f);
        Engine.Step(0.5f);
        Assert.Equal(0.75f, image.fillAmount);
        Assert.Equal("1.50", remaining.text);
    }

    [Fact]
    public void SliderAddsAndDrainsAndVolumeIsSaved()
    {
        Slider slider = New<Slider>("Slider");
        var manager = slider.gameObject.AddComponent<LV_SliderManager>();
        manager.AddValue(0.5f);
        // Adding 0.5 and then 1 is clamped at the slider's maximum of 1.
        manager.AddValue(1f);
        Assert.Equal(1f, slider.value);
        manager.StartDecreaseSliderInRealtime();
        Engine.Step(0.25f);
        Assert.Equal(0.75f, slider.value);
        // The drain removes 0.25 per 0.25 s step, so four more steps from 0.75 would reach -0.25.
        // The slider is expected to stay at its minimum of 0.
        Steps(4, 0.25f);
        Assert.Equal(0f, slider.value);

        // With no saved "SoundVolume", the setter is expected to leave the listener volume at 1.
        Make<HH_SoundVolumeSetter>();
        Assert.Equal(1f, AudioListener.volume);
        PlayerPrefs.SetFloat("SoundVolume", 0.3f);
        // A saved 0.3 is expected to be loaded into both the listener volume and the assigned
        // slider.
        var volume = Make<HH_SoundVolumeSetter>("slider", slider);
        Assert.Equal(0.3f, AudioListener.volume);
        Assert.Equal(0.3f, slider.value);
        slider.value = 0.8f;
        // Saving reads the slider's current value, 0.8, then stores it and applies it to the
        // listener.
        volume.SetSoundVolumePrefs();
        Assert.Equal(0.8f, PlayerPrefs.GetFloat("SoundVolume"));
        Assert.Equal(0.8f, AudioListener.volume);
    }

    [Fact]
    public void AudioHelpersPlayRandomClipsSlidePitchAndFadeVolume()
    {
        AudioSource source = New<AudioSource>("Speaker");
        AudioClip[] clips = { new AudioClip(), new AudioClip() };
        var sounds = Make<HH_AudioSourcePitchManager>("audioSource", source, "audioClips", clips);
        // The 0.5 s delay means a clip is assigned at once but plays only after two 0.25 s steps.
        sounds.PlayRandomClip(0.5f);
        Assert.Contains(source.clip, clips);
        Assert.False(source.isPlaying);
        Steps(2, 0.25f);
        Assert.True(source.isPlaying);
        // Adding -2 is expected to bottom out at a volume of 0.
        sounds.AddAudioVolume(-2f);
        Assert.Equal(0f, source.volume);
        // The pitch rises 0.1 per step, so two steps take it from 1.0 to 1.2. After
        // StopPitchSliding, a further step leaves it there.
        sounds.SlidePitch(0.1f);
        Steps(2, 0.25f);
        Assert.Equal(1.2f, source.pitch, 3);
        sounds.StopPitchSliding();
        Engine.Step(0.25f);
        Assert.Equal(1.2f, source.pitch, 3);

        // The volume rises 0.4 per frame from 0, reaching 0.8 after two steps. It then tops out,
        // and after that a manual volume of 0.5 is expected to stay untouched.
        var fader = Make<LV_AudioSourceVolumeFader>("audioSource", source, "fadeValuePerFrame", 0.4f);
        Steps(2, 0.25f);
        Assert.Equal(0.8f, source.volume, 3);
        Steps(2, 0.25f);
        source.volume = 0.5f;
        Engine.Step(0.25f);
        Assert.Equal(0.5f, source.volume);
    }

    [Fact]
    public void DoorHintTogglesAndPausesTheBgm()
    {
        // The handler is expected to find the hint and the BGM source by these exact object names.
        GameObject hint = new GameObject("Text_Hint_OpenTheDoor (LOC)");
        AudioSource bgm = New<AudioSource>("AudioSource_Bgm");
        bgm.Play();
        var handler = Make<TEMP_RR_DoorHintHandler>();
        handler.ToggleHint(false);
        Assert.False(hint.activeSelf);
        // The BGM is expected to stay paused for the full second. It is still stopped after 0.75 s
        // and playing again after 1.0 s.
        handler.PauseAndPlayBgm(1f);
        Steps(3, 0.25f);
        Assert.False(bgm.isPlaying);
        Engine.Step(0.25f);
        Assert.True(bgm.isPlaying);
    }

    [Fact]
    public void MaterialHelpersFadeColourAndCountClearedBlocks()
    {
        Material stone = new Material { name = "Stone" };
        GameObject parent = new GameObject("Blocks");
        for (int i = 0; i < 4; i++)
        {
            MeshRenderer block = New<MeshRenderer>("Block" + i);
            block.sharedMaterial = stone;
            // All four blocks share the "Stone" material and carry random-colour managers. The
            // progress manager later counts them as children of "Blocks".
            block.gameObject.AddComponent<RQ_RandColorGOMaterialManager>();
            block.transform.SetParent(parent.transform);
        }
        MeshRenderer wall = New<MeshRenderer>("Wall");
        wall.sharedMaterial = stone;
        var fading = Make<RQ_GOMaterialManager>("meshRenderer", wall, "newColor", Color.red);
        fading.FadeMaterialColor(-0.1f);
        Engine.Step(0.05f);
        // Changing the colour goes through renderer.material, which creates a per-renderer copy
        // named "Stone (Instance)". The shared material therefore keeps an alpha of 1.
        Assert.Equal("Stone (Instance)", wall.material.name);
        // The fade adds -0.1 per frame, so one step takes the alpha from 1 to 0.9.
        Assert.Equal(0.9f, wall.material.color.a, 3);
        Assert.Equal(1f, stone.color.a);
        fading.ChangeMatColor();
        Assert.Equal(Color.red, wall.material.color);
        var first = parent.transform.GetChild(0).GetComponent<RQ_RandColorGOMaterialManager>();
        first.SwitchToRandomColor();
        Assert.NotEqual(Color.white, first.GetComponent<MeshRenderer>().material.color);
        first.FadeMaterialColor(-0.1f);
        Engine.Step(0.05f);
        Assert.Equal(0.9f, first.GetComponent<MeshRenderer>().material.color.a, 3);

        int cleared = 0;
        Text progress = New<Text>("Progress");
        // Progress is the share of inactive children. One block of four gives "25%", and all four
        // give "COMPLETE!", at which point the cleared callback is expected to run once.
        Make<RQ_TEMP_ProgressManager>("parentOfBlocks", parent, "progressText", progress, "methodsOnCleared", On(() => cleared++));
        first.gameObject.SetActive(false);
        Engine.Step(0.05f);
        Assert.Equal("25%", progress.text);
        foreach (Transform block in parent.transform)
        {
            block.gameObject.SetActive(false);
        }
        Engine.Step(0.05f);
        Assert.Equal("COMPLETE!", progress.text);
        Assert.Equal(1, cleared);
    }

    [Fact]
    public void RenderHelpersSwitchShadowsSkyboxAndFog()
    {
        GameObject character = new GameObject("Character");
        SkinnedMeshRenderer[] meshes = { New<SkinnedMeshRenderer>("Body"), New<SkinnedMeshRenderer>("Hair") };
        System.Array.ForEach(meshes, mesh => mesh.transform.SetParent(character.transform));
        // Shadow casting is expected to be switched off on every child SkinnedMeshRenderer, not
        // just one.
        character.AddComponent<HH_SkinnedMeshMatManager>().SwitchShadowsFromChildren(false);
        Assert.All(meshes, mesh => Assert.Equal(ShadowCastingMode.Off, mesh.shadowCastingMode));

        Material night = new Material { name = "Night" };
        // The index picks from the materials array, so 1 selects "Night" as the skybox.
        Make<HH_SkyboxManager>("materials", new[] { new Material(), night }).ChangeSkyBox(1);
        Assert.Same(night, RenderSettings.skybox);
        Make<HH_RenderSettingsManager>().SwitchFog(true);
        Assert.True(RenderSettings.fog);
    }

    [Fact]
    public void AnimatorManagerDrivesParametersAndSettings()
    {
        Animator animator = New<Animator>("Hero");
        var manager = animator.gameObject.AddComponent<HH_AnimatorManager>();
        manager.SetAnimBoolTrue("isWalking");
        manager.SetAnimBoolTrue("isJumping");
        // SetOnlyThisBoolTrue is expected to clear every other bool that was set earlier, so only
        // "isJumping" remains true.
        manager.SetOnlyThisBoolTrue("isJumping");
        Assert.False(animator.GetBool("isWalking"));
        Assert.True(animator.GetBool("isJumping"));
        // SetAnimFloat writes to whichever parameter was last named through
        // ChangeParamToBeModified.
        manager.ChangeParamToBeModified("blend");
        manager.SetAnimFloat(0.5f);
        Assert.Equal(0.5f, animator.GetFloat("blend"));
        manager.StopAnimator();
        Assert.Equal(0f, animator.speed);
        manager.ChangeAnimSpeed(2f);
        RuntimeAnimatorController controller = new RuntimeAnimatorController();
        Avatar avatar = new Avatar();
        manager.ChangeAnimatorController(controller);
        manager.ChangeAvatar(avatar);
        // Speed, controller and avatar changes are expected to survive disabling the animator.
        manager.DeactivateAnimator();
        Assert.Equal(2f, animator.speed);
        Assert.Same(controller, animator.runtimeAnimatorController);
        Assert.Same(avatar, animator.avatar);
        Assert.False(animator.enabled);
    }
}
