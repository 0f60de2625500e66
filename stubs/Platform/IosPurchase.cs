// Stand-in for the app's iOS in-app purchase object (an outside plugin, not in the sources), the component of the
// scene object "ios_iap" that Main_Interface.makeAndroidPurchase sends "buySaveFunc" to on iOS: it logs the call and,
// as a purchase here always answers unpaid, sends nothing back.
using UnityEngine;

public class IosPurchase : MonoBehaviour
{
    public void buySaveFunc()
    {
        Debug.Log("ios_iap: buySaveFunc");
    }
}
