/*
 * Holds one session's process index, port, ready flag, list index and name as plain properties
 * with no checks or behavior.
 */
namespace TestNodeConsole
{
    public class nodeSession 
    {
        /// <summary>
        /// Until set, numbers read zero, ready reads false and the name reads null.
        /// </summary>
        private int _ProcessIndex;
        private int _Port;
        private bool _Ready;
        private int _ListIndex;
        private string _SessionName;
        

        public int processIndex
        {
            get {return _ProcessIndex;}
            set {_ProcessIndex=value;}
        }

        public int port
        {
            get {return _Port;}
            set {_Port=value;}
        }

        public bool ready
        {
            get { return _Ready;}
            set { _Ready=value;}
        }

        public int listIndex
        {
            get {return _ListIndex;}
            set {_ListIndex = value;}
        }

        public string sessionName
        {
            get {return _SessionName;}
            set {_SessionName = value;}
        }
    }
}
