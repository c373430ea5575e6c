/*
 * Shows one member's daily ingot records. OnInitData takes the user id as its first argument,
 * wires the cancel button to close with an animation and then destroy the screen, and requests the
 * records over HTTP. On a 200 response it totals the counts and amounts into the header texts and
 * feeds the rows to an InfinityScrollList. The list's SetItem callback fills each row from the
 * stored info array.
 */
using UnityEngine;
using UnityEngine.UI;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using UnityEngine.Events;


public class MerchatMemberInfoView : IUIDisplayLife
{
    public GameObject ceil;
    private MerchantMemberInfo[] info;
    private InfinityScrollList list;
    private AutoMerchatMemberInfoView view;

    public override void OnInitData(params object[] initData)
    {
        // With no arguments, nothing is wired or requested, so the screen stays empty.
        if (initData == null || initData.Length == 0)
        {
            return;
        }
        // The first argument must be a boxed int; any other type makes this cast throw.
        int userId = (int)initData[0];
        view = UIAssets.Hdm_MerchatMemberInfoView.Item2;
        view.hdm_CancelButton_Button.onClick.AddListener(() => {
            UIAssets.Hdm_MerchatMemberInfoView.Item1.CloseAE(() => {
                UIAssets.Hdm_MerchatMemberInfoView.Item1.DestroyUI();
            });
        });

        list = new InfinityScrollList(view.hdm_ScrollView_ScrollRect);

        HttpInformationManager.OnGetRequest<CommonMsg<MerchantMemberInfo[]>>($"/firm/personalGoldIngotDetails?userId={userId}&type=0", (result) => {
            var tmpData = (CommonMsg<MerchantMemberInfo[]>)result;
            // Any code other than 200 shows the server message and leaves the totals and list
            // untouched.
            if (tmpData.code != 200)
            {
                ToolFunc.ShowSmartTip(tmpData.msg);
                return;
            }
            info = tmpData.data;

            //统计
            int sum = 0;
            double payOutSum = 0;
            double incomeSum = 0;
            for (int i = 0; i < info.Length; i++)
            {
                // The total adds both entry kinds, e.g. 2 incomes and 3 pay-outs on one day add 5.
                sum += info[i].incomeCount;
                sum += info[i].payOutCount;
                payOutSum += info[i].payOutNum;
                incomeSum += info[i].incomeNum;
            }
            //冲洗UI
            view.hdm_Sum_Text.text = sum.ToString();
            view.hdm_OutNum_Text.text = payOutSum.ToString();
            view.hdm_GetNum_Text.text = incomeSum.ToString();


            if (list != null)
            {
                list.ForceClearAll();
            }

            // Rows are bound by index into info, so info must keep this response's array while the
            // list is shown.
            list.Init(ceil, 8, info.Length, 10, SetItem);
        });
    }

    private void SetItem(Transform child, int index)
    {
        child.Find("time").GetComponent<Text>().text = info[index].dayDateTime.ToString("yyyy-MM-dd");
        // Gives the same per-day count that the header totals: income count plus pay-out count.
        child.Find("Text1/sum").GetComponent<Text>().text = (info[index].incomeCount + info[index].payOutCount).ToString();
        child.Find("Text2/outNum").GetComponent<Text>().text = info[index].payOutNum.ToString();
        child.Find("Text3/getNum").GetComponent<Text>().text = info[index].incomeNum.ToString();
    }

    public override void OnDisplay()
    {
    }


    public override void OnCloseAE(System.Action action = null)
    {
        GetComponent<Animator>().Play("PopupFadeIn");
        // The 0.25-second delay lets the animation play before the callback, here DestroyUI, runs.
        ToolFunc.DelayFunc(0.25f, delegate
        {
            action();
        });
    }
}
