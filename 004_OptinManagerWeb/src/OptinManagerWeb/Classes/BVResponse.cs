/*
 * Carries eight values as plain properties, each reading and writing its own private field with no
 * validation or conversion, so any value, null strings included, is kept exactly as given.
 */
namespace OptinManagerWeb.Classes
{
    public class BVResponse
    {
        private string _address;
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        private string _account;
        public string Account
        {
            get { return _account; }
            set { _account = value; }
        }

        private string _domain;
        public string Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        private string _status;
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Connected is kept as text, unlike the two flags below, so callers must read and compare
        /// it as a string rather than a bool.
        /// </summary>
        private string _connected;
        public string Connected
        {
            get { return _connected; }
            set { _connected = value; }
        }

        /// <summary>
        /// Both bool flags default to false, so an unset flag reads the same as one set to false.
        /// </summary>
        private bool _disposable;
        public bool Dsiposable
        {
            get { return _disposable; }
            set { _disposable = value; }
        }

        private bool _role_address;
        public bool Role_Address
        {
            get { return _role_address; }
            set { _role_address = value; }
        }

        /// <summary>
        /// Duration defaults to 0 and the class sets no unit or range for it.
        /// </summary>
        private float _duration;
        public float Duration
        {
            get { return _duration; }
            set { _duration = value; }
        }
    }
}
