/*
 * Keeps, for each bus node, a multicast list of message handlers, and delivers a message first to
 * the handlers on BN_ANYNODE and then to those on the message's own node. An entry is created when
 * its first handler is linked and dropped once its last handler is unlinked. All table access
 * holds the table lock.
 */
using System;
using System.Collections;

namespace WinAppInfrastructure
{
	// Msg delegate and links

	public class MsgLinks
	{
		private Hashtable mhtLinks = new Hashtable();

		internal void LinkHandler(LogicalMessage.MsgEventHandler objHandler, BusNode enmBusNode)
		{
			MsgEvent objMsgEvent;
			lock (mhtLinks)
			{
				if (!mhtLinks.Contains(enmBusNode)) mhtLinks.Add(enmBusNode, new MsgEvent());
				objMsgEvent = (MsgEvent)mhtLinks[enmBusNode];
				objMsgEvent.LinkHandler(objHandler);
			}
		}

		internal void UnlinkHandler(LogicalMessage.MsgEventHandler objHandler)
		{
			UnlinkHandler(objHandler, BusNode.BN_ANYNODE);
		}

		internal void UnlinkHandler(LogicalMessage.MsgEventHandler objHandler, BusNode enmBusNode)
		{
			MsgEvent objMsgEvent;
			lock (mhtLinks)
			{
				if (!mhtLinks.Contains(enmBusNode)) return;
				objMsgEvent = (MsgEvent)mhtLinks[enmBusNode];
				objMsgEvent.UnlinkHandler(objHandler);
				if (!objMsgEvent.HasLinks) mhtLinks.Remove(enmBusNode);
			}
		}

		public void RaiseEvent(BusNode enmBusNode, LogicalMessage objMsg)
		{
			lock (mhtLinks)
			{
				// A node with no entry reads as null and is skipped.
				MsgEvent objMsgEvent = (MsgEvent)mhtLinks[BusNode.BN_ANYNODE];
				if (objMsgEvent != null) objMsgEvent.RaiseEvent(objMsg);
				// For BN_ANYNODE itself the any-node handlers run once, not twice.
				if (enmBusNode != BusNode.BN_ANYNODE)
				{
					objMsgEvent = (MsgEvent)mhtLinks[enmBusNode];
					if (objMsgEvent != null) objMsgEvent.RaiseEvent(objMsg);
				}
			}
		}

		private class MsgEvent
		{
			private event LogicalMessage.MsgEventHandler mobjEvent;

			internal void LinkHandler(LogicalMessage.MsgEventHandler objHandler)
			{
				lock (this)
				{
					// Removing first means that linking the same handler twice leaves one copy, so
					// it is called once per message.
					mobjEvent -= objHandler;
					mobjEvent += objHandler;
				}
			}

			internal void UnlinkHandler(LogicalMessage.MsgEventHandler objHandler)
			{
				lock (this)
				{
					mobjEvent -= objHandler;
				}
			}

			internal bool HasLinks { get { return mobjEvent != null; } }

			internal void RaiseEvent(LogicalMessage objMsg)
			{
				if (mobjEvent != null) mobjEvent(objMsg);
			}
		}
	}
}
