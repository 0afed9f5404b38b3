/*
 * Exception type whose message-and-inner constructor emails a report built from the inner
 * exception's stack trace and the message. NotifyFuncError builds that report text and is public,
 * so SqlIO.writeErr also calls it through an instance made with the parameterless constructor,
 * which sends no mail. Any failure while building or sending the mail is swallowed, so
 * constructing this exception never throws for that reason.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Text;

namespace Uploader.BLL.Models
{
    class CustomException : Exception
    {            

        public CustomException() : base() { }
        public CustomException(string message) : base(message) { }
        public CustomException(string message, Exception innerException) : base(message, innerException)
        {
            try
            {
                Mail objMail = new Mail();               
                // The report comes first and the caller's message after it, separated by HTML line
                // breaks because the text is used as a mail body.
                string body= NotifyFuncError(innerException) + "<br><br><br>" + message + "<br><br><br>";
                objMail.MailBody = body;
                objMail.MailSubject = "Error in Uploader";
                
                objMail.SendtEmail(objMail.MailSubject, objMail.MailBody);  
            }
            catch { }
        }

        /// <summary>
        /// Returns the current time, e.Message, the inner exception, a list of frames and
        /// e.StackTrace. If any step throws, it falls back to just e.Message, or to an empty string
        /// when e is null.
        /// </summary>
        public string NotifyFuncError(Exception e)
        {

            StackFrame sf = null;

            String Msg = "";
            try
            {
                try
                {

                    if (e != null)
                    {
                        StackTrace st = new StackTrace(e, true);
                        MethodBase mb = null;
                        StackFrame frame = null;
                        // Picks the first frame of e whose reflected type name is neither
                        // "CallingMethod" nor "Functions". If there is no such frame, or reading a
                        // frame throws, sf stays null.
                        for (int i = 0; i < st.FrameCount; i++)
                        {
                            frame = st.GetFrame(i);
                            mb = frame.GetMethod();
                            string ReflectedTypeName = mb.ReflectedType.Name;
                            if ((String.Compare(ReflectedTypeName, "CallingMethod") != 0) && (String.Compare(ReflectedTypeName, "Functions") != 0))
                            {
                                sf = frame;
                                break;
                            }

                        }
                    }

                }
                catch { }


                StringBuilder StackTrace = new StringBuilder();
                string Seperator = System.Environment.NewLine;
                int StepBack = 0;
                // Depth 0 is NotifyFuncError's own frame. After the first pass, sf1 always comes
                // from the current call stack at depth StepBack, so a chosen sf replaces only the
                // first entry.
                StackFrame sf1 = new StackFrame(StepBack, true);
                if (sf != null)
                    sf1 = sf;
                // The walk stops at the first frame with neither a file name nor a line number.
                // Without debug symbols that happens at once. Insert(0) reverses the order, so the
                // outermost frame ends up first.
                while (sf1.GetFileName() != null || sf1.GetFileLineNumber() != 0)
                {
                    StackTrace.Insert(0, "File: " + sf1.GetFileName() + Seperator);
                    StackTrace.Insert(0, "Line: " + sf1.GetFileLineNumber().ToString() + Seperator);
                    StackTrace.Insert(0, "Method: " + sf1.GetMethod().ToString() + Seperator);
                    StackTrace.Insert(0, Seperator);
                    StackTrace.Insert(0, Seperator);
                    StepBack = StepBack + 1;
                    sf1 = new StackFrame(StepBack, true);
                }
                // These two lines are inserted at the front last, so the output reads message,
                // then inner exception, then frames.
                StackTrace.Insert(0, (e == null || e.InnerException == null ? "" : "e.InnerException=" + e.InnerException.ToString()) + Seperator + Seperator);
                StackTrace.Insert(0, (e == null ? "" : "e.Message=" + e.Message) + Seperator + Seperator);

                Msg = DateTime.Now.ToString() + StackTrace.ToString().TrimStart() + Seperator + ((e != null && e.StackTrace != null) ? e.StackTrace : "") + Seperator;
            }
            catch
            {
                Msg = e == null ? "" : e.Message;
            }

            return Msg;

        }
    }
}
