using UnityEngine.UI;

/// <summary>
/// 密码输入框: an InputField whose shown label can be refreshed from outside, after its content type changes.
/// </summary>
public class MyInputField : InputField
{
    public void MyUpdateLable()
    {
        ForceLabelUpdate();
    }
}
