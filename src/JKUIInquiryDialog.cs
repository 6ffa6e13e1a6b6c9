/*
 * Shows a dialog where the player picks a refund inquiry or a general inquiry, or backs out with
 * the close button. Show calls Reset, fills the title and message, binds each button to a sound
 * effect plus the caller's callback, and then calls PlayShow.
 */
using System;
using UnityEngine;

/// <summary>JKUIInquiryDialog Class</summary>
public class JKUIInquiryDialog : JKUIDialog {
  [SerializeField]
  JKUIButton _uiCloseButton;

  [SerializeField]
  JKUILabel _uiTitleLabel;
  [SerializeField]
  JKUILabel _uiMessageLabel;
  [SerializeField]
  JKUILabelButton _repaymentButton;
  [SerializeField]
  JKUILabelButton _inquiryButton;

  // ============================================================================ //

  public void Show(Action repaymentAction, Action inquiryAction, Action onBackAction) {
    Reset();

    _uiTitleLabel.SetText("お問い合わせ選択");
    _uiMessageLabel.SetText("該当するお問い合わせを\n選択してください。");
    _uiCloseButton.SetAction((JKUIButton button) => {
      JKGameManager.main.audioClips.PlaySe(JKAudioClipId.SE_04_GoBack);
      // The close button never calls Hide, unlike the two choice buttons, so hiding on back is
      // left to onBackAction.
      onBackAction();
    });

    _repaymentButton.SetText("返金お問い合わせ");
    _repaymentButton.SetAction((JKUIButton button) => {
      JKGameManager.main.audioClips.PlaySe(JKAudioClipId.SE_02_Ok);
      repaymentAction();
      // Hide runs after the callback returns, so the callback still runs while the dialog is
      // shown.
      Hide();
    });

    _inquiryButton.SetText("お問い合わせ");
    _inquiryButton.SetAction((JKUIButton button) => {
      JKGameManager.main.audioClips.PlaySe(JKAudioClipId.SE_02_Ok);
      inquiryAction();
      Hide();
    });

    PlayShow();
  }
}
