using System.Collections;

namespace WinAppInfrastructure{
	/// <summary>
	/// Queue that stays Enabled, so it is clocked, only while it holds items; each tick fires the
	/// signal if items are waiting.
	/// </summary>
	public class ClockedObjectQueue : ClockedObject {
		public void LinkHandler(Signal.SignalEventHandler objHandler) {
			mobjSignal.LinkHandler(objHandler);
		}

		public void UnlinkHandler(Signal.SignalEventHandler objHandler) {
			mobjSignal.UnlinkHandler(objHandler);
		}

		public void Enqueue(object objObject) {
			lock(mobjQueue) {
				mobjQueue.Enqueue(objObject);
				// Enabling inside the lock keeps the enabled state consistent with queue contents.
				Enabled = true;
			}
		}

		public object Dequeue() {
			lock(mobjQueue) {
				object objObject = mobjQueue.Dequeue();
				Enabled = ! mobjQueue.IsEmpty;
				return objObject;
			}
		}

		//Returns entire queue content
		public ArrayList DequeueAll() {
			lock(mobjQueue) {
				this.Enabled = false;
				return mobjQueue.DequeueAll();
			}//lock
		}

		/* we make it 'virtual', because sometimes it has to be
			overridden, e.g., when we want to notify another entity
			upon shuttding down */
		public virtual void Purge() {
			lock(mobjQueue) {
				this.Enabled = false;
				mobjQueue.Purge();
			}//lock
		}


		protected override void HandleClockTick() {
			// Handlers are expected to dequeue; afterwards ticking stops once the queue is empty.
			mobjSignal.FireIfTrue(!mobjQueue.IsEmpty, this);
			lock(mobjQueue) {
				this.Enabled = ! mobjQueue.IsEmpty;
			}
		}

		private ObjectQueue mobjQueue = new ObjectQueue();
		private Signal mobjSignal = new Signal();
	}
}
