/*
 * Runs the change-phone-number screen. The code button starts a 60-second countdown that the
 * per-frame Update shows on the button label, and the eye toggle switches the password field
 * between masked and plain text. The confirm button checks the inputs, saves an 11-character
 * number to NanGuoData, refreshes the account settings screen and destroys itself. codeTime and
 * isTimeDown are the state shared between the button handler and Update.
 */
using UnityEngine;
using UnityEngine.UI;
using DortaVan.UIFrame;
using UnityEngine.Events;
using System;


public class ChangeNumView : IUIDisplayLife
{
    private AutoChangeNumView view;
    /// <summary>
    /// Seconds left on the countdown; Update resets it to 60 when it reaches zero.
    /// </summary>
    private float codeTime = 60;
    private bool isTimeDown = false;
    public override void OnDisplay()
    {
        view = UIAssets.Hdm_ChangeNumView.Item2;

        view.hdm_ReturnBtn_Button.onClick.AddListener(() =>{
            UIAssets.Hdm_ChangeNumView.Item1.DestroyUI();
        });

        view.hdm_CodeBtn_Button.onClick.AddListener(() =>{
            // Presses while the countdown is running are ignored, so the timer is not restarted.
            if (!isTimeDown)
            {
                isTimeDown = true;
            }
        });

        view.hdm_EyeToggle_Toggle.onValueChanged.AddListener((bool bo) =>{
            // The toggle's first child is hidden while masking is on and shown while it is off.
            view.hdm_EyeToggle_Toggle.transform.GetChild(0).gameObject.SetActive(!bo);

            if (bo)
            {
                view.hdm_PasswordInput_MyInputField.contentType = InputField.ContentType.Password;
            }
            else 
            {
                view.hdm_PasswordInput_MyInputField.contentType = InputField.ContentType.Standard;
            }

            // Called after changing contentType so the field's displayed text matches the new
            // mode.
            view.hdm_PasswordInput_MyInputField.MyUpdateLable();

        });

        view.hdm_SureBtn_Button.onClick.AddListener(() => {
            if (string.IsNullOrEmpty(view.hdm_NumInput_InputField.text))
            {
                ToolFunc.ShowSmartTip("请输入正确手机号");
                return;
            }

            if (string.IsNullOrEmpty(view.hdm_CodeInput_InputField.text))
            {
                ToolFunc.ShowSmartTip("请输入验证码");
                return;
            }

            // After the two empty checks, only the length is tested, e.g. a 10- or 12-character
            // entry falls through to the error tip.
            if (view.hdm_NumInput_InputField.text.Length == 11)
            {
                ToolFunc.ShowSmartTip("修改成功");
                NanGuoData.UserData.phoneNum = view.hdm_NumInput_InputField.text;
                NanGuoData.SaveUserData();
                // AccountSetView is refreshed before this screen is destroyed, so its label shows
                // the new number.
                UIAssets.Hdm_AccountSetView.Item1.UpdateUI();
                UIAssets.Hdm_ChangeNumView.Item1.DestroyUI();
            }
            else
            {
                ToolFunc.ShowSmartTip("手机号有误");
            }
        });
    }

    private void Update()
    {
        if (isTimeDown)
        {
            codeTime -= Time.deltaTime;
            // Floor shows whole seconds, e.g. 59.4 remaining displays 59.
            view.hdm_CodeBtn_Button.transform.GetChild(0).GetComponent<Text>().text = $"验证码({Math.Floor(codeTime)})";
            if (codeTime <= 0)
            {
                isTimeDown = false;
                codeTime = 60;
                view.hdm_CodeBtn_Button.transform.GetChild(0).GetComponent<Text>().text = "验证码";
            }
        }
    }
}
