/*
 * Lays out every field of a JKTransferData in its own label and offers back and confirm choices.
 * Show copies the values into the labels once, so later changes to the data object appear only
 * after Show is called again. Close and cancel both play the go-back sound and call onBackAction,
 * while OK plays the OK sound and calls okAction.
 */
using System;
using UnityEngine;

/// <summary>JKUITransferConfirmDialog Class </summary>
public class JKUITransferConfirmDialog : JKUIDialog {
  [SerializeField]
  JKUIButton _uiCloseButton;

  [SerializeField]
  JKUILabel _uiNonUseGemLabel;
  [SerializeField]
  JKUILabel _uiUserIdLabel;
  [SerializeField]
  JKUILabel _uiUserNameLabel;
  [SerializeField]
  JKUILabel _uiMailAddressLabel;
  [SerializeField]
  JKUILabel _uiPhoneNumberLabel;
  [SerializeField]
  JKUILabel _uiBankNameLabel;
  [SerializeField]
  JKUILabel _uiBranchBankNameLabel;
  [SerializeField]
  JKUILabel _uiAccountKindLabel;
  [SerializeField]
  JKUILabel _uiAccountNumberLabel;
  [SerializeField]
  JKUILabel _uiAccountNameLabel;

  [SerializeField]
  JKUILabelButton _cancelButton;
  [SerializeField]
  JKUILabelButton _okButton;

  // ============================================================================ //

  public void Show(JKTransferData transferData, Action okAction, Action onBackAction) {
    Reset();
    // Example: a nonUseGem of 120 is shown as "120個".
    _uiNonUseGemLabel.SetText(string.Format("{0}個", transferData.nonUseGem));
    _uiUserIdLabel.SetText(string.Format("{0}", transferData.userId));
    // String fields go to SetText unchanged, so a field that was never set arrives as null.
    _uiUserNameLabel.SetText(transferData.userName);
    _uiMailAddressLabel.SetText(transferData.mailAddress);
    _uiPhoneNumberLabel.SetText(transferData.phoneNumber);
    _uiBankNameLabel.SetText(transferData.bankName);
    _uiBranchBankNameLabel.SetText(transferData.branchBankName);
    _uiAccountKindLabel.SetText(transferData.accountKind);
    _uiAccountNumberLabel.SetText(transferData.accountNumber);
    _uiAccountNameLabel.SetText(transferData.accountName);

    _uiCloseButton.SetAction((JKUIButton button) => {
      JKGameManager.main.audioClips.PlaySe(JKAudioClipId.SE_04_GoBack);
      onBackAction();
    });

    _cancelButton.SetText("戻る");
    _cancelButton.SetAction((JKUIButton button) => {
      JKGameManager.main.audioClips.PlaySe(JKAudioClipId.SE_04_GoBack);
      onBackAction();
    });

    _okButton.SetText("確認");
    // Unlike JKUIInquiryDialog, none of these buttons calls Hide, so closing is up to okAction and
    // onBackAction.
    _okButton.SetAction((JKUIButton button) => {
      JKGameManager.main.audioClips.PlaySe(JKAudioClipId.SE_02_Ok);
      okAction();
    });

    PlayShow();
  }
}
