/*
 * FIFO of objects in which each operation locks the backing ArrayList. Dequeue returns null when
 * empty, so a stored null looks the same as an empty queue. DequeueAll copies and clears in one
 * locked step, while ListAll copies without removing.
 */
using System.Collections;

namespace WinAppInfrastructure{
	public class ObjectQueue {
		private ArrayList marlQueue = new ArrayList();

		public void Enqueue(object objObject) {
			lock(marlQueue)
				marlQueue.Add(objObject);
		}

		public object Dequeue() {
			lock(marlQueue) {
				if (marlQueue.Count == 0)
					return null;
				else {
					object objObject = marlQueue[0];
					marlQueue.RemoveAt(0);
					return objObject;
				}
			}//lock
		}

		public ArrayList DequeueAll() {
			ArrayList arlAllObjectsInQueue;
			lock(marlQueue) {
				arlAllObjectsInQueue =
					new ArrayList(marlQueue);
				marlQueue.Clear();
				return arlAllObjectsInQueue;
			}
		}

		public ArrayList ListAll() {
			ArrayList arlAllObjectsInQueue;
			lock(marlQueue) {
				arlAllObjectsInQueue =
					new ArrayList(marlQueue);
				return arlAllObjectsInQueue;
			}
		}

		//use this method without dequeuing each element
		public void Purge() {
			lock(marlQueue)
				marlQueue.Clear();
		}

		public bool IsEmpty {
			get {
				lock(marlQueue)
					return marlQueue.Count == 0;
			}//get
		}
	}
}
