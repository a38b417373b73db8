/*
 * Keeps subscribers in a list keyed by an integer cookie and forwards each reflected message to
 * those whose registered type matches it or is "MSGTYPE_ALL". Subscribe returns the cookie that
 * UnSubscribe takes, and ReflectMsg visits entries in ascending cookie order.
 */
using System.Collections; //contains ArraryList SortedList
using SubscriberLib; //contains Subscriber interface

namespace ReflectorLib
{
	public class Reflector
	{
		private class Subscriberitem 
		{
			public Subscriber subscriberClient = null;
			public string     msgType = "";
		}

		public Reflector()
		{
			cookie = 0;
		}

		public int Subscribe(Subscriber obj, string msgType)
		{
			// The first cookie is 1, and a removed cookie is never handed out again.
			cookie++;
			Subscriberitem item = new Subscriberitem();
			item.msgType = msgType;
			item.subscriberClient = obj;

			sortList.Add(cookie, item);
			return cookie;
		}


		public void UnSubscribe(int cookie)
		{
			// Unknown cookies are ignored rather than raising an error.
			if (sortList.Contains(cookie) == true) 
			{
				sortList.Remove(cookie);
			}
		}

		public void ReflectMsg(string msgType, string msg)
		{
			for (int i=0; i<sortList.Count; i++)
			{
				Subscriberitem item;
				item = (Subscriberitem)sortList.GetByIndex(i);
				// A client subscribed twice has two entries, so it receives a matching message
				// twice.
				if (item.msgType == msgType || item.msgType == "MSGTYPE_ALL") 
				{
					Subscriber cl = item.subscriberClient;
					cl.OnReflectMsg(msgType, msg);
				}
			}
		}

		private int cookie;
		private SortedList sortList = new SortedList();
	}
}
