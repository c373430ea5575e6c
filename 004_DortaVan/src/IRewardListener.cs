/// <summary>
/// Callbacks with string keys for show, close, video end and reward, plus errors and service
/// response codes.
/// </summary>
public interface IRewardListener
{
  void OnShow(string key);
  
  void OnError(string errorCode, string errorMessage);
  
  void OnClick();
  
  void OnClose(string key);
  
  void OnVideoEnd(string key);
  
  void OnVideoStart();
  
  void OnReward(string key, int arg);
  
  void OnServiceResponse(int code);
}
