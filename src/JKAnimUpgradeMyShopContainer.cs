/*
 * Plays a shop-upgrade scene that swaps one building for the next. Init loads the current building
 * (the next id minus one) and the next building under the structure container, hides the next one,
 * and calls the caller's completion once both load callbacks have fired. The public step methods
 * then turn and jump the two dragon controllers, add a text object, and swap the two buildings.
 * OnFinishedAction fires at most once, either on a press or two seconds after OnAnimFinished,
 * whichever comes first.
 */
using System;

using UnityEngine;

public class JKAnimUpgradeMyShopContainer : JKMonoBehaviour
{
    [SerializeField] GameObject _drakoLeft;
    [SerializeField] GameObject _drakoRight;
    [SerializeField] GameObject _uiPanel;
    [SerializeField] GameObject _forwardContainer;
    [SerializeField] GameObject _structureContainer;
    [SerializeField] GameObject _textPrefab;
    [SerializeField] Animator AnimUpgrade;

    private readonly string MAIN_ANIM_STATE_NAME = "main";
    /// <summary>
    /// Every sprite under this object gets 30, and sprites under the forward container get one
    /// more, so they draw in front.
    /// </summary>
    private readonly int ANIM_SORTING_ORDER = 30;

    /// <summary>
    /// Cleared after each call, so whichever of OnPress or the delayed callback runs first wins,
    /// and the other finds it null.
    /// </summary>
    public Action OnFinishedAction;

    private int _nextGrade = 2;

    private GameObject _currentStructure;
    private GameObject _nextStructure;

    public void Init(int nextBuildingId, Action prefabLoadCompletion)
    {
        // 이사할 건물이 프리팹 로딩될때까지 기다림
        int loadCompleteCount = 0;

        // For example, nextBuildingId 5 shows building 4 as the current one.
        var currentBuildingId = nextBuildingId - 1;
        print(nextBuildingId + ","  + currentBuildingId);

        // 프리팹 로딩이 모두 끝났는지 체크
        Action loadCompleteAction = () => {
            loadCompleteCount++;

            // Two means both building loads have called back, counting failed loads too.
            if (loadCompleteCount >= 2)
            {
                // 로딩이 끝났으므로 외부 실행
                prefabLoadCompletion();
                prefabLoadCompletion = null;
            }
        };


        // 현재 건물 준비
        JKResourceManager.GetBuildingPrefab(currentBuildingId, (GameObject prefab, string path) => {

            // The callback is counted before the null check, so a failed load still lets
            // completion run.
            loadCompleteAction();

            if (prefab == null)
            {
                //error
                return;
            }

            _currentStructure = NGUITools.AddChild(_structureContainer, prefab);

        }, isActiveRoadTest: true);

        // 이사갈 건물 준비
        JKResourceManager.GetBuildingPrefab(nextBuildingId, (GameObject prefab, string path) => {

            // Counting happens before AddChild, so the caller's completion runs before the next
            // building is added and hidden.
            loadCompleteAction();

            if (prefab == null)
            {
                //error
                return;
            }

            _nextStructure = NGUITools.AddChild(_structureContainer, prefab);

            // Kept hidden until ChangeStructure swaps it in.
            _nextStructure.SetActive(false);

        }, isActiveRoadTest: true);

        // Runs after both loads have called back, as GetBuildingPrefab does before it returns, so
        // the buildings are sorted too.
        SetOrderInLayer();

    }

    // 순서에 맞도록 레이어 세팅
    private void SetOrderInLayer()
    {
        // Passing true includes inactive children, so the hidden next building is also given the
        // UI layer and sorting order.
        var renders = gameObject.GetComponentsInChildren<SpriteRenderer>(true);

        foreach (var r in renders)
        {
            r.gameObject.layer = 5; //UI
            r.sortingOrder = ANIM_SORTING_ORDER;
        }


        // This pass runs second, so forward sprites end at 31 even if the first pass also set them
        // to 30.
        var forwardRenders = _forwardContainer.GetComponentsInChildren<SpriteRenderer>(true);

        foreach (var f in forwardRenders)
        {
            f.gameObject.layer = 5; //UI
            f.sortingOrder = ANIM_SORTING_ORDER + 1; 
        }
    }

    public void StartAnim()
    {
        var drakoControllerLeft = _drakoLeft.GetComponentInChildren<JKDrakoController>();
        drakoControllerLeft.SetDirection(JKAvatarDirection.RightDown);

        var drakoControllerRight = _drakoRight.GetComponentInChildren<JKDrakoController>();
        drakoControllerRight.SetDirection(JKAvatarDirection.RightDown);
    }

    public void StartJump()
    {
        var drakoControllerLeft = _drakoLeft.GetComponentInChildren<JKDrakoController>();
        drakoControllerLeft.drakoMotion = JKDrakoMotion.Jump;
        drakoControllerLeft.drakoFace = JKDrakoFace.Happy;

        var drakoControllerRight = _drakoRight.GetComponentInChildren<JKDrakoController>();
        drakoControllerRight.drakoMotion = JKDrakoMotion.Jump;
        drakoControllerRight.drakoFace = JKDrakoFace.Happy;
    }

    public void ChangeDirection()
    {
        var drakoControllerLeft = _drakoLeft.GetComponentInChildren<JKDrakoController>();
        drakoControllerLeft.SetDirection(JKAvatarDirection.LeftUp);

        var drakoControllerRight = _drakoRight.GetComponentInChildren<JKDrakoController>();
        drakoControllerRight.SetDirection(JKAvatarDirection.LeftUp);
    }

    public void ShowText()
    {
        if (_uiPanel != null && _textPrefab != null)
        {
            var go = NGUITools.AddChild(_uiPanel, _textPrefab);
            // A new text object is added on every call, at y 147 in the panel's local space.
            go.transform.localPosition = new Vector3(0, 147, 0);
            go.layer = LayerMask.NameToLayer("UI");
        }
    }

    public void ChangeStructure()
    {
        // Needs both buildings to have loaded, because a failed load leaves its field null.
        _currentStructure.SetActive(false);
        _nextStructure.SetActive(true);
    }

    public void OnPress(bool pressed)
    {
        // Only the press-down event counts, and a release is ignored.
        if (pressed == false)
        {
            return;
        }


        if(OnFinishedAction == null)
        {
            return;
        }

        OnFinishedAction();
        OnFinishedAction = null;
    }

    public void OnAnimFinished()
    {
        // After two seconds, nothing happens if a press already fired and cleared the action.
        this.DelayActionWithSeconds(() => {

            if (OnFinishedAction == null)
            {
                return;
            }

            OnFinishedAction();
            OnFinishedAction = null;

        }, 2f);
    }
}
