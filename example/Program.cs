// The start: does the engine's part on the stand-ins (builds what a scene holds, sends the events,
// lets time pass) and prints what each job produced.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Soomla.Store;
using UnityEngine;

/// <summary>
/// Main picks one job by its first argument. The public scene builders DialogScene,
/// GameManagerScene, TransferData and Click are also called directly by the tests.
/// </summary>
public static class Program
{
    /// <summary>
    /// Printed, with exit code 1, whenever the arguments fit no case below: an unknown job, a wrong
    /// count, or a number that does not parse.
    /// </summary>
    const string USAGE = @"usage: dotnet run --project example -- <job> ...
  upgrade <nextBuildingId> [tap]
  inquiry <close|repayment|inquiry>
  transfer <close|cancel|ok> <nonUseGem> <userId> <userName> <mailAddress> <phoneNumber> <bankName> <branchBankName> <accountKind> <accountNumber> <accountName>
  room <file>
  joint <file>
  store";

    public static int Main(string[] args)
    {
        // Declared here because the case guards assign them through out in their when clauses;
        // each is definitely assigned only inside the case whose guard parsed it.
        int nextBuildingId, nonUseGem, userId;
        // With no arguments the switch sees an empty string, which matches no case and falls
        // through to the usage text.
        switch (args.Length > 0 ? args[0] : "")
        {
            // Arguments after the id are ignored unless the third is exactly "tap"; e.g. "upgrade
            // 3 tap" builds the scene for id 3 and sends a press after one simulated second.
            case "upgrade" when args.Length >= 2 && int.TryParse(args[1], out nextBuildingId):
                Upgrade(nextBuildingId, args.Length > 2 && args[2] == "tap");
                return 0;
            case "inquiry" when args.Length == 2 && new[] { "close", "repayment", "inquiry" }.Contains(args[1]):
                // Built before the dialog so that ClickAndPrint can read the played clips from
                // this manager's AudioSource.
                var audio = GameManagerScene();
                var inquiry = DialogScene<JKUIInquiryDialog>();
                inquiry.Show(() => Console.WriteLine("repaymentAction ran"), () => Console.WriteLine("inquiryAction ran"),
                    () => Console.WriteLine("onBackAction ran"));
                ClickAndPrint(inquiry, args[1], audio);
                return 0;
            // Twelve arguments: the job, the button, two integers, and the eight texts that
            // TransferData reads in order from args[4]; a gem count or user id that is not an
            // integer gives the usage text.
            case "transfer" when args.Length == 12 && new[] { "close", "cancel", "ok" }.Contains(args[1])
                && int.TryParse(args[2], out nonUseGem) && int.TryParse(args[3], out userId):
                audio = GameManagerScene();
                var transfer = DialogScene<JKUITransferConfirmDialog>();
                transfer.Show(TransferData(nonUseGem, userId, args.Skip(4).ToArray()), () => Console.WriteLine("okAction ran"), () => Console.WriteLine("onBackAction ran"));
                ClickAndPrint(transfer, args[1], audio);
                return 0;
            case "room" when args.Length == 2:
                var room = new JKJointResponse();
                // JKJsonDictionary looks properties up on the top-level element, so the file must
                // hold a JSON object; "read" prints the bool the read returned.
                Console.WriteLine("read: " + room.ReadFromJsonDictionary(new JKJsonDictionary(File.ReadAllText(args[1]))));
                Console.WriteLine("roomId " + room.roomId + ", roomKey " + room.roomKey);
                return 0;
            case "joint" when args.Length == 2:
                var joint = new JKJointData();
                Console.WriteLine("read: " + joint.ReadFromJsonDictionary(new JKJsonDictionary(File.ReadAllText(args[1]))));
                Console.WriteLine("startTime " + (joint.startTime == null ? "none" : joint.startTime.dateTime.ToString("yyyy-MM-dd HH:mm:ss")));
                foreach (var player in joint.playerDataList)
                {
                    Console.WriteLine("player userId " + player.userId);
                }
                return 0;
            case "store" when args.Length == 1:
                Store(new JKPurchaseAssets());
                return 0;
        }
        Console.WriteLine(USAGE);
        return 1;
    }

