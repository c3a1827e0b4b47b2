using System;
using System.Windows.Forms;
using System.Threading;

namespace WinAppInfrastructure
{
    // a BlockingObject is a notification service for
    // objects that must block and wait for notification,
    // and for which receipt of gobs of notifications
    // is not desirable

    public class BlockingObject
    {

        private ProtectedObject mobjNotificationArg = new ProtectedObject(null);
        private ProtectedFlag mobjNotified = new ProtectedFlag();

        /// <summary>
        /// Replaced on every AwaitNotification call.
        /// </summary>
        private AutoResetEvent mSemaphore = new AutoResetEvent(false);
        private WinAppTimer mobjTimer = new WinAppTimer();  // timer for timeout periods

        // wait for this object to get notified
        //
        // intTimeout > 0: wait intTimeout milliseconds for notification;
        //                 return true if actually notified before timeout elapsed
        public bool AwaitNotification(int intTimeout)
        {
            // A new event per wait throws away any Set made before this call; a notification that
            // came earlier is still caught by the flag check in the loop.
            mSemaphore = new AutoResetEvent(false);
            // Waits at most one second per slice so that shutdown and timer expiry are rechecked;
            // a 5000 ms timeout waits in 1000 ms slices.
            int intMinTimeout = Math.Min(intTimeout, 1000);
            // A zero or negative timeout expires at once, so the call just checks the flag.
            mobjTimer.StartTiming(intTimeout);

            while (!mobjNotified.Value &&
                   !mobjTimer.IsExpired &&
                   !WinAppProgramControl.ShuttingDown) mSemaphore.WaitOne(intMinTimeout, false);

            bool bRetVal;
            lock (mobjNotified)
            {
                // Shutdown makes the result false even if a notification came.
                bRetVal = mobjNotified.Value && !WinAppProgramControl.ShuttingDown;
                // Clearing the flag merges all notifications into one, so extra Notify calls never
                // queue up; the lock keeps a Notify from landing between the read and the clear.
                mobjNotified.Value = false;
            }
            return bRetVal;
        }

        // send notification to interested processes
        public void Notify()
        {
            Notify(null);
        }

        // send notification that carries an argument
        //
        // objArg: argument to be sent
        public void Notify(object objArg)
        {
            // The argument is stored before the flag is raised, so a woken waiter sees the new
            // argument.
            mobjNotificationArg.Object = objArg;
            lock (mobjNotified) mobjNotified.Value = true;
            mSemaphore.Set();
        }

        // get the notification argument
        public Object NotificationArg
        {
            get { return mobjNotificationArg.Object; }
        }
    }

    // specialization of blocking objects that process a queue

    public class BlockingObjectQueue : BlockingObject
    {

        private ObjectQueue mobjQueue = new ObjectQueue();

        // dequeue all enqueued objects without blocking
        public virtual void Purge()
        {
            mobjQueue.Purge();
        }  // Purge

        // return next object from queue without blocking
        //
        // returns : returns object or null if the queue is empty
        public Object Dequeue()
        {
            // Returns null on an empty queue, so null items cannot be told apart from emptiness.
            return mobjQueue.Dequeue();
        }

        // return all queued objects

        public System.Collections.ArrayList DequeueAll()
        {
            return mobjQueue.DequeueAll();
        }

        // dequeue an object, waiting for it if the queue is empty

        public Object Dequeue(int intTimeout)
        {
            // Returns at once when something is queued.
            Object objObject = mobjQueue.Dequeue();
            if (objObject != null) return objObject;

            // A notification left from an item that an earlier call took without waiting ends the
            // first wait at once on an empty queue, so it waits again; null means nothing arrived.
            if (AwaitNotification(intTimeout) && mobjQueue.IsEmpty) AwaitNotification(intTimeout);
            return mobjQueue.Dequeue();
        }

        // dequeue all objects in the queue, waiting for one of the objects
        // if the queue is empty

        public System.Collections.ArrayList DequeueAll(int intTimeout)
        {
            System.Collections.ArrayList arlObjects = mobjQueue.DequeueAll();
            if (arlObjects.Count > 0) return arlObjects;

            // As in Dequeue, a left-over notification makes it wait again; an empty list after the
            // wait means timeout or shutdown.
            if (AwaitNotification(intTimeout) && mobjQueue.IsEmpty) AwaitNotification(intTimeout);
            return mobjQueue.DequeueAll();
        }

        // enqueue an incoming message

        public virtual void Enqueue(Object objObject)
        {
            // During shutdown items are dropped silently.
            if (WinAppProgramControl.ShuttingDown) return;

            mobjQueue.Enqueue(objObject);
            Notify();
        }  // Enqueue
    }
}
