namespace WinAppInfrastructure
{
    /// <summary>
    /// Brackets accesses with a lock.  Allows you to be able to access a string or int or whatever atomically.
    /// </summary>
    public class ProtectedObject
    {
        public ProtectedObject()
        {
        }

        public ProtectedObject(object objInitialObject)
        {
            mobjValue = objInitialObject;
        }

        public object Object
        {
            get
            {
                // Each access is locked, but a read followed by a write is two separate locked
                // steps, not one atomic update.
                lock (mobjLock)
                {
                    return mobjValue;
                }
            }
            set
            {
                lock (mobjLock)
                {
                    mobjValue = value;
                }
            }
        }

        /// <summary>
        /// Derived constructors assign mobjValue directly, which is fine only because no other
        /// thread can see the object yet.
        /// </summary>
        protected object mobjValue = null;
        protected object mobjLock = new object();
    }

    /// <summary>
    /// Consolidates all the various versions of object allow retrieval of the Value.
    /// </summary>
    public class ProtectedFlag : ProtectedObject
    {
        /// <summary>
        /// Starts false so Value can be cast to bool before any set.
        /// </summary>
        public ProtectedFlag() : this(false)
        {
        }

        public ProtectedFlag(bool bInitialValue)
        {
            mobjValue = bInitialValue;
        }

        public bool Value
        {
            // The cast throws if Object was set to something other than a bool, including null.
            get { return (bool) Object; }
            set { Object = value; }
        }
    }

    /// <summary>
    /// Consolidates all the various versions of object allow retrieval of the Value.
    /// </summary>
    public class ProtectedString : ProtectedObject
    {
        /// <summary>
        /// Starts as an empty string so a fresh instance never reads as null.
        /// </summary>
        public ProtectedString() : this("")
        {
        }

        public ProtectedString(string strInitialValue)
        {
            mobjValue = strInitialValue;
        }

        public string Value
        {
            get { return (string) Object; }
            set { Object = value; }
        }
    }

    /// <summary>
    /// Consolidates all the various versions of object allow retrieval of the Value.
    /// </summary>
    public class ProtectedLong : ProtectedObject
    {
        /// <summary>
        /// Boxes a long; the Value cast needs exactly a long, so an int put through Object fails
        /// the unboxing.
        /// </summary>
        public ProtectedLong() : this(0L)
        {
        }

        public ProtectedLong(long lngInitialValue)
        {
            mobjValue = lngInitialValue;
        }

        public long Value
        {
            get { return (long) Object; }
            set { Object = value; }
        }
    }

    /// <summary>
    /// Consolidates all the various versions of object allow retrieval of the Value.
    /// </summary>
    public class ProtectedInt : ProtectedObject
    {
        /// <summary>
        /// Boxes an int; the Value cast needs exactly an int.
        /// </summary>
        public ProtectedInt() : this(0)
        {
        }

        public ProtectedInt(int intInitialValue)
        {
            mobjValue = intInitialValue;
        }

        public int Value
        {
            get { return (int) Object; }
            set { Object = value; }
        }
    }
}
