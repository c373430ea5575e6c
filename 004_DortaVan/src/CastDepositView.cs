/*
 * Dialog for depositing gold ingot packs of one level into the foundry, paid in silver. OnInitData
 * takes the level id and current silver and binds the widgets. Every change to the amount goes
 * through the num property, which keeps the input field and the cost line in step. Confirm sends
 * the deposit request behind a two-second click cooldown; on success it refreshes the casting
 * house view and destroys this dialog.
 */
using System;
using DortaVan.Hotfix;
using DortaVan.UIFrame;
using MessageProtocol;
using MessageProtocol.Receive;
using UnityEngine;
using UnityEngine.UI;

public class CastDepositView : IUIDisplayLife
{
    private int id;
    private double curHave;

    private DortaVan.UIFrame.AutoCastDepositView view;

    private int _num;

    /// <summary>
    /// Clamps negative values to 0 and writes the value back to the input field and the cost line,
    /// at 10 silver per pack. For example, 7 shows a cost of 70.
    /// </summary>
    private int num
    {
        get => _num;
        set
        {
            if (value < 0) value = 0;
            view.hdm_NumInput_InputField.text = value.ToString();
            view.hdm_Des_Text.text = $"剩余银锭{curHave}个,存入需支付{value * 10}银锭";
            _num = value;
        }
    }

    public override void OnInitData(params object[] initData)
    {
        // Expects initData[0] to be a boxed int level and initData[1] a boxed double silver
        // amount; the casts throw on other types.
        if (initData == null || initData.Length == 0) return;
        id = (int)initData[0];
        curHave = (double)initData[1];

        view = DortaVan.UIFrame.UIAssets.Hdm_CastDepositView.Item2;
        view.hdm_Des_Text.text = $"剩余银锭{curHave}个,存入需支付{num * 10}银锭";
        view.hdm_Name_Text.text = $"{id.ToString()}级金锭包";
        view.hdm_Icon_Image.sprite = HDMAssetsLoad.LoadAssets<Sprite>($"Cast_lv{id}.png");

        view.hdm_CancelButton_Button.onClick.AddListener(() =>
        {
            DortaVan.UIFrame.UIAssets.Hdm_CastDepositView.Item1.CloseAE(() =>
                DortaVan.UIFrame.UIAssets.Hdm_CastDepositView.Item1.DestroyUI());
        });

        view.hdm_AllBtn_Button.onClick.AddListener(() =>
        {
            // 1050 silver gives 1050 / 100 = 10.5, which is cut to 10 packs.
            num =(int) (curHave / 100); //计算出多少金锭包
        });
        view.hdm_NumInput_InputField.onValueChanged.AddListener(str =>
        {
            try
            {
                // Text that fails to parse leaves num unchanged.
                num = int.Parse(str);
            }
            catch (Exception e)
            {
            }
        });
        view.hdm_SureBtn_Button.onClick.AddListener(() =>
        {
            if (num <= 0)
            {
                //提示
                ToolFunc.ShowSmartTip("请输入正确数量");
                return;
            }
            // clickTime blocks repeated requests for two seconds, and Update counts it down by
            // frame time.
            if (clickTime > 0) return;
            clickTime = 2;
            HttpInformationManager.OnGetRequest<GeneralMsg>(
                $"/foundryWorkshop/inputGoldIngot?count={num}&type={id}",
                (result) =>
                {
                    GeneralMsg msg = (GeneralMsg)result;
                    ToolFunc.ShowSmartTip(msg.msg);
                    if (msg.code != 200) return;
                    
                    // Refreshes the parent view's counts before this dialog is destroyed.
                    DortaVan.UIFrame.UIAssets.Hdm_CastingHouseView.Item1.UpdateUI();
                    DortaVan.UIFrame.UIAssets.Hdm_CastDepositView.Item1.DestroyUI();
                });
        });
    }


    private float clickTime;

    void Update()
    {
        if (clickTime > 0) clickTime -= Time.deltaTime;
    }

    public override void OnDisplay()
    {
    }

    public override void OnCloseAE(Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => { action(); });
    }
}
