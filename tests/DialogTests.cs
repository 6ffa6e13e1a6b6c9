/*
 * xUnit tests that build dialogs through Program.DialogScene and call Show, then either check the
 * label texts or click one button through Program.Click. The click tests then check which actions
 * ran, the names of the clips played, and whether the dialog is still active. Each click test
 * builds a new game manager first, so its AudioSource starts with no played clips.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class DialogTests
{
    /// <summary>
    /// Reads the JKUILabel on the direct child named after the field; for a button, that is the
    /// caption label DialogScene put beside it.
    /// </summary>
    static string Label(JKUIDialog dialog, string field)
    {
        return dialog.transform.Find(field).GetComponent<JKUILabel>().text;
    }

    [Fact]
    public void TheInquiryDialogShowsItsTitleMessageAndTwoDistinctChoices()
    {
        var dialog = Program.DialogScene<JKUIInquiryDialog>();

        dialog.Show(() => { }, () => { }, () => { });

        Assert.True(dialog.gameObject.activeSelf);
        Assert.Equal("お問い合わせ選択", Label(dialog, "_uiTitleLabel"));
        Assert.Equal("該当するお問い合わせを\n選択してください。", Label(dialog, "_uiMessageLabel"));
        Assert.Equal("返金お問い合わせ", Label(dialog, "_repaymentButton"));
        Assert.Equal("お問い合わせ", Label(dialog, "_inquiryButton"));
    }

    [Theory]
    [InlineData("close", "SE_04_GoBack", true)]
    [InlineData("repayment", "SE_02_Ok", false)]
    [InlineData("inquiry", "SE_02_Ok", false)]
    public void EachInquiryButtonPlaysItsSoundAndRunsItsOwnActionAndOnlyTheChoicesHide(string button, string sound, bool shown)
    {
        var audio = Program.GameManagerScene();
        var dialog = Program.DialogScene<JKUIInquiryDialog>();
        var ran = new List<string>();
        dialog.Show(() => ran.Add("repayment"), () => ran.Add("inquiry"), () => ran.Add("close"));

        Program.Click(dialog, button);

        // Exactly one action may run, the one the clicked button is tied to; "close" is tied to
        // the back action.
        Assert.Equal(new[] { button }, ran);
        Assert.Equal(new[] { sound }, audio.played.Select(c => c.name));
        // The inquiry dialog is expected to stay active after close but to be hidden after either
        // choice.
        Assert.Equal(shown, dialog.gameObject.activeSelf);
    }

    [Fact]
    public void TheTransferDialogShowsEveryFieldOfItsData()
    {
        var dialog = Program.DialogScene<JKUITransferConfirmDialog>();
        var texts = new[] { "山田 太郎", "taro@example.com", "090-1234-5678", "銀行", "支店", "普通", "0012345", "ヤマダタロウ" };

        dialog.Show(Program.TransferData(120, 1234567, texts), () => { }, () => { });

        // Expected order: the gem count with its suffix, the user id, the eight texts, then the
        // two button captions. This follows the order in which DialogScene added the children,
        // which is the order GetFields returned the fields.
        Assert.Equal(new[] { "120個", "1234567" }.Concat(texts).Concat(new[] { "戻る", "確認" }),
            dialog.gameObject.GetComponentsInChildren<JKUILabel>(true).Select(l => l.text));
    }

    [Theory]
    [InlineData("close", "back", "SE_04_GoBack")]
    [InlineData("cancel", "back", "SE_04_GoBack")]
    [InlineData("ok", "ok", "SE_02_Ok")]
    public void EachTransferButtonPlaysItsSoundAndRunsItsActionWithoutHiding(string button, string action, string sound)
    {
        var audio = Program.GameManagerScene();
        var dialog = Program.DialogScene<JKUITransferConfirmDialog>();
        var ran = new List<string>();
        dialog.Show(Program.TransferData(1, 2, "a", "b", "c", "d", "e", "f", "g", "h"), () => ran.Add("ok"), () => ran.Add("back"));

        Program.Click(dialog, button);

        Assert.Equal(new[] { action }, ran);
        Assert.Equal(new[] { sound }, audio.played.Select(c => c.name));
        Assert.True(dialog.gameObject.activeSelf);
    }
}
