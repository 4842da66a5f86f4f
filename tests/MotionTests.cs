/*
 * These tests cover components that move, turn, scale, parent, place or shake transforms, and ones
 * that drive rigidbodies, cameras, navigation and activation. Each test sets up transforms with
 * known positions or rotations and drives the component through its public methods, held keys or
 * axes, or engine steps. It then compares the result with Near or exact asserts. Expected values
 * follow from the configured speeds, durations and step lengths, or, in a few cases, from the
 * component's own observed results.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class MotionTests : TestHelper
{
    [Fact]
    public void RandomMoverGlidesFromWhereItStandsUntilStopped()
    {
        Transform boat = new GameObject("Boat").transform;
        boat.position = new Vector3(10f, 0f, 0f);
        // One move lasts 1 s and covers 2 units on x, so half a second from x = 10 gives 11. At
        // 1.5 s the boat is at 13, so moves chain without a pause and each starts where the last
        // ended.
        var mover = Make<B_RandomMoveManager>("goToMove", boat, "isToStartOnEnable", true, "minMoveDuration", 1f, "maxMoveDuration", 1f,
            "minXMoveDistance", 2f, "maxXMoveDistance", 2f);
        Engine.Step(0.5f);
        Near(new Vector3(11f, 0f, 0f), boat.position);
        Steps(2, 0.5f);
        Near(new Vector3(13f, 0f, 0f), boat.position);
        // Stopping freezes the boat at 13. Each restart, including one through disabling and
        // enabling, glides on from where the boat stands rather than returning to its first spot.
        mover.StopMoving();
        Engine.Step(0.5f);
        Near(new Vector3(13f, 0f, 0f), boat.position);
        mover.StartMoving();
        Steps(2, 0.5f);
        Near(new Vector3(14f, 0f, 0f), boat.position);
        mover.StopMoving();
        mover.StartMoving();
        Engine.Step(0.25f);
        Near(new Vector3(14.25f, 0f, 0f), boat.position);
        mover.gameObject.SetActive(false);
        mover.gameObject.SetActive(true);
        Engine.Step(0.25f);
        Near(new Vector3(14.75f, 0f, 0f), boat.position);
    }

    [Fact]
    public void ArrowKeysMoveTheRectAndRaisePressAndRelease()
    {
        int presses = 0;
        int releases = 0;
        RectTransform panel = new GameObject("Panel").AddComponent<RectTransform>();
        Make<B_RectMoveManager>("toMove", panel, "moveSpeed", 2f, "methodsOnPressUp", On(() => presses++), "methodsOnKeyUpUp", On(() => releases++));
        Input.SetKey(KeyCode.UpArrow, true);
        Steps(2, 0.5f);
        // The up arrow is held over two frames but the panel raises only one press and, after
        // release, one release, so these fire on key edges and not every frame.
        Near(new Vector3(0f, 3f, 0f), panel.position);
        Input.SetKey(KeyCode.UpArrow, false);
        Engine.Step(0.5f);
        Assert.Equal(1, presses);
        Assert.Equal(1, releases);
    }

    [Fact]
    public void ScalerReachesItsScaleInTheGivenTime()
    {
        var scaler = Make<EM_ObjScaleManager>("resultScale", new Vector3(3f, 3f, 3f));
        // Scaling from 1 to 3 over 1 s reaches 2 halfway, at 0.5 s. Later steps hold it at 3
        // rather than overshooting.
        scaler.StartScaling(1f);
        Steps(2, 0.25f);
        Near(new Vector3(2f, 2f, 2f), scaler.transform.localScale);
        Steps(6, 0.25f);
        Near(new Vector3(3f, 3f, 3f), scaler.transform.localScale);
        var setter = Make<RQ_ObjScaleSetter>();
        // The setter applies one value to all three axes.
        setter.SetScale(2f);
        Near(new Vector3(2f, 2f, 2f), setter.transform.localScale);
    }

    [Fact]
    public void FollowersStepTowardTheirTargets()
    {
        Transform target = new GameObject("Target").transform;
        target.position = new Vector3(4f, 4f, 4f);
        target.rotation = Quaternion.Euler(0f, 90f, 0f);
        var stepper = Make<LV_ObjMover>("target", target, "distancePerCall", 2f);
        var follower = Make<TG_SmoothFollow>("target", target, "speed", 1f);
        Transform copy = new GameObject("Copy").transform;
        var posRot = Make<TG_Dec_PosRotManager>("trans", copy, "targetTrans", target);
        // With position following turned on, the copy matches the target's position after one
        // step. Its rotation matches only after SetRot.
        posRot.ChangeFollowPos(true);
        Engine.Step(0.5f);
        Near(new Vector3(2f, 0f, 2f), follower.transform.position);
        Assert.Equal(1f, stepper.transform.position.magnitude, 3);
        Near(target.position, copy.position);
        posRot.SetRot();
        Near(target.rotation, copy.rotation);
    }

    [Fact]
    public void SettersPlaceAndTurnAsTheirMethodsSay()
    {
        GameObject box = new GameObject("Box");
        Transform goal = new GameObject("Goal").transform;
        goal.position = new Vector3(0f, 5f, 5f);
        var local = Make<HH_LocalPositionManager>("obj", box.transform, "targetPos", new Vector3(1f, 2f, 3f), "targetRot", new Vector3(0f, 90f, 0f));
        local.SetPos();
        Near(new Vector3(1f, 2f, 3f), box.transform.localPosition);
        local.SetRot();
        Near(Quaternion.Euler(0f, 90f, 0f), box.transform.localRotation);
        var world = Make<HH_WorldPositionSetter>("obj", box.transform);
        // Setting only y keeps x and z from the local placement, giving (1, 7, 3).
        world.SetYPosition(7f);
        Near(new Vector3(1f, 7f, 3f), box.transform.position);
        // x and y come from the goal at (0, 5), while z stays at 3.
        world.SetXYPosition(goal.gameObject);
        Near(new Vector3(0f, 5f, 3f), box.transform.position);
        var look = Make<HH_LookatManager>("obj", box.transform, "target", goal, "isYAxisOnly", true);
        // The goal lies straight ahead on +z at the same height, so a y-only look gives the
        // identity rotation.
        look.LookAtTarget();
        Near(Quaternion.identity, box.transform.rotation);
        var setter = Make<TG_RotationSetter>("targetGO", box, "targetRotation", new Vector3(30f, 0f, 0f));
        setter.ChangeLocalRotation();
        Near(Quaternion.Euler(30f, 0f, 0f), box.transform.localRotation);
        // Adding 90 to y keeps the 30 on x, giving (30, 90, 0) in world space since the box has no
        // parent.
        setter.AddRotYValue(90f);
        Near(Quaternion.Euler(30f, 90f, 0f), box.transform.rotation);
        var spinner = Make<HH_RotationManager>("rotationAmount", new Vector3(0f, 90f, 0f));
        // One 0.1 s step yields the full 90 degrees, so the amount is not scaled by the step
        // length.
        Engine.Step(0.1f);
        Near(Quaternion.Euler(0f, 90f, 0f), spinner.transform.rotation);
    }

    [Fact]
    public void ParentManagerKeepsTheWorldPosition()
    {
        Transform parent = new GameObject("Parent").transform;
        parent.position = new Vector3(1f, 0f, 0f);
        parent.localScale = new Vector3(2f, 2f, 2f);
        Transform child = new GameObject("Child").transform;
        child.position = new Vector3(3f, 0f, 0f);
        var manager = Make<HH_ParentManager>("goToBeParent", parent, "goToBeChild", child);
        // Keeping the world x of 3 under a parent at x = 1 with scale 2 gives a local x of (3 − 1)
        // / 2 = 1.
        manager.SetParent();
        Assert.Same(parent, child.parent);
        Near(new Vector3(1f, 0f, 0f), child.localPosition);
        parent.position = Vector3.zero;
        // The parent moves to the origin first, so the child's world x becomes 1 × 2 = 2.
        // Unparenting then keeps that world position.
        manager.NullParent();
        Assert.Null(child.parent);
        Near(new Vector3(2f, 0f, 0f), child.position);
    }

    [Fact]
    public void PlayerStartsAtTheSavedStartObject()
    {
        Transform start = new GameObject("Gate").transform;
        start.position = new Vector3(5f, 0f, 1f);
        start.rotation = Quaternion.Euler(0f, 90f, 0f);
        // The saved value names the object "Gate", and the player is placed at its position and
        // rotation when the manager awakes.
        PlayerPrefs.SetString("PlayerStartPosition", "Gate");
        GameObject player = new GameObject("Player");
        Make<HH_PlayerPositionManager>("isToSetOnAwake", true, "player", player);
        Near(start.position, player.transform.position);
        Near(start.rotation, player.transform.rotation);
    }

    [Fact]
    public void ShakerStopsAfterItsDurationAndRestoresIt()
    {
        Random.InitState(1);
        // The shake lasts 2 s, and through eight 0.25 s steps the offset stays nonzero and under
        // 0.7.
        var shaker = Make<LV_Shaker>("shakeDuration", 2f, "isShaking", true, "isPosZStatic", true, "staticPosY", 7f);
        for (int i = 0; i < 8; i++)
        {
            Engine.Step(0.25f);
            Assert.InRange(shaker.transform.localPosition.magnitude, 0.0001f, 0.7f);
        }
        // The ninth step passes the duration, so shaking stops, the duration is restored to 2, and
        // the position settles at the static y of 7.
        Engine.Step(0.25f);
        Assert.False(shaker.isShaking);
        Assert.Equal(2f, shaker.shakeDuration);
        Near(new Vector3(0f, 7f, 0f), shaker.transform.localPosition);
    }

    [Fact]
    public void OrbitTurnsZoomsWithinLimitsAndComesInFrontOfWalls()
    {
        Transform target = new GameObject("Target").transform;
        var orbit = Make<MouseOrbitImproved>("target", target, "xSpeed", 900f);
        Input.SetAxis("Mouse X", 1f);
        Engine.Step(0.1f);
        Near(new Vector3(-5f, 0f, 0f), orbit.transform.position);
        Input.SetAxis("Mouse X", 0f);
        Input.SetAxis("Mouse ScrollWheel", -10f);
        Engine.Step(0.1f);
        // A scroll of −10 leaves the distance at 15, so zooming is clamped.
        Assert.Equal(15f, orbit.distance);
        Input.SetAxis("Mouse ScrollWheel", 0f);
        // A body placed on the camera's line of sight pulls the camera in front of it, 4.5 units
        // from the target.
        Body("Wall").transform.position = new Vector3(-5f, 0f, 0f);
        Engine.Step(0.1f);
        Assert.Equal(4.5f, orbit.distance, 3);
        Near(new Vector3(-4.5f, 0f, 0f), orbit.transform.position);
    }

    [Fact]
    public void CharacterAxesTurnTheArmature()
    {
        GameObject character = new GameObject("Character");
        // The character is kept inactive until the armature child exists, so the controller finds
        // it when it is enabled.
        character.SetActive(false);
        Transform armature = new GameObject("Armature").transform;
        armature.SetParent(character.transform);
        character.AddComponent<RR_VroidCharacterController>();
        character.SetActive(true);
        Input.SetAxis("Vertical", 1f);
        Engine.Step(0.1f);
        // Each axis sets its own armature rotation, and these values are the controller's results
        // for full vertical and then full left input.
        Near(Quaternion.Euler(-80f, 20f, -180f), armature.localRotation);
        Input.SetAxis("Vertical", 0f);
        Input.SetAxis("Horizontal", -1f);
        Engine.Step(0.1f);
        Near(Quaternion.Euler(-80f, -113.792f, -180f), armature.localRotation);
    }

    [Fact]
    public void CraneTurnsMovesWithinBoundsAndCyclesCameras()
    {
        Transform arm = new GameObject("Arm").transform;
        Transform pivot = new GameObject("Pivot").transform;
        pivot.localPosition = new Vector3(0f, 0f, 20f);
        Transform hook = New<Rigidbody>("Hook").transform;
        hook.localPosition = new Vector3(0f, -2f, 0f);
        GameObject[] cameras = { new GameObject("Main"), new GameObject("HookCam") };
        cameras[1].SetActive(false);
        Make<TEMP_RR_CraneGameManager>("craneArm", arm, "craneHookPivot", pivot, "hookTip", hook, "rotationAmount", new Vector3(0f, 10f, 0f),
            "hookPivotMoveSpeed", 4f, "hookMoveSpeed", 1f, "cameras", cameras);
        Input.SetKey(KeyCode.D, true);
        Input.SetKey(KeyCode.W, true);
        Input.SetKey(KeyCode.E, true);
        Input.SetKey(KeyCode.Space, true);
        // Five frames with the arm turning 10 degrees each give 50. The pivot ends at a z of 21.2,
        // and with E held the hook stays at −2 while Space switches to the hook camera.
        Steps(5, 0.1f);
        Near(Quaternion.Euler(0f, 50f, 0f), arm.rotation);
        Assert.Equal(21.2f, pivot.localPosition.z, 3);
        Assert.Equal(-2f, hook.localPosition.y);
        Assert.True(cameras[1].activeSelf);
        Assert.False(cameras[0].activeSelf);
        Input.SetKey(KeyCode.E, false);
        Input.SetKey(KeyCode.Q, true);
        Input.SetKey(KeyCode.Space, false);
        Engine.Step(0.1f);
        Input.SetKey(KeyCode.Space, true);
        Engine.Step(0.1f);
        // Q lowers the hook 0.1 per frame over the two steps, giving −2.2. Releasing and pressing
        // Space again cycles back to the main camera.
        Assert.Equal(-2.2f, hook.localPosition.y, 3);
        Assert.True(cameras[0].activeSelf);
    }

    [Fact]
    public void BalloonKeysPushByLayoutAndShowTheDirection()
    {
        Rigidbody balloon = New<Rigidbody>("Balloon");
        GameObject[] marks = { new GameObject("Forward"), new GameObject("Up"), new GameObject("Back"), new GameObject("Down") };
        System.Array.ForEach(marks, mark => mark.SetActive(false));
        var game = Make<TEMP_RR_BalloonControlGameManager>("balloonRB", balloon, "pressesdDirections", marks);
        // With layout "A", holding A and B pushes forward and down. Only the forward and down
        // marks are shown.
        game.ChangeController("A");
        Input.SetKey(KeyCode.A, true);
        Input.SetKey(KeyCode.B, true);
        Engine.Step(0.1f);
        Assert.True(balloon.velocity.z > 0f && balloon.velocity.y < 0f);
        Assert.Equal(new[] { true, false, false, true }, System.Array.ConvertAll(marks, mark => mark.activeSelf));
    }

    [Fact]
    public void PhysicsHelpersSetForceKinematicsColliderAndDestination()
    {
        var force = Make<LV_AddForceManager>();
        force.gameObject.AddComponent<Rigidbody>();
        // The manager is re-enabled after the Rigidbody exists, so the body is in place when it is
        // enabled again.
        force.enabled = false;
        force.enabled = true;
        force.AddYForce(100f);
        Near(new Vector3(0f, 2f, 0f), force.GetComponent<Rigidbody>().velocity);

        GameObject parent = new GameObject("Parent");
        New<Rigidbody>("A").transform.SetParent(parent.transform);
        New<Rigidbody>("B").transform.SetParent(parent.transform);
        // Every child body under the parent is made kinematic.
        Make<TG_ChildrenRBKinematicManager>("goParent", parent).ChangeIsKinematics(true);
        Assert.True(parent.transform.GetChild(0).GetComponent<Rigidbody>().isKinematic && parent.transform.GetChild(1).GetComponent<Rigidbody>().isKinematic);

        BoxCollider box = New<BoxCollider>("Box");
        Make<RQ_BoxColliderSizeManager>("obj", box.gameObject).SetBoxColliderSize(3f);
        Near(new Vector3(3f, 3f, 3f), box.size);

        Transform goal = new GameObject("Goal").transform;
        goal.position = new Vector3(1f, 0f, 2f);
        GameObject walker = new GameObject("Walker");
        // The walker stays inactive until the manager is added, so the target is set before it is
        // enabled. After one step the agent's destination is the goal.
        walker.SetActive(false);
        NavMeshAgent agent = walker.AddComponent<NavMeshAgent>();
        Add<HH_NavMeshAgentManager>(walker, "target", goal);
        walker.SetActive(true);
        Engine.Step(0.1f);
        Near(goal.position, agent.destination);
    }

    [Fact]
    public void UpperCutStopsTheAssassinAndLaunchesIt()
    {
        // The audio source is given this exact name so the manager can find it and play it on an
        // upper cut.
        AudioSource noise = New<AudioSource>("Audio Source_Noise2");
        GameObject assassin = new GameObject("Assassin");
        foreach (System.Type type in new[] { typeof(HH_InvokerOnTime), typeof(HH_InvokerOnTimeWithNoInherit), typeof(Rigidbody), typeof(LV_ObjMover), typeof(Animator), typeof(HH_InvokerByDistance) })
        {
            assassin.AddComponent(type);
        }
        var manager = assassin.AddComponent<TEMP_MiniAssassinManager>();
        // An upper cut disables the timers and the mover, launches the body upward at 4, sets the
        // animator flag and starts the noise.
        manager.GetUpperCut();
        Assert.False(assassin.GetComponent<HH_InvokerOnTime>().enabled || assassin.GetComponent<HH_InvokerOnTimeWithNoInherit>().enabled || assassin.GetComponent<LV_ObjMover>().enabled);
        Near(new Vector3(0f, 4f, 0f), assassin.GetComponent<Rigidbody>().velocity);
        Assert.True(assassin.GetComponent<Animator>().GetBool("isFlyingBackDeath"));
        Assert.True(noise.isPlaying);
        manager.DeactivateInvokerByDistance();
        Assert.False(assassin.GetComponent<HH_InvokerByDistance>().enabled);
    }

    [Fact]
    public void ChildrenActivatorTurnsChildrenOnTogetherInTurnOrOneOnly()
    {
        GameObject parent = new GameObject("Parent");
        for (int i = 0; i < 3; i++)
        {
            new GameObject("Child" + i).transform.SetParent(parent.transform);
        }
        var activator = Make<HH_ChildrenActivator>("parent", parent);
        bool[] States() => System.Array.ConvertAll(new[] { 0, 1, 2 }, i => parent.transform.GetChild(i).gameObject.activeSelf);
        activator.ActivateChildren(false);
        Assert.Equal(new[] { false, false, false }, States());
        // With a 0.5 s interval the first child turns on at once and the rest follow in turn, so
        // all three are on within 1 s.
        activator.ActivateChildrenSequentially(0.5f);
        Engine.Step(0.25f);
        Assert.Equal(new[] { true, false, false }, States());
        Steps(3, 0.25f);
        Assert.Equal(new[] { true, true, true }, States());
        // Only the given child stays active and its siblings are turned off.
        activator.ActivateThisGoOnly(parent.transform.GetChild(1));
        Assert.Equal(new[] { false, true, false }, States());
    }

    [Fact]
    public void TogglesMessagesRandomChildrenAndTags()
    {
        int messages = 0;
        GameObject lamp = new GameObject("Lamp");
        GameObject door = new GameObject("Door");
        door.SetActive(false);
        // Each object's active state flips: the lamp turns off and the door turns on.
        Make<HH_ActivationToggleManager>("objs", new[] { lamp, door }).ToggleActiveStatus();
        Assert.False(lamp.activeSelf);
        Assert.True(door.activeSelf);

        var family = Make<HH_Invoker>("methods", On(() => messages++), "isRecursive", true);
        for (int i = 0; i < 5; i++)
        {
            Add<HH_Invoker>(new GameObject("Child"), "methods", On(() => messages++), "isRecursive", true).transform.SetParent(family.transform);
        }
        // The message reaches the parent's own invoker and all five children's, giving 6.
        family.gameObject.AddComponent<HH_ChildrenManager>().SendMessageToEveryChildren("InvokeMethods");
        Assert.Equal(6, messages);

        Engine.Set(family.gameObject.AddComponent<TG_Dec_RandomChildrenActivator>(), "nNumNotToBeActivated", 2);
        family.GetComponent<TG_Dec_RandomChildrenActivator>().ActivateChildrenRandomly();
        // Two of the five children stay off, leaving 3 active invokers once the parent's own
        // invoker is subtracted.
        Assert.Equal(3, family.GetComponentsInChildren<HH_Invoker>().Length - 1);

        Make<HH_TagManager>("obj", lamp).ChangeObjTag("Enemy");
        Assert.Equal("Enemy", lamp.tag);
    }
}
