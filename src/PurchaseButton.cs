using UnityEngine;

public class PurchaseButton : MonoBehaviour
{

    /// <summary>
    /// This covers ads that were turned off before this button existed. The event handles ads
    /// turned off later.
    /// </summary>
    void Start()
    {
        // Отключение рекламы
        gameObject.SetActive(!AdmobManager.Instance.isAdvertsDisabled);
    }

    void OnEnable()
    {
        // Когда выключили рекламу, Кнопка выключения рекламы  отключается :))
        ManagerGoogle.OnAdsDisabled += DisableButton;
    }

    /// <summary>
    /// The event is static, so an inactive button must unsubscribe or it stays referenced.
    /// </summary>
    void OnDisable()
    {
        // Если пользователь выключить наш объект, нужно отписаться от обработчика
        ManagerGoogle.OnAdsDisabled -= DisableButton; ;
    }

    public void Action()
    {
       BillingManager.Instance.Purchase("ads");
    }
    private void DisableButton()
    {
        gameObject.SetActive(false);
    }

}
