/*
 * Daily sign-in view. OnDisplay and OnUpdate both fetch the sign page, which sets the progress
 * bar, the total count and one of three button states from isSign. Only the isSign 1 state
 * attaches SureButtonEvent. A successful sign-in greys and disables the button and increments the
 * local count without fetching the page again, while closing plays the popup animation and
 * destroys the view after 0.25 s.
 */
using DortaVan.Hotfix;
using DortaVan.UIFrame;
using MessageProtocol;
using MessageProtocol.Receive;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class SignViewScript :IUIDisplayLife
{
    AutoSignView view;

    //当前是否可以进行点击签到
    bool canClick = false;
    bool canOpen = false;

    /// <summary>
    /// Local copy of the server's total sign-in count, so SureButtonEvent can show count + 1
    /// without another request.
    /// </summary>
    int signCount = 0;

    public override void OnCloseAE(Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () =>
        {
            action();

        });
    }

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_SignView.Item2;
        view.hdm_BackButton_Button.onClick.AddListener(BackButtonEvent);
        PostSignDataMsg();
    }
    public override void OnUpdate(params object[] updateData)
    {

        // Refetches the page rather than reading updateData, so any arguments passed in are
        // ignored.
        PostSignDataMsg();
    }

    void SureButtonEvent()
    {
        HttpInformationManager.OnGetRequest<GeneralMsg>("/sign/in", (result) =>
        {
            GeneralMsg data = (GeneralMsg)result;
            if (data.code == 200)
            {
                view.hdm_SureButton_Button.GetComponent<Image>().sprite = HDMAssetsLoad.LoadAssets<Sprite>("becurrent_other_btn1_007@3x.png");
                view.hdm_SureButton_Button.transform.GetChild(0).GetComponent<Text>().text = "已签到";
                // Disabling the Button component stops further clicks; a failed reply changes
                // nothing and shows no message.
                view.hdm_SureButton_Button.enabled = false;
                signCount++;
                view.hdm_SignTimeText_Text.text = string.Format("已签到：{0}次", signCount);


            }
        });
    }

    void BackButtonEvent()
    {
        UIAssets.Hdm_SignView.Item1.CloseAE(() =>
        {
            //返回按钮
            UIAssets.Hdm_SignView.Item1.DestroyUI();
        });
    }

    void PostSignDataMsg()
    {
        HttpInformationManager.OnGetRequest<CommonMsg<SignData>>("/sign/page", (result) =>
        {
            CommonMsg<SignData> data = (CommonMsg<SignData>)result;
            if (data.code == 200)
            {
                signCount = data.data.signCount;
                // Progress is out of 10: count 3 gives fillAmount 0.3 and the text 3/10, while
                // count 12 shows 12/10 and Image clamps fillAmount to 1.
                view.hdm_JinDuImage_Image.fillAmount = data.data.count / 10f;
                view.hdm_JinDuText_Text.text = string.Format("{0}/10", data.data.count);
                view.hdm_SignTimeText_Text.text = string.Format("已签到：{0}次", data.data.signCount);
                // isSign 0 and 2 both use the grey sprite with different labels; values other than
                // 0, 1 and 2 leave the button unchanged.
                if (data.data.isSign == 0)
                {
                    //签到按钮状态
                    view.hdm_SureButton_Button.GetComponent<Image>().sprite = HDMAssetsLoad.LoadAssets<Sprite>("becurrent_other_btn1_007@3x.png");
                    view.hdm_SureButton_Button.transform.GetChild(0).GetComponent<Text>().text = "未完成";
                }
                else if (data.data.isSign == 1)
                {
                    view.hdm_SureButton_Button.GetComponent<Image>().sprite = HDMAssetsLoad.LoadAssets<Sprite>("becurrent_other_btn1_004@3x.png");
                    view.hdm_SureButton_Button.transform.GetChild(0).GetComponent<Text>().text = "签到";

                    // The listener is replaced on every refresh with isSign 1, so one click sends
                    // one sign-in request.
                    view.hdm_SureButton_Button.onClick.RemoveAllListeners();
                    view.hdm_SureButton_Button.onClick.AddListener(SureButtonEvent);

                }
                else if (data.data.isSign == 2)
                {
                    view.hdm_SureButton_Button.GetComponent<Image>().sprite = HDMAssetsLoad.LoadAssets<Sprite>("becurrent_other_btn1_007@3x.png");
                    view.hdm_SureButton_Button.transform.GetChild(0).GetComponent<Text>().text = "已签到";
                }
            }
        });
    }

    
}
