/*
 * Turns incoming text chunks into complete HTTP requests or responses and hands them to
 * subscribers on the UI thread of the constructor's form. Data enters through RawInBytes or RawIn
 * and accumulates in recvdata. ProcessData then walks a three-step state machine (first line,
 * headers, content) over the shared req_res, recursing while buffered text allows progress. Finish
 * snapshots the message with Clone, posts the matching event through BeginInvoke and resets
 * buffer, state and message, so one message is parsed at a time.
 */
using System;
using System.Reflection;
using System.Text;

namespace ObdeVik {
    public class HttpTier {
        public delegate void HttpRequestDelegate(HttpRequest request);
        public delegate void ByteResponseDelegate(byte[] bResponse);
        public delegate void HttpResponseDelegate(HttpResponse response);
        public delegate void HttpErrorDelegate( String error);

        public event HttpRequestDelegate OnHttpRequest;
        public event ByteResponseDelegate OnByteResponse;
        public event HttpResponseDelegate OnHttpResponse;
        public event HttpErrorDelegate OnHttpError;

        public static int GetTransportVersion()
        {
            return 1;
        }
        private String recvdata = "";
        private Decoder decoder;
        private Encoding decoderEncoding;
        /// <summary>
        /// Holds the message being parsed: an HttpRequest or HttpResponse chosen from the first
        /// line, or null between messages.
        /// </summary>
        private HttpBase req_res;
        /// <summary>
        /// Parse step: 0 awaits the first line, 1 reads header lines, 2 reads content; Reset and
        /// Finish return it to 0.
        /// </summary>
        private int state;
        /// <summary>
        /// Every event handler runs on this form's UI thread through its BeginInvoke, so the form
        /// needs a window handle before data arrives.
        /// </summary>
        private System.Windows.Forms.Form parent;
        public HttpTier(System.Windows.Forms.Form _parent) {
            parent = _parent;
            Reset();
        }
        public void Reset() {
            state = 0;
            recvdata="";
            if (req_res != null) req_res.Clear();
            req_res = null;

        }
        public void RawInBytes(byte[] bData, Encoding encoding)
        {
            if (bData == null) return;
            // Every chunk is also passed on as raw bytes, whether or not it completes a message.
            // The decoder keeps the first bytes of a character split across chunks until the rest
            // arrives.
            if (decoder == null || decoderEncoding != encoding) {
                // A new decoder is made only when the encoding object changes, which drops any
                // partial character held by the old one; a null encoding falls back to
                // Encoding.Default.
                decoderEncoding = encoding;
                decoder = (encoding ?? Encoding.Default).GetDecoder();
            }
            char[] chars = new char[decoder.GetCharCount(bData, 0, bData.Length)];

            recvdata += new String(chars, 0, decoder.GetChars(bData, 0, bData.Length, chars, 0));
            // Parsing runs before the raw chunk is posted, so events for a message completed by
            // this chunk are queued on the UI thread ahead of that chunk's OnByteResponse.
            ProcessData();
            ProcessBytes(bData);
        }
        public void RawIn(String s)
        {
            if (s.IsNullOrEmpty()) return;
            // Text fed here skips decoding and raises no OnByteResponse.
            recvdata += s;
            ProcessData();
        }
        private void FinishByteResponse(byte[] data)
        {
            if (OnByteResponse != null)
                parent.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => {
                    OnByteResponse(data);
                }));
        }
        private void Finish(bool _success,String _indic) {
            state = 0;
            recvdata = "";
            if (req_res != null) {
                // The clone is taken before Reset clears req_res, because the posted handlers run
                // later on the UI thread and would otherwise see the emptied object.
                HttpBase keep = req_res.Clone();
                if (_success) {
                    if (req_res.GetType() == typeof(HttpRequest) && OnHttpRequest!=null) {
                        HttpRequest request = (HttpRequest)keep;
                        parent.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => {
                            OnHttpRequest(request);
                        }));
                    }
                    if (req_res.GetType() == typeof(HttpResponse) && OnHttpResponse != null)
                    {
                        HttpResponse response = (HttpResponse)keep;
                        parent.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => {
                            OnHttpResponse(response);
                        }));
                    }
                } else {
                    if (OnHttpError != null)  {
                        parent.BeginInvoke(new System.Windows.Forms.MethodInvoker(()=> {
                            OnHttpError(_indic);
                        }));
                    }
                }
                Reset();
            }
        }
        private void ProcessBytes(byte[] rawData)
        {
            FinishByteResponse(rawData);
        }
        private void ProcessData() {
            if (recvdata.Length == 0) return;
            // A buffer starting with a method name restarts at the first line and discards any
            // half-parsed message, so a new request interrupts an incomplete one.
            if (recvdata.StartsWith("POST") || recvdata.StartsWith("GET")  || recvdata.StartsWith("DELETE")) {
                state=0; if (req_res!=null) req_res.Clear();
            }
            try {
                switch (state) {
                    case (0): {
                        int i = recvdata.IndexOf("\r\n");
                        if (i != -1) {
                            String line = recvdata.Substring(0, i);
                            String error="";
                            // A first line shorter than five characters makes Substring throw,
                            // which the catch below turns into an error event and a reset.
                            if (line.Substring(0, 5) == "HTTP/") {
                                req_res = new HttpResponse();
                            }
                            else {
                                req_res = new HttpRequest();
                            }
                            if (req_res.ProcessFirstLine(line, ref error)) {
                                recvdata = recvdata.Substring(i + 2);
                                state++;
                                // Recursing lets one chunk that carries the first line, headers
                                // and content be parsed completely in a single call.
                                ProcessData();
                            } else Finish(false, "invalid HTTP '" + line + "' (" + error + ")");
                        }
                        break;
                    }
                    case (1): {
                        int i = recvdata.IndexOf("\r\n");
                            // An empty line ends the headers. With no body text buffered and a
                            // content length of 0 the message is done; otherwise step 2 reads the
                            // content or waits for it.
                            if (i == 0) {
                                recvdata = recvdata.Substring(2);
                                if (recvdata.Length==0 && req_res.contentLength==0) Finish(true,"");
                                else {
                                    state++;
                                    ProcessData();
                                }
                            }
                        else if (i != -1) {
                            String line = recvdata.Substring(0,i);
                            String error = "";
                            if(req_res.AddHeaderLine(line,ref error)) {
                                recvdata = recvdata.Substring(i+2);
                                ProcessData();
                            } else Finish(false,"invalid HTTP header '" + line + "' ("+error+")");
                        }
                        break;
                    }
                    case (2): {
                        String line = recvdata;
                        // The whole buffer goes to AddContent and is emptied. A true result
                        // completes the message, while false on non-empty text keeps step 2
                        // waiting for the next chunk.
                        recvdata = recvdata.Substring(recvdata.Length);
                        String error = "";
                        if (req_res.AddContent(line, ref error)) {
                            Finish(true,"");
                        } else if (line=="")  Finish(false, "invalid HTTP content '" + line + "' (" + error + ")");
                        break;
                    }
                }
            } catch (Exception z) {
                // Raised on the UI thread through BeginInvoke, as in Finish.
                if (OnHttpError != null)
                    parent.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => {
                        OnHttpError(z.Message+ "\nreason=possilby received data out of order");
                    }));
                // Any exception from a step, including one from a header or content parser, drops
                // the partial message.
                Reset();
            }
        }
        public static String GetCodeMeaning( String code) {
            // Only an exact string match is recognised: "204" gives "Deleted", while "418" gives
            // "unknown code".
            if (code == "200") return "OK";
            if (code == "201") return "Created";
            if (code == "202") return "Accepted";
            if (code == "204") return "Deleted";
            if (code == "403") return "Forbidden";
            if (code == "404") return "Not found";
            if (code == "500") return "Fault";
            if (code == "501") return "Not Implemented";
            if (code == "503") return "Service Unavailable";
            return "unknown code";
        }
        public static String GetHttpTopLine(String code) {
            // For example, "404" becomes "HTTP/1.1 404 Not found".
            return "HTTP/1.1 " + code + " " + GetCodeMeaning(code);
        }

    }
}
