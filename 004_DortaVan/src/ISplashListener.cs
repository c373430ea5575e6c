/// <summary>
/// Callbacks for show, click and close, plus errors with code and message.
/// </summary>
public interface ISplashListener
{
  void OnShow();
  
  void OnError(string errorCode, string errorMessage);
  
  void OnClick();
  
  void OnClose();
}
