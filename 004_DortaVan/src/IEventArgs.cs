/// <summary>
/// The payload of an EventManager event; EventArgs&lt;T&gt; carries one value, read by GetValue&lt;T&gt;().
/// </summary>
public interface IEventArgs
{
}
