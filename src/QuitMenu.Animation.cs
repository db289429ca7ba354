using DG.Tweening;
using UnityEngine;

public partial class QuitMenu
{
    /// <summary>
    /// Opens the menu when it is hidden and hides it when it is shown: the panel slides in from
    /// MenuShift and the backdrop fades to TargetAlpha, or back, over AnimationDuration.
    /// </summary>
    public void ShowMenu()
    {
        if (seq != null)
            seq.Kill();
        menuShown = !menuShown;
        isMoving = true;
        if (menuShown)
            BackObject.SetActive(true);
        PanelRaycaster.enabled = menuShown;

        seq = DOTween.Sequence();
        seq.Append(QuitMenuPanel.DOLocalMove(menuShown ? Vector2.zero : MenuShift, AnimationDuration));
        seq.Join(BackPanel.DOFade(menuShown ? TargetAlpha : 0, AnimationDuration));
        seq.OnComplete(HideMenuDone);
    }
}
