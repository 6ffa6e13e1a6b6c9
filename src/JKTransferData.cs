/// <summary>JKTransfer Data Class </summary>
public class JKTransferData {
  /// <summary>
  /// Stays 0 until SetNonUseGem is called; JKUITransferConfirmDialog shows it as the number
  /// followed by 個.
  /// </summary>
  int _nonUseGem;

  /// <summary>
  /// Stays 0 until SetUserId is called; the confirm dialog prints it through a plain "{0}" format.
  /// </summary>
  int _userId;
  /// <summary>
  /// Like every string field here, this is null until its setter runs, and the confirm dialog
  /// passes it to SetText unchanged.
  /// </summary>
  string _userName;
  string _mailAddress;
  string _phoneNumber;

  /// <summary>
  /// The bank fields are plain text; nothing in this class checks their format or that they were
  /// ever set.
  /// </summary>
  string _bankName;
  string _branchBankName;
  string _accountKind;
  string _accountNumber;
  string _accountName;

  // ============================================================================ //

  public int nonUseGem {
    // The properties only read; every change goes through the Set methods below.
    get { return _nonUseGem; }
  }

  public int userId {
    get { return _userId; }
  }

  public string userName {
    get { return _userName; }
  }

  public string mailAddress {
    get { return _mailAddress; }
  }

  public string phoneNumber {
    get { return _phoneNumber; }
  }

  public string bankName {
    get { return _bankName; }
  }

  public string branchBankName {
    get { return _branchBankName; }
  }

  public string accountKind {
    get { return _accountKind; }
  }

  public string accountNumber {
    get { return _accountNumber; }
  }

  public string accountName {
    get { return _accountName; }
  }

  // ============================================================================ //

  public void SetNonUseGem(int gem) {
    // The setters store values as given, with no range or null checks, so a negative gem count or
    // a null name reaches the dialog as is.
    _nonUseGem = gem;
  }

  public void SetUserId(int id) {
    _userId = id;
  }

  public void SetUserName(string name) {
    _userName = name;
  }

  public void SetMailAddress(string address) {
    _mailAddress = address;
  }

  public void SetPhoneNumber(string number) {
    _phoneNumber = number;
  }

  public void SetBankName(string name) {
    _bankName = name;
  }

  public void SetBranchBankName(string name) {
    _branchBankName = name;
  }

  public void SetAccountKind(string kind) {
    _accountKind = kind;
  }

  public void SetAccountNumber(string number) {
    _accountNumber = number;
  }

  public void SetAccountName(string name) {
    _accountName = name;
  }
}
