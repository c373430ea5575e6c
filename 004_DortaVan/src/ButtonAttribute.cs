using System;

/// <summary>
/// Inspector button over a field: names the method that the button runs in the editor.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class ButtonAttribute : Attribute
{
    public readonly string methodName;

    public ButtonAttribute(string methodName = null)
    {
        this.methodName = methodName;
    }
}