    // The upgrade scene: the animation object holding both drakos, the UI panel, the forward and
    // the structure containers, and the text prefab.
    public static JKAnimUpgradeMyShopContainer UpgradeScene()
    {
        // Each Child call creates the named child and also stores it in the container's field of
        // the same name, so a name that matches no field makes SetField throw
        // NullReferenceException.
        var anim = new GameObject("AnimUpgradeMyShop").AddComponent<JKAnimUpgradeMyShopContainer>();
        // Both drakos get an Animator because JKDrakoController stores direction, motion and face
        // as Animator integers, which PrintUpgrade reads back.
        foreach (var drako in new[] { Child(anim, "_drakoLeft"), Child(anim, "_drakoRight") })
        {
            drako.AddComponent<SpriteRenderer>();
            drako.AddComponent<Animator>();
            drako.AddComponent<JKDrakoController>();
        }
        // NameToLayer("UI") gives 5 from the stub's built-in table; PrintUpgrade prints the layer
        // of any label found under this panel.
        Child(anim, "_uiPanel").layer = LayerMask.NameToLayer("UI");
        Child(anim, "_forwardContainer").AddComponent<SpriteRenderer>();
        Child(anim, "_structureContainer");
        // The prefab has no parent, so it never appears in the searches PrintUpgrade makes under
        // the scene.
        var text = new GameObject("_textPrefab");
        text.AddComponent<UILabel>();
        Host.SetField(anim, "_textPrefab", text);
        return anim;
    }

    // The game manager with its sound effects; returns the AudioSource they play on.
    public static AudioSource GameManagerScene()
    {
        var manager = new GameObject("GameManager");
        var audio = manager.AddComponent<AudioSource>();
        Host.SetField(manager.AddComponent<JKGameManager>(), "_audioClips", manager.AddComponent<JKAudioClips>());
        return audio;
    }

    // A dialog with a child object for each of its [SerializeField] parts, named as the field.
    public static T DialogScene<T>() where T : JKUIDialog
    {
        // Only non-public instance fields marked [SerializeField] get a child. Each child holds
        // one component of the field's declared type, so that type must be a Component with a
        // parameterless constructor.
        var dialog = new GameObject(typeof(T).Name).AddComponent<T>();
        // GetFields with these flags does not return private fields declared on base classes, so
        // those are never wired.
        foreach (var field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
            .Where(f => f.IsDefined(typeof(SerializeField))))
        {
            var child = new GameObject(field.Name);
            child.transform.parent = dialog.transform;
            var part = child.AddComponent(field.FieldType);
            // A JKUILabelButton writes its caption through a separate label, so the label goes on
            // the same child; this is why a button's caption can be read by the button field's
            // name.
            if (part is JKUILabelButton)
            {
                Host.SetField(part, "_label", child.AddComponent<JKUILabel>());
            }
            // The field is stored last, once the child and any caption label are set up.
            Host.SetField(dialog, field.Name, part);
        }
        return dialog;
    }

    // texts: userName, mailAddress, phoneNumber, bankName, branchBankName, accountKind, accountNumber, accountName.
    public static JKTransferData TransferData(int nonUseGem, int userId, params string[] texts)
    {
        // texts needs at least eight entries, or the indexing below throws
        // IndexOutOfRangeException; any further entries are ignored.
        var data = new JKTransferData();
        data.SetNonUseGem(nonUseGem);
        data.SetUserId(userId);
        data.SetUserName(texts[0]);
        data.SetMailAddress(texts[1]);
        data.SetPhoneNumber(texts[2]);
        data.SetBankName(texts[3]);
        data.SetBranchBankName(texts[4]);
        data.SetAccountKind(texts[5]);
        data.SetAccountNumber(texts[6]);
        data.SetAccountName(texts[7]);
        return data;
    }

    // NGUI's click on the dialog's button: close, or the button's name without "_" and "Button".
    public static void Click(JKUIDialog dialog, string button)
    {
        // E.g. "repayment" becomes "_repaymentButton" and "close" becomes "_uiCloseButton"; if no
        // child has that name, Find returns null and the next line throws NullReferenceException.
        var field = button == "close" ? "_uiCloseButton" : "_" + button + "Button";
        // SendMessage reaches the button's private OnClick through reflection, which runs whatever
        // action the dialog set on it.
        dialog.transform.Find(field).gameObject.SendMessage("OnClick");
    }

    static GameObject Child(Component parent, string field)
    {
        var child = new GameObject(field);
        child.transform.parent = parent.transform;
        Host.SetField(parent, field, child);
        return child;
    }

