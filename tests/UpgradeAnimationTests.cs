/*
 * Drives the upgrade container from Program.UpgradeScene through its lifecycle. Init picks and
 * sorts the building sprites, then calls its callback. The event methods set Animator parameters
 * on both drakos, show the label and swap buildings. The finish action runs once, on a press down
 * or two seconds after OnAnimFinished, whichever comes first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class UpgradeAnimationTests
{
    static GameObject Part(JKAnimUpgradeMyShopContainer anim, string field)
    {
        // Transform.Find returns null for a missing child, so this throws if the scene lacks the
        // named part.
        return anim.transform.Find(field).gameObject;
    }

    static GameObject[] Buildings(JKAnimUpgradeMyShopContainer anim)
    {
        // Passing true includes inactive renderers, because the next building is hidden.
        return Part(anim, "_structureContainer").GetComponentsInChildren<SpriteRenderer>(true).Select(s => s.gameObject).ToArray();
    }

    [Fact]
    public void InitShowsTheCurrentBuildingHidesTheNextAndSortsEverySprite()
    {
        var anim = Program.UpgradeScene();
        var completions = 0;

        anim.Init(2, () => completions++);

        Assert.Equal(1, completions);
        // Level 2 yields building_1 shown and building_2 hidden.
        Assert.Equal(new[] { "building_1", "building_2" }, Buildings(anim).Select(b => b.name));
        Assert.Equal(new[] { true, false }, Buildings(anim).Select(b => b.activeSelf));
        var forward = Part(anim, "_forwardContainer").GetComponent<SpriteRenderer>();
        var sprites = anim.gameObject.GetComponentsInChildren<SpriteRenderer>(true);
        Assert.Equal(5, sprites.Length);
        Assert.All(sprites, s => Assert.Equal(5, s.gameObject.layer));
        // All five renderers end on layer 5, and the forward sprite sorts at 31, above the rest at
        // 30.
        Assert.All(sprites, s => Assert.Equal(s == forward ? 31 : 30, s.sortingOrder));
    }

    [Fact]
    public void ABuildingWithNoPrefabStillCompletesOnceAndAddsNothing()
    {
        var anim = Program.UpgradeScene();
        var completions = 0;

        // Level 9 has no prefab here, yet the callback still fires exactly once.
        anim.Init(9, () => completions++);

        Assert.Equal(1, completions);
        Assert.Empty(Buildings(anim));
    }

    [Fact]
    public void TheEventsTurnAndJumpBothDrakosShowTheTextAndSwapTheBuildings()
    {
        var anim = Program.UpgradeScene();
        var animators = new[] { "_drakoLeft", "_drakoRight" }.Select(d => Part(anim, d).GetComponent<Animator>()).ToArray();
        anim.Init(2, () => { });

        anim.StartAnim();
        Assert.All(animators, a => Assert.Equal((int)JKAvatarDirection.RightDown, a.GetInteger("direction")));
        anim.StartJump();
        Assert.All(animators, a => Assert.Equal((int)JKDrakoMotion.Jump, a.GetInteger("motion")));
        Assert.All(animators, a => Assert.Equal((int)JKDrakoFace.Happy, a.GetInteger("face")));
        anim.ChangeDirection();
        Assert.All(animators, a => Assert.Equal((int)JKAvatarDirection.LeftUp, a.GetInteger("direction")));

        // On the Default layer, so that only ShowText can put the text on the UI layer.
        Part(anim, "_uiPanel").layer = 0;
        anim.ShowText();
        var text = Part(anim, "_uiPanel").GetComponentInChildren<UILabel>();
        // ShowText puts the label at y 147 and moves it onto layer 5.
        Assert.Equal(new Vector3(0, 147, 0), text.transform.localPosition);
        Assert.Equal(5, text.gameObject.layer);

        anim.ChangeStructure();
        Assert.Equal(new[] { false, true }, Buildings(anim).Select(b => b.activeSelf));
    }

    [Fact]
    public void OnlyAPressDownRunsTheFinishActionAndOnlyOnce()
    {
        var anim = Program.UpgradeScene();
        var finished = 0;
        anim.OnFinishedAction = () => finished++;

        // A release is ignored, and a second press down does nothing.
        anim.gameObject.SendMessage("OnPress", false);
        Assert.Equal(0, finished);
        anim.gameObject.SendMessage("OnPress", true);
        anim.gameObject.SendMessage("OnPress", true);
        Assert.Equal(1, finished);
    }

    [Fact]
    public void AfterTheAnimationTheFinishActionWaitsTwoSecondsUnlessATapCameFirst()
    {
        var waiting = Program.UpgradeScene();
        var tapped = Program.UpgradeScene();
        var finished = 0;
        waiting.OnFinishedAction = () => finished++;
        tapped.OnFinishedAction = () => finished += 10;

        // At 1.5 s neither action has run. The tap runs tapped's action at once (10), and at 2 s
        // only waiting adds 1, giving 11.
        waiting.OnAnimFinished();
        tapped.OnAnimFinished();
        Host.PassSeconds(1.5f);
        Assert.Equal(0, finished);
        tapped.gameObject.SendMessage("OnPress", true);
        Assert.Equal(10, finished);
        Host.PassSeconds(0.5f);
        Assert.Equal(11, finished);
    }
}
