/*
 * Drives the profile editing screen. OnUpdate fills the signature, phone and name fields from
 * NanGuoData.UserData, and the name and signature fields write back and save when editing ends.
 * HeadImageButtonEvent opens the device gallery through NativeGallery and hands the picked path to
 * PhotoAlbum. PhotoAlbum loads the image, rejects it if its PNG encoding is over 10 MB, and sets
 * the head icon only when CheckImgType accepts a code built from the first two encoded bytes.
 */
using UnityEngine;
using UnityEngine.UI;
using DortaVan.UIFrame;
using UnityEngine.Events;


public class EditDataView : IUIDisplayLife
{
    private AutoEditDataView view;
    //拍照回调事件
    private NativeGallery.MediaPickCallback MediaPickCallback;

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_EditDataView.Item2;

        view.hdm_ReturnBtn_Button.onClick.AddListener(() =>{
            UIAssets.Hdm_EditDataView.Item1.DestroyUI();
        });

        view.hdm_HeadBtn_Button.onClick.AddListener(() => 
        {
        });

        view.hdm_NameBtn_Button.onClick.AddListener(() => 
        {

        });

        view.hdm_NameInput_InputField.onEndEdit.AddListener((str) =>{ 
            // Each end of edit writes and saves at once, including an unchanged or empty string.
            NanGuoData.UserData.name = str;
            NanGuoData.SaveUserData();
        });

        view.hdm_DesInputField_InputField.onEndEdit.AddListener((str) =>
        {
            NanGuoData.UserData.signature = str;
            NanGuoData.SaveUserData();
        });
        OnUpdate();
    }

    public override void OnUpdate(params object[] updateData)
    {
        view.hdm_DesInputField_InputField.text = NanGuoData.UserData.signature;
        view.hdm_IDNum_Text.text = NanGuoData.UserData.phoneNum;
        if (string.IsNullOrEmpty(NanGuoData.UserData.name))
        {
            // A null or empty name puts fixed text into the field itself, not into a placeholder.
            view.hdm_NameInput_InputField.text = "昵称";
        }
        else 
        {
            view.hdm_NameInput_InputField.text = NanGuoData.UserData.name;
        }
    }

    /// <summary>
    /// 点击修改头像
    /// </summary>
    private void HeadImageButtonEvent()
    {
        MediaPickCallback = PhotoAlbum;
        NativeGallery.GetImageFromGallery(MediaPickCallback, "选择一张图片", "image/png");
    }

    /// <summary>
    /// 相册回调
    /// </summary>
    /// <param name="path"></param>
    private void PhotoAlbum(string path)
    {
        // A null or empty path means nothing was picked, so the icon stays as it is.
        if (path == null || path.Length <= 0)
        {
            return;
        }

        Texture2D tex = NativeGallery.LoadImageAtPath(path);
        //检测图片大小
        if (tex.EncodeToPNG().Length > 10 * 1024 * 1024)
        {
            ToolFunc.PopUpTip("图片尺寸过大，请重新选择", null);
            return;
        }
        Sprite newSprite = Sprite.Create(tex, new Rect(0.0f, 0.0f, tex.width, tex.height), new Vector2(0.5f, 0.5f));
        //获取图片格式
        string[] pathSplit = path.Split('.');
        // Joins the decimal values of the first two encoded bytes, e.g. bytes 1 and 2 give "12",
        // and passes that string to CheckImgType.
        if (CheckImgType(tex.EncodeToPNG()[0].ToString() + tex.EncodeToPNG()[1].ToString()))
        {
            view.hdm_HeadIcon_Image.sprite = newSprite;
        }
        else
        {
            ToolFunc.ShowSmartTip("图片格式不正确，请重新选择");
        }
    }

    private bool CheckImgType(string code)
    {
        Debug.Log(code);
        // Any code not in these cases falls through to false.
        switch (code)
        {
            case "225216":
                return true;
            case "6677":
                return true;
            case "13780":
                return true;
        }
        return false;
    }
}
