/*
 * Declares game-wide enums, callback delegates and interfaces for audio, avatars, characters,
 * maps, shops, JSON reading, UI buttons, web pages and server targets. None of these types holds
 * state or runs code; they are shared contracts whose meaning comes from the code that uses them.
 * Several enums end with a Length member that counts their zero-based entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public enum JKAudioClipId {
    SE_02_Ok,
    SE_04_GoBack
}

public enum JKAudioClipType {
    BGM,
    SE,
    Voice
}


public interface JKAvatarAppearance {
    int groupId {get;}
    int colorId {get;}
    int GetCostume(JKAvatarCostume.Type type_ );
}

public enum JKAvatarDirection{
    None = 0,
    LeftDown,
    LeftUp,
    RightUp,
    RightDown,
}

public interface JKAvatarActionInterface {
    bool isActive {get;}
}

public enum JKCurrencyType {
    /// 通常取引
    Normal,
    /// ショップ取引
    Shop
}

public interface JKDPICharacterGrowth {
    int level				{get;}
    int levelMax			{get;}
    int exp					{get;}
    int nextExp				{get;}
    bool IsLevelMax();
}

public interface JKDPCharacterForcase{
	/// 有効な強化子IDリスト
	System.Collections.Generic.List<int> forcaseIdList{get;}
}

public enum JKDrakoFace{
    /// <summary>
    /// Numbering starts at 1, so default(JKDrakoFace), which is 0, matches no named member;
    /// JKDrakoMotion, JKHumanEmotion, JKHumanFace, JKHumanHair and JKHumanMotion do the same.
    /// </summary>
    Normal = 1,
    Happy
}

public enum JKDrakoMotion{
    Idle = 1,
    Walk,
    Run,
    Jump,
}

//--------------------------------------------------------------
// ゲームモード
//--------------------------------------------------------------
public enum JKGameMode {
	None = 0,
	Debug = 1,
	Single = 2,
	Cheerful = 3,
    Multi = 4,
	/// <summary>
	/// Length is 5, the count of the modes above it, so it can bound loops or arrays over the
	/// modes.
	/// </summary>
	Length = 5
}

//--------------------------------------------------------------
// 商品ソートタイプ
//--------------------------------------------------------------
public enum JKGoodsSortType {
	None = 0,
	GroupId,
	/// <summary>
	/// Length comes out as 2, since None is 0 and GroupId is 1.
	/// </summary>
	Length
}


public enum JKHumanEmotion{
    Normal = 1,
    Happy
}

public enum JKHumanFace{
    Boy = 1,
    Girl,
    Urbane,
    Vital,
    Cool,
    Make
}

public enum JKHumanHair{
    VeryShort = 1,
    Sharp,
    AllBack,
    Short,
    OuterShort,
    CurlyShort,
    Bob,
    SemiLong,
    PonyTail,
    TwinTail
}

public enum JKHumanMotion{
    Idle = 1,
    Walk,
    Run,
    Jump,
}

public interface JKIIntValue{
    void SetIntValue(int value);
    int GetIntValue();
}

public interface JKIStringValue{
    void SetStringValue(string value);
    string GetStringValue();
}

public interface JKIValue{
    void SetValue(object value);
    object GetValue();
}

public enum JKMCAActionResult{
    /// <summary>
    /// Failure is fixed at 0, so a zero or default result reads as failure.
    /// </summary>
    Failure = 0,	// 失敗
    ReserveFailure,	// 予約失敗
    Cancel,			// キャンセル
    Finished,		// 成功
}
public delegate void JKMCAActionCompletion(JKMCAActionResult result);
public delegate void JKMCAArrivedMapChip(JKMapChip mc, JKMapDrakoController dc);

public enum JKMapType {
	/// <summary>
	/// Invalid sits at -1, outside the run of valid maps, so Map1 is 0 and Length, which is 5,
	/// counts Map1 through Continent only.
	/// </summary>
	Invalid = -1,
	Map1 = 0,
	Map2,
	Map3,
	Map4,
	Continent,	
	Length,
}

public enum JKMyShopSortType{
    Accept = 0,
    Gold,
    Bonus,
    Enter
}

public interface JKReadJsonDictionaryInterface {
	/// <summary>
	/// Configから情報を読み取る.
	/// エラーがあった場合はfalseを返す.
	/// </summary>
	bool ReadFromJsonDictionary(JKJsonDictionary jsonDictionary);
}

public interface JKReadJsonListInterface {
	/// <summary>
	/// Configから情報を読み取る.
	/// エラーがあった場合はfalseを返す.
	/// </summary>
	bool ReadFromJsonList(JKJsonList jsonList);
}

/// <summary>
/// onClick hands its handlers a JKUIButtonInterface, so one handler can serve several buttons and
/// read buttonId from the argument.
/// </summary>
public interface JKUIButtonInterface {
	event System.Action<JKUIButtonInterface>	onClick;
	
	//--------------------
	// プロパティ
	//--------------------
	string					buttonId{get;}						/// ボタンタイプ
	bool					buttonEnabled{get; set;}			/// ボタン有効
	Bounds					buttonBounds{get;}					/// ボタンの物理範囲

	Transform				transform{get;}						/// スクリーン位置同期用
}

public enum JKWebViewType{
    PageNews = 0,
	PageHelp,
	PagePolicy,
	PagePrivacy,
	PageLicence,
	PageTokushoho,
    PageShikin,
	/// 画像・音声クレジット
	PageCredit,
    /// <summary>
    /// Length is 8, the number of page kinds above it.
    /// </summary>
    Length,
}

/// <summary>
/// どのサーバに向けるかの識別子
/// </summary>
public enum ServerApiDirection {
    /// ローカル・開発者PC
    JK_SERVER_API_DEV_KOMATSU,
    /// ローカル・開発者PC
    JK_SERVER_API_DEV_AMOU,
    /// ローカル・開発者PC（共同開発鯖）
    JK_SERVER_API_DEV_AMOU_JOINT,
    /// ローカル・開発者PC
    JK_SERVER_API_DEV_OOYU,
    /// 開発機１
    JK_SERVER_API_DEV1,
    /// テストサーバ・負荷試験用
    JK_SERVER_API_STRESS_TEST,
    /// ローカル・DMMサーバ
    JK_SERVER_API_DEV_DMM,
    /// DMM向け、審査用サーバ
    JK_SERVER_API_FOR_EXAMINE,
    /// DMM向け、AmazonのTransactionManager検証用サーバ
    JK_SERVER_API_FARM_TRANSACTION,
    /// ステージングサーバ
    JK_SERVER_API_STG,
    /// 本番環境サーバ
    JK_SERVER_API_PRO,
    /// <summary>
    /// Length is 11, the number of server targets above it, with the first at 0.
    /// </summary>
    Length
}

public enum UniWebViewOrientation {
	/// <summary>
	/// Portrait is fixed at 0, so it is the default value.
	/// </summary>
	Portrait = 0,
	LandScape,
}

public enum WorldMapRequestType
{
	WorldJoint,		// ワールドマップ・ジョイント
	WorldFreeRead,	// ワールドマップ・フリーリード
}
