using BestHTTP;
using Newtonsoft.Json;
using System;
using System.Text;
using UnityEngine;

/// <summary>
/// HTTP calls to the game server: the path joins address, the body goes as JSON, the login token
/// as the "token" header, and the reply JSON is read into T and handed to the callback on the frame
/// loop. A request that gets no reply, or a reply that is not a T, is logged and not called back.
/// </summary>
public static class HttpInformationManager
{
    /// <summary>
    /// Scheme, host and port of the server (from the settings); the socket uses the same host and
    /// port.
    /// </summary>
    public static string address = "http://127.0.0.1:8080";

    public static void OnGetRequest<T>(string messageID, Action<object> result) where T : new()
    {
        OnRequest(messageID, HTTPMethods.Get, null, typeof(T), result);
    }

    public static void OnPostRequest<T>(string messageID, object messageDate, Action<object> result) where T : new()
    {
        OnRequest(messageID, HTTPMethods.Post, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(messageDate)), typeof(T), result);
    }

    static void OnRequest(string messageID, HTTPMethods method, byte[] body, Type type, Action<object> result)
    {
        HTTPRequest request = new HTTPRequest(new Uri(address + messageID), method, (originalRequest, response) =>
        {
            object serverResult = null;
            try
            {
                if (response != null)
                    serverResult = JsonConvert.DeserializeObject(response.DataAsText, type);
            }
            catch (JsonException e)
            {
                Debug.LogError(e.Message);
            }
            if (serverResult == null)
            {
                Debug.LogError(string.Format("{0} {1} failed: {2}", method, messageID,
                    response == null ? originalRequest.Exception?.Message : response.StatusCode + " " + response.DataAsText));
                return;
            }
            if (result != null)
                result(serverResult);
        });
        request.RawData = body;
        request.AddHeader("Content-Type", "application/json");
        request.AddHeader("token", UserData.userLoginData != null ? UserData.userLoginData.token : "-1");
        request.Send();
    }
}
