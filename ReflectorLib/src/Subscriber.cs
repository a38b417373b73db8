namespace SubscriberLib
{
	/// <summary>
	/// A receiver of the messages that the Reflector passes on.
	/// </summary>
	public interface Subscriber
	{
		void OnReflectMsg(string msgType, string msg);
	}
}
