/// <summary>
/// Callbacks for show, click and close, plus errors with code and message.
/// </summary>
public interface IInsertListener
{
  void OnShow();
  
  void OnClick();
  
  void OnClose();
  
  void OnError(string errorCode, string errorMessage);
}