    static void Upgrade(int nextBuildingId, bool tap)
    {
        var anim = UpgradeScene();
        // Time.time is the simulated clock that Host advances, so the message shows when the
        // finish action fired.
        anim.OnFinishedAction = () => Console.WriteLine("finish action ran at " + Time.time + "s");
        anim.Init(nextBuildingId, () => Console.WriteLine("buildings loaded"));
        // With includeInactive true, hidden sprites are listed too, so every sprite's layer and
        // sorting order are printed right after Init.
        foreach (var sprite in anim.gameObject.GetComponentsInChildren<SpriteRenderer>(true))
        {
            Console.WriteLine("sprite " + sprite.gameObject.name + ": layer " + sprite.gameObject.layer + ", order " + sprite.sortingOrder);
        }
        PrintUpgrade(anim);
        // Called by hand one after another; each is followed by a print of the buildings and drako
        // parameters, so a maintainer can see what each one changed.
        foreach (var animationEvent in new Action[] { anim.StartAnim, anim.StartJump, anim.ChangeDirection, anim.ShowText, anim.ChangeStructure, anim.OnAnimFinished })
        {
            Console.WriteLine(animationEvent.Method.Name);
            try
            {
                animationEvent();
            }
            catch (Exception e)
            {
                // The engine logs an event's exception and goes on.
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
            PrintUpgrade(anim);
        }
        // Resumes any coroutine whose wait falls due within the second; e.g.
        // DelayActionWithSeconds(action, 0.5f) started at time 0 runs its action with Time.time at
        // 0.5.
        Host.PassSeconds(1);
        if (tap)
        {
            Console.WriteLine("tap at " + Time.time + "s");
            // Press then release. SendMessage only reaches components on the root object itself,
            // not on its children.
            anim.gameObject.SendMessage("OnPress", true);
            anim.gameObject.SendMessage("OnPress", false);
        }
        // A further second lets any wait started by the tap fall due; Time.time then ends at 2
        // when it started at 0.
        Host.PassSeconds(1);
        Console.WriteLine(Time.time + "s passed");
    }

    static void PrintUpgrade(JKAnimUpgradeMyShopContainer anim)
    {
        // Buildings are found as SpriteRenderers under _structureContainer, including inactive
        // ones, so hidden buildings are still listed.
        foreach (var building in anim.transform.Find("_structureContainer").gameObject.GetComponentsInChildren<SpriteRenderer>(true))
        {
            Console.WriteLine("  building " + building.gameObject.name + (building.gameObject.activeSelf ? " shown" : " hidden"));
        }
        foreach (var drako in new[] { "_drakoLeft", "_drakoRight" })
        {
            var animator = anim.transform.Find(drako).GetComponent<Animator>();
            // An Animator parameter that was never set reads 0, so an untouched drako prints each
            // enum cast from 0.
            Console.WriteLine("  " + drako + ": direction " + (JKAvatarDirection)animator.GetInteger("direction")
                + ", motion " + (JKDrakoMotion)animator.GetInteger("motion") + ", face " + (JKDrakoFace)animator.GetInteger("face"));
        }
        // GetComponentInChildren skips inactive objects, so a hidden text prints nothing.
        var text = anim.transform.Find("_uiPanel").gameObject.GetComponentInChildren<UILabel>();
        if (text != null)
        {
            Console.WriteLine("  text under _uiPanel at " + text.transform.localPosition + ", layer " + text.gameObject.layer);
        }
    }

    static void ClickAndPrint(JKUIDialog dialog, string button, AudioSource audio)
    {
        // Newlines are escaped so each label prints on one line; inactive labels are included.
        foreach (var label in dialog.gameObject.GetComponentsInChildren<JKUILabel>(true))
        {
            Console.WriteLine(label.gameObject.name + ": " + label.text.Replace("\n", "\\n"));
        }
        Console.WriteLine("click " + button);
        Click(dialog, button);
        // A clip that loaded as null would throw here when its name is read.
        Console.WriteLine("sound: " + string.Join(", ", audio.played.Select(c => c.name)));
        // False when the click hid the dialog through SetActive(false).
        Console.WriteLine("dialog shown: " + dialog.gameObject.activeSelf);
    }

    static void Store(IStoreAssets assets)
    {
        Console.WriteLine("version " + assets.GetVersion());
        foreach (var currency in assets.GetCurrencies())
        {
            Console.WriteLine("currency " + currency.Name + " (" + currency.ItemId + ")");
        }
        foreach (var pack in assets.GetCurrencyPacks())
        {
            Console.WriteLine("pack " + pack.ItemId + ": " + pack.CurrencyAmount + " " + pack.CurrencyItemId
                + ", market " + pack.PurchaseType.ProductId + " at " + pack.PurchaseType.Price);
        }
        // Goods are only counted, since no line here reads anything from a good.
        Console.WriteLine("goods " + assets.GetGoods().Length);
        foreach (var category in assets.GetCategories())
        {
            Console.WriteLine("category " + category.Name + ": " + category.GoodItemIds.Count + " items");
        }
    }
}
