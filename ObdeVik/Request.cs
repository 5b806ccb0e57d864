namespace ObdeVik
{
    /// <summary>
    /// Base of every view's request manager. Begin sends a command through the main window's
    /// tlsMgr and makes this request the running one; the view ends it from its TabIndexChanged
    /// handler, which FMain raises when tlsMgr reports a response or a timeout.
    /// </summary>
    public abstract class Request
    {
        public enum Command
        {
            GETEVPQUERY,
            GETLMNBYINTERFACE,
            GETLMNMETERCURRENT,
            GETLOGBYCOUNT,
            GETLOGBYID,
            GETLOGCUSTOM,
            GETNETWORKPROFILE,
            SETNETWORKPROFILE,
        }

        /// <summary>
        /// How often Retry sends a failed request again before it gives up.
        /// </summary>
        const int MAXRETRIES = 3;

        readonly FMain main;
        string lastRequest;
        string lastContent;
        int retries;
        bool running;

        public Command RequestId { get; private set; }

        public Request(FMain _parent)
        {
            main = _parent;
        }

        public abstract void OnRequest();
        public abstract void OnSuccess();
        public abstract void OnTimeout();
        public abstract void OnFailed();

        /// <summary>
        /// The request line is "METHOD /COMMAND/id?query". Parameters starting with '&amp;' are the
        /// query; a bare value such as "4199&amp;count=100" is sent as "value=4199&amp;count=100".
        /// </summary>
        public void Begin(Command command, string content, string id, string parameters)
        {
            RequestId = command;
            string query = string.IsNullOrEmpty(parameters) ? "" : "?" + (parameters.StartsWith("&") ? parameters.Substring(1) : "value=" + parameters);
            lastRequest = (command == Command.SETNETWORKPROFILE ? "POST" : "GET") + " /" + command + "/" + id + query;
            lastContent = content;
            retries = 0;
            Send();
        }

        /// <summary>
        /// Ends the running request: a timeout, a 2xx answer or any other answer. Without a
        /// running request, or while no answer has arrived, it does nothing.
        /// </summary>
        public void End(bool isTimeout)
        {
            string code = main.tlsMgr.InCode;
            if (!running || (!isTimeout && code == null))
                return;

            running = false;
            if (isTimeout)
                OnTimeout();
            else if (code.StartsWith("2"))
                OnSuccess();
            else
                OnFailed();
        }

        /// <summary>
        /// Sends the last request again, at most MAXRETRIES times in a row.
        /// </summary>
        public void Retry()
        {
            if (retries >= MAXRETRIES)
            {
                main.Job = RequestId + " failed " + (retries + 1) + " times";
                return;
            }
            retries++;
            Send();
        }

        void Send()
        {
            running = true;
            main.Job = "request " + RequestId + " ...";
            OnRequest();
            main.tlsMgr.DoSendRequest(lastRequest, lastContent);
        }
    }
}
