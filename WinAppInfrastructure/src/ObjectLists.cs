/*
 * ObjectList extends ArrayList with a hook that runs when RemoveObject leaves the list empty.
 * RunMultipleJobs builds on it: it starts each job, removes the job when it reports done, and
 * fires a success or failure signal once the last job is gone. If any one job fails, the whole
 * batch counts as failed.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace WinAppInfrastructure
{
    // services for a collection of objects

    public class ObjectList : ArrayList
    {

        private Signal mobjListEmptySignal = new Signal();
        private List<char> mlstChars = new List<char>();
        private List<byte> mlstBytes = new List<byte>();

        public ObjectList() : base()
        {
            // Only lists built with this constructor get ProcessAllObjectsRemoved when emptied;
            // the other constructors never link it.
            mobjListEmptySignal.LinkHandler(ProcessAllObjectsRemoved);
        }

        public ObjectList(ICollection objCollection) : base(objCollection)
        {
        }

        public ObjectList(Char[] ayChar, int intCount)
        {
            for (int intIndex = 0; intIndex < intCount; intIndex++)
            {
                this.Add(ayChar[intIndex]);
                // AsListOfChars and AsListOfBytes hold only what the array constructors copied in;
                // later changes to the list do not update them.
                mlstChars.Add(ayChar[intIndex]);
            }
        }

        public ObjectList(byte[] ayBytes, int intCount)
        {
            for (int intIndex = 0; intIndex < intCount; intIndex++)
            {
                this.Add(ayBytes[intIndex]);
                mlstBytes.Add(ayBytes[intIndex]);
            }
        }

        public List<char> AsListOfChars { get { return mlstChars; } }

        public List<byte> AsListOfBytes { get { return mlstBytes; } }

        // remove an object from the list

        public void RemoveObject(Object objArg)
        {
            Remove(objArg);  // remove it from the ArrayList base class
            // The empty check runs only here, so items taken out through Remove, Clear or other
            // ArrayList members fire nothing.
            mobjListEmptySignal.FireIfTrue(Count == 0);
        }

        protected virtual void ProcessAllObjectsRemoved(Object objArg) { }
    }

    // specialization of an ObjectList for the purposes of running
    // multiple jobs

    public class RunMultipleJobs : ObjectList
    {

        private ProtectedFlag mobjNotSuccess = new ProtectedFlag(false);

        public Signal SuccessEvent { get { return mobjSuccessEvent; } }
        public Signal FailureEvent { get { return mobjFailureEvent; } }
        private Signal mobjSuccessEvent = new Signal();
        private Signal mobjFailureEvent = new Signal();

        // add a Job to the list of jobs and run it

        public void AddJob(Job objJob, BusNode enmEngineID)
        {
            // Linking before Run means a JobDone fired during Run is still handled.
            objJob.JobDone.LinkHandler(HandleJobDone);
            base.Add(objJob);
            objJob.Run(enmEngineID);
        }

        private void HandleJobDone(Object objArg)
        {
            Job objJob = (Job)objArg;
            objJob.JobDone.UnlinkHandler(HandleJobDone);
            // OR-ing keeps the flag set once any job fails; for example, jobs that succeed, fail,
            // then succeed leave it true, so FailureEvent fires.
            mobjNotSuccess.Value |= !objJob.Succeeded;
            RemoveObject(objArg);
        }

        protected override void ProcessAllObjectsRemoved(Object objArg)
        {
            SuccessEvent.FireIfTrue(!mobjNotSuccess.Value, this);
            FailureEvent.FireIfTrue(mobjNotSuccess.Value, this);
        }
    }
}
