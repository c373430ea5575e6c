using Newtonsoft.Json;

/// <summary>
/// UI消息处理结构体
/// </summary>
public class UIFrameMessageStruct
{
    /// <summary>
    /// 消息ID
    /// </summary>
    public string uiMessageID;
    /// <summary>
    /// 消息内容（Json）
    /// </summary>
    public string uiMessageJson;

    /// <summary>
  ///  消息内容（Object）
  /// </summary>
    public object uiMessageObj;
    // **-------------属性值------------------
    #region 私有属性值

    /// <summary>
    /// 消息发送时的默认配置
    /// </summary>
    public static JsonSerializerSettings settings = new JsonSerializerSettings
    {
        NullValueHandling = NullValueHandling.Ignore
    };

    #endregion

    /// <summary>
    /// 读取Json消息
    /// </summary>
    /// <typeparam name="T">泛型</typeparam>
    /// <returns>任意类型的泛型对象</returns>
    public T ReadToJson<T>()
    {
        // Null members in the JSON are skipped, so the fields they map to keep their default
        // values.
        return JsonConvert.DeserializeObject<T>(this.uiMessageJson, settings);
    }

    /// <summary>
    /// 读取Object消息
    /// </summary>
    /// <typeparam name="T">泛型</typeparam>
    /// <returns>任意自定义类型的对象，不需要类型转换</returns>
    public T ReadToObject<T>() where T : class, new()
    {
        // Returns null instead of throwing when the stored object is not a T.
        return this.uiMessageObj as T;
    }
}
