/// <summary>
/// Callback reporting an initialization's success, or its failure with a message.
/// </summary>
public interface IInitResultListener
{
	void OnError(string message);
	void OnSuccess();
}
