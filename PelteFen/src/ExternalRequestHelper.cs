/*
 * Sends plain-text commands to a viewer over HTTP and turns each outcome into an
 * ExternalRequestHelperResult instead of throwing. Each public Request method builds a body whose
 * first line names the command and whose later lines are key=value pairs, encodes it as UTF-8 and
 * passes it to prepareAndSendWebRequest, which opens a POST and writes the body; the method then
 * reads the whole reply as one string. Connection failures and timeouts map to fixed messages,
 * other exceptions to their own message, and three commands also check how the reply begins. Only
 * two commands retry, and only after keep-alive failures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Security.Policy;
using System.Text.RegularExpressions;

namespace PelteFen
{
    /// <summary>
    /// Holds no state; each call builds its own body and request from its arguments alone.
    /// </summary>
    public class ExternalRequestHelper
    {
        #region Master Record Requests
        
        /// <summary>
        /// Sends SELECT VEO_ID for the listed ids within one project version. Whatever text comes
        /// back is returned as success; only exceptions produce a failed result.
        /// </summary>
        public static ExternalRequestHelperResult RequestSelectVeoIdList(List<String> guidStrList, String hostStr, String sessionIdStr, Boolean frameSelected, Guid projectId, Guid projectVersion)
        {
            var sb = new StringBuilder();
            sb.AppendLine("SELECT VEO_ID");
            // Guid.ToString() gives the 36-character hyphenated form without braces, so braces are
            // added here; the same ProjectId and VersionId lines open most commands in this class.
            sb.AppendLine("ProjectId={" + projectId.ToString() + "}");
            sb.AppendLine("VersionId={" + projectVersion.ToString() + "}");
            if (frameSelected)
            {
                sb.AppendLine("FrameSelected=true");
            }
            else
            {
                sb.AppendLine("FrameSelected=false");
            }
            // Each id is followed by a comma, so ["a","b"] becomes "ids=a,b," and an empty list
            // sends just "ids=".
            sb.Append("ids=");
            foreach (String str in guidStrList)
            {
                sb.Append(str);
                sb.Append(",");
            }
            sb.AppendLine();

            var encoding = new UTF8Encoding();
            var dataStr = sb.ToString();
            var data = encoding.GetBytes(dataStr);

            try
            {
                // The body is written inside prepareAndSendWebRequest, so a failure to connect
                // surfaces here as a WebException and is mapped below like one raised while
                // reading the reply.
                var request = prepareAndSendWebRequest(hostStr, sessionIdStr, data);

                String resultStr = null;
                // GetResponse also throws a WebException for an HTTP error status; that case falls
                // through to Error_Exception.
                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        resultStr = reader.ReadToEnd();
                    }
                    response.Close();
                }

                return ExternalRequestHelperResult.NoError(resultStr);
            }
            catch (WebException we)
            {
                // ConnectFailure and Timeout get fixed messages; every other status keeps the
                // exception's own message.
                if (we.Status == WebExceptionStatus.ConnectFailure)
                {
                    return ExternalRequestHelperResult.Error_NoContact();
                }
                if (we.Status == WebExceptionStatus.Timeout)
                {
                    return ExternalRequestHelperResult.Error_Timeout();
                }
                return ExternalRequestHelperResult.Error_Exception(we);
            }
            catch (Exception ex)
            {
                return ExternalRequestHelperResult.Error_Exception(ex);
            }
        }

        /// <summary>
        /// Sends SELECT TAG for one tag name and value. Any reply not starting with "OK" becomes a
        /// failure carrying the reply text, and keep-alive failures are retried.
        /// </summary>
        public static ExternalRequestHelperResult RequestSelectTag(TagNameValuePair tag, String hostStr, String sessionIdStr, Boolean frameSelected, Guid projectId, Guid projectVersion)
        {
            var sb = new StringBuilder();
            sb.AppendLine("SELECT TAG");
            sb.AppendLine("ProjectId={" + projectId.ToString() + "}");
            sb.AppendLine("VersionId={" + projectVersion.ToString() + "}");
            if (frameSelected)
            {
                sb.AppendLine("FrameSelected=true");
            }
            else
            {
                sb.AppendLine("FrameSelected=false");
            }
            sb.Append("tagName=");
            sb.AppendLine(tag.TagName);
            sb.Append("tagValue=");
            sb.AppendLine(tag.TagValue);

            var encoding = new UTF8Encoding();
            var dataStr = sb.ToString();
            var data = encoding.GetBytes(dataStr);

            var count = 0;
            var retryCount = 3;
            Exception keepAliveException = null;

            // count is compared before it is incremented, so the body runs with count 0, 1 and 2:
            // three attempts, each with a new request and a new MessageId.
            while (count++ < retryCount)
            {
                try
                {

                    var request = prepareAndSendWebRequest(hostStr, sessionIdStr, data);

                    String resultStr = null;
                    using (WebResponse response = request.GetResponse())
                    {
                        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                        {
                            resultStr = reader.ReadToEnd();
                        }
                        response.Close();
                    }

                    // StartsWith here is case-sensitive, so a reply of "ok" or one with leading
                    // whitespace counts as an error.
                    if (!resultStr.StartsWith("OK"))
                    {
                        return ExternalRequestHelperResult.Error(resultStr);
                    }
                    return ExternalRequestHelperResult.NoError(resultStr);
                }
                catch (WebException we)
                {
                    if (we.Status == WebExceptionStatus.ConnectFailure)
                    {
                        return ExternalRequestHelperResult.Error_NoContact();
                    }
                    if (we.Status == WebExceptionStatus.Timeout)
                    {
                        return ExternalRequestHelperResult.Error_Timeout();
                    }
                    // Only a keep-alive failure lets the loop go round again; the exception is
                    // kept so the last one can be reported if all three attempts end this way.
                    if (we.Status.Equals(WebExceptionStatus.KeepAliveFailure))
                    {
                        keepAliveException = we;
                    }
                    else
                    {
                        return ExternalRequestHelperResult.Error_Exception(we);
                    }
                }
                catch (Exception ex)
                {
                    return ExternalRequestHelperResult.Error_Exception(ex);
                }
            }

            // Reached only when every attempt ended in a keep-alive failure, since every other
            // outcome returns from inside the loop.
            return ExternalRequestHelperResult.Error_Exception(keepAliveException);
        }

        /// <summary>
        /// Asks for the number of objects carrying a tag, with no project, version or frame lines.
        /// Success needs a reply beginning "NUM TAGS:", and the whole reply, prefix included, is
        /// returned for the caller to parse; retries follow the same three-attempt keep-alive rule
        /// as RequestSelectTag.
        /// </summary>
        public static ExternalRequestHelperResult RequestNumObjectsForTag(TagNameValuePair tag, String hostStr, String sessionIdStr)
        {
            var sb = new StringBuilder();
            sb.AppendLine("NUM OBJECTS FOR TAG");
            sb.Append("tagName=");
            sb.AppendLine(tag.TagName);
            sb.Append("tagValue=");
            sb.AppendLine(tag.TagValue);

            var encoding = new UTF8Encoding();
            var dataStr = sb.ToString();
            var data = encoding.GetBytes(dataStr);

            var count = 0;
            var retryCount = 3;
            Exception keepAliveException = null;

            while (count++ < retryCount)
            {
                try
                {

                    var request = prepareAndSendWebRequest(hostStr, sessionIdStr, data);

                    String resultStr = null;
                    using (WebResponse response = request.GetResponse())
                    {
                        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                        {
                            resultStr = reader.ReadToEnd();
                        }
                        response.Close();
                    }

                    if (!resultStr.StartsWith("NUM TAGS:"))
                    {
                        return ExternalRequestHelperResult.Error(resultStr);
                    }
                    return ExternalRequestHelperResult.NoError(resultStr);
                }
                catch (WebException we)
                {
                    if (we.Status == WebExceptionStatus.ConnectFailure)
                    {
                        return ExternalRequestHelperResult.Error_NoContact();
                    }
                    if (we.Status == WebExceptionStatus.Timeout)
                    {
                        return ExternalRequestHelperResult.Error_Timeout();
                    }
                    if (we.Status.Equals(WebExceptionStatus.KeepAliveFailure))
                    {
                        keepAliveException = we;
                    }
                    else
                        return ExternalRequestHelperResult.Error_Exception(we);
                }
                catch (Exception ex)
                {
                    return ExternalRequestHelperResult.Error_Exception(ex);
                }
            }

            return ExternalRequestHelperResult.Error_Exception(keepAliveException);
        }

        /// <summary>
        /// Sends TAG SELECTED with one tagName/tagValue line pair per tag in list order; an empty
        /// list sends only the header lines. The reply is not checked.
        /// </summary>
        public static ExternalRequestHelperResult RequestTagSelected(List<TagNameValuePair> tagList, String hostStr, String sessionIdStr, Boolean frameSelected, Guid projectId, Guid projectVersion)
        {
            var sb = new StringBuilder();
            sb.AppendLine("TAG SELECTED");
            sb.AppendLine("ProjectId={" + projectId.ToString() + "}");
            sb.AppendLine("VersionId={" + projectVersion.ToString() + "}");
            if (frameSelected)
            {
                sb.AppendLine("FrameSelected=true");
            }
            else
            {
                sb.AppendLine("FrameSelected=false");
            }
            foreach (TagNameValuePair tag in tagList)
            {
                sb.Append("tagName=");
                sb.AppendLine(tag.TagName);
                sb.Append("tagValue=");
                sb.AppendLine(tag.TagValue);
            }

            var encoding = new UTF8Encoding();
            var dataStr = sb.ToString();
            var data = encoding.GetBytes(dataStr);

            try
            {
                var request = prepareAndSendWebRequest(hostStr, sessionIdStr, data);

                String resultStr = null;
                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        resultStr = reader.ReadToEnd();
                    }
                    response.Close();
                }

                return ExternalRequestHelperResult.NoError(resultStr);
            }
            catch (WebException we)
            {
                if (we.Status == WebExceptionStatus.ConnectFailure)
                {
                    return ExternalRequestHelperResult.Error_NoContact();
                }
                if (we.Status == WebExceptionStatus.Timeout)
                {
                    return ExternalRequestHelperResult.Error_Timeout();
                }
                return ExternalRequestHelperResult.Error_Exception(we);
            }
            catch (Exception ex)
            {
                return ExternalRequestHelperResult.Error_Exception(ex);
            }
        }

        /// <summary>
        /// Same body shape as RequestTagSelected under the command APPLY TAG LIST TO ORDERED
        /// SELECTION; the reply is not checked.
        /// </summary>
        public static ExternalRequestHelperResult RequestApplyTagListToOrderedSelection(List<TagNameValuePair> tagList, String hostStr, String sessionIdStr, Boolean frameSelected,  Guid projectId, Guid projectVersion)
        {
            var sb = new StringBuilder();
            sb.AppendLine("APPLY TAG LIST TO ORDERED SELECTION");
            sb.AppendLine("ProjectId={" + projectId.ToString() + "}");
            sb.AppendLine("VersionId={" + projectVersion.ToString() + "}");
            if (frameSelected)
            {
                sb.AppendLine("FrameSelected=true");
            }
            else
            {
                sb.AppendLine("FrameSelected=false");
            }
            
            foreach (TagNameValuePair tag in tagList)
            {
                sb.Append("tagName=");
                sb.AppendLine(tag.TagName);
                sb.Append("tagValue=");
                sb.AppendLine(tag.TagValue);
            }

            var encoding = new UTF8Encoding();
            var dataStr = sb.ToString();
            var data = encoding.GetBytes(dataStr);

            try
            {
                var request = prepareAndSendWebRequest(hostStr, sessionIdStr, data);

                String resultStr = null;
                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        resultStr = reader.ReadToEnd();
                    }
                    response.Close();
                }

                return ExternalRequestHelperResult.NoError(resultStr);
            }
            catch (WebException we)
            {
                if (we.Status == WebExceptionStatus.ConnectFailure)
                {
                    return ExternalRequestHelperResult.Error_NoContact();
                }
                if (we.Status == WebExceptionStatus.Timeout)
                {
                    return ExternalRequestHelperResult.Error_Timeout();
                }
                return ExternalRequestHelperResult.Error_Exception(we);
            }
            catch (Exception ex)
            {
                return ExternalRequestHelperResult.Error_Exception(ex);
            }
        }

        /// <summary>
        /// For each key of d a color= line is followed by one idTagValue= line per id in that key's
        /// list, so ids belong to the colour line above them. Keys follow the dictionary's
        /// enumeration order and a key with an empty list sends a lone color line. The body is
        /// built before the try block, so a null list throws out of the method instead of becoming
        /// a failed result.
        /// </summary>
        public static ExternalRequestHelperResult RequestApplyVisualReport(String reportName, String idTagName, Dictionary<string, List<String>> d, 
                                                                       String hostStr, String sessionIdStr)
        {
            var sb = new StringBuilder();
            sb.AppendLine("APPLY VISUAL REPORT");
            sb.Append("reportName=");
            sb.AppendLine(reportName);
            sb.Append("idTagName=");
            sb.AppendLine(idTagName);

            foreach (string color in d.Keys)
            {
                sb.Append("color=");
                sb.AppendLine(color);
                List <string> idList = d[color];
                foreach (string idStr in idList)
                {
                    sb.Append("idTagValue=");
                    sb.AppendLine(idStr);
                }
            }

            var encoding = new UTF8Encoding();
            var dataStr = sb.ToString();
            var data = encoding.GetBytes(dataStr);

            try
            {
                var request = prepareAndSendWebRequest(hostStr, sessionIdStr, data);

                String resultStr = null;
                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        resultStr = reader.ReadToEnd();
                    }
                    response.Close();
                }

                return ExternalRequestHelperResult.NoError(resultStr);
            }
            catch (WebException we)
            {
                if (we.Status == WebExceptionStatus.ConnectFailure)
                {
                    return ExternalRequestHelperResult.Error_NoContact();
                }
                if (we.Status == WebExceptionStatus.Timeout)
                {
                    return ExternalRequestHelperResult.Error_Timeout();
                }
                return ExternalRequestHelperResult.Error_Exception(we);
            }
            catch (Exception ex)
            {
                return ExternalRequestHelperResult.Error_Exception(ex);
            }
        }

        /// <summary>
        /// Sends BATCH AUTO TAG: the redundancy flag, the unique id tag's name and value, then one
        /// line pair per tag to apply. A reply not starting with "OK" becomes a failure carrying
        /// the reply text; there is no retry.
        /// </summary>
        public static ExternalRequestHelperResult RequestBatchAutoTag(TagNameValuePair uniqueIdTag, List<TagNameValuePair> tagList, Boolean preventRedundantTagging, 
                                                                       String hostStr, String sessionIdStr, Guid projectId, Guid projectVersion)
        {
            var sb = new StringBuilder();
            sb.AppendLine("BATCH AUTO TAG");
            sb.AppendLine("ProjectId={" + projectId.ToString() + "}");
            sb.AppendLine("VersionId={" + projectVersion.ToString() + "}");
            if (preventRedundantTagging)
            {
                sb.AppendLine("preventRedundantTagging=true");
            }
            else
            {
                sb.AppendLine("preventRedundantTagging=false");
            }
            sb.Append("uniqueIdTagName=");
            sb.AppendLine(uniqueIdTag.TagName);
            sb.Append("uniqueIdTagValue=");
            sb.AppendLine(uniqueIdTag.TagValue);
            foreach (TagNameValuePair tag in tagList)
            {
                sb.Append("tagName=");
                sb.AppendLine(tag.TagName);
                sb.Append("tagValue=");
                sb.AppendLine(tag.TagValue);
            }

            var encoding = new UTF8Encoding();
            var dataStr = sb.ToString();
            var data = encoding.GetBytes(dataStr);

            try
            {
                var request = prepareAndSendWebRequest(hostStr, sessionIdStr, data);

                String resultStr = null;
                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        resultStr = reader.ReadToEnd();
                    }
                    response.Close();
                }

                if (!resultStr.StartsWith("OK"))
                {
                    return ExternalRequestHelperResult.Error(resultStr);
                }
                return ExternalRequestHelperResult.NoError(resultStr);
            }
            catch (WebException we)
            {
                if (we.Status == WebExceptionStatus.ConnectFailure)
                {
                    return ExternalRequestHelperResult.Error_NoContact();
                }
                if (we.Status == WebExceptionStatus.Timeout)
                {
                    return ExternalRequestHelperResult.Error_Timeout();
                }
                return ExternalRequestHelperResult.Error_Exception(we);
            }
            catch (Exception ex)
            {
                return ExternalRequestHelperResult.Error_Exception(ex);
            }
        }

        public static ExternalRequestHelperResult RequestGetSelectedVeoId(String hostStr, String sessionIdStr, out List<Guid> list)
        {
            // Assigned before anything else, so the caller gets a non-null list even when the
            // request fails.
            list = new List<Guid>();
            var sb = new StringBuilder();
            sb.AppendLine("GET SELECTED VEO_ID");

            var encoding = new UTF8Encoding();
            var dataStr = sb.ToString();
            var data = encoding.GetBytes(dataStr);

            try
            {
                var request = prepareAndSendWebRequest(hostStr, sessionIdStr, data);

                String resultStr = null;
                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        resultStr = reader.ReadToEnd();
                    }
                    response.Close();
                }

                // Compared with the whole reply; "NO SELECTION" followed by a CRLF does not match
                // and goes on to parsing, where both pieces are too short to keep, giving success
                // with an empty list.
                if ("NO SELECTION".Equals(resultStr))
                {
                    return ExternalRequestHelperResult.Error("No object selected in VEO");
                }
                // Splits on the literal CRLF pair; a reply using bare line feeds stays one piece.
                String[] split = Regex.Split(resultStr, "\r\n");
                foreach (String snippetStr in split)
                {
                    // Pieces shorter than 36 characters, the length of a hyphenated Guid, are
                    // skipped, such as the empty piece after a trailing CRLF.
                    if (snippetStr.Length >= 36)
                    {
                        // A piece of 36 or more characters that is not a valid Guid throws
                        // FormatException, which the general catch turns into a failed result;
                        // Guids added before it stay in list.
                        Guid temp = new Guid(snippetStr);
                        list.Add(temp);
                    }
                }

                // The reply text is not passed on: success carries "OK" and the ids travel through
                // list.
                return ExternalRequestHelperResult.NoError("OK");
            }
            catch (WebException we)
            {
                if (we.Status == WebExceptionStatus.ConnectFailure)
                {
                    return ExternalRequestHelperResult.Error_NoContact();
                }
                if (we.Status == WebExceptionStatus.Timeout)
                {
                    return ExternalRequestHelperResult.Error_Timeout();
                }
                return ExternalRequestHelperResult.Error_Exception(we);
            }
            catch (Exception ex)
            {
                return ExternalRequestHelperResult.Error_Exception(ex);
            }
        }

        /// <summary>
        /// Sends GET SELECTED TAGS and returns the reply text unchanged as success; parsing it is
        /// left to the caller.
        /// </summary>
        public static ExternalRequestHelperResult RequestGetSelectedTags(String hostStr, String sessionIdStr)
        {
            var sb = new StringBuilder();
            sb.AppendLine("GET SELECTED TAGS");

            var encoding = new UTF8Encoding();
            var dataStr = sb.ToString();
            var data = encoding.GetBytes(dataStr);

            try
            {
                var request = prepareAndSendWebRequest(hostStr, sessionIdStr, data);

                String resultStr = null;
                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        resultStr = reader.ReadToEnd();
                    }
                    response.Close();
                }

                return ExternalRequestHelperResult.NoError(resultStr);
            }
            catch (WebException we)
            {
                if (we.Status == WebExceptionStatus.ConnectFailure)
                {
                    return ExternalRequestHelperResult.Error_NoContact();
                }
                if (we.Status == WebExceptionStatus.Timeout)
                {
                    return ExternalRequestHelperResult.Error_Timeout();
                }
                return ExternalRequestHelperResult.Error_Exception(we);
            }
            catch (Exception ex)
            {
                return ExternalRequestHelperResult.Error_Exception(ex);
            }
        }

        
        #endregion


        #region Other
        /// <summary>
        /// Sends ALARM ENABLE for one object: veoObjectIdStr follows ids= as given, with no
        /// trailing comma, and FrameSelected is always true. Each alarm text becomes its own
        /// alarmText= line, so an empty list sends none.
        /// </summary>
        public static ExternalRequestHelperResult RequestAlarm(String veoObjectIdStr, String hostStr, String sessionIdStr, List<String> alarmTextStrList, Guid projectId, Guid projectVersion)
        {
            var sb = new StringBuilder();
            sb.AppendLine("ALARM ENABLE");
            sb.AppendLine("ProjectId={" + projectId.ToString() + "}");
            sb.AppendLine("VersionId={" + projectVersion.ToString() + "}");
            sb.AppendLine("FrameSelected=true");
            sb.AppendLine("ids=" + veoObjectIdStr);
            foreach (String str in alarmTextStrList)
            {
                sb.Append("alarmText=");
                sb.AppendLine(str);
            }

            var encoding = new UTF8Encoding();
            var dataStr = sb.ToString();
            var data = encoding.GetBytes(dataStr);

            try
            {

                var request = prepareAndSendWebRequest(hostStr, sessionIdStr, data);

                String resultStr = null;
                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        resultStr = reader.ReadToEnd();
                    }
                    response.Close();
                }

                return ExternalRequestHelperResult.NoError(resultStr);
            }
            catch (WebException we)
            {
                if (we.Status == WebExceptionStatus.ConnectFailure)
                {
                    return ExternalRequestHelperResult.Error_NoContact();
                }
                if (we.Status == WebExceptionStatus.Timeout)
                {
                    return ExternalRequestHelperResult.Error_Timeout();
                }
                return ExternalRequestHelperResult.Error_Exception(we);
            }
            catch (Exception ex)
            {
                return ExternalRequestHelperResult.Error_Exception(ex);
            }
        }

        /// <summary>
        /// Sends ALARM RETURN TO NORMAL with the ids in the same comma-terminated form as
        /// RequestSelectVeoIdList and FrameSelected always true; any reply counts as success.
        /// </summary>
        public static ExternalRequestHelperResult RequestAlarmReturnToNormal(List<String> guidStrList, String hostStr, String sessionIdStr, Guid projectId, Guid projectVersion)
        {
            var sb = new StringBuilder();
            sb.AppendLine("ALARM RETURN TO NORMAL");
            sb.AppendLine("ProjectId={" + projectId.ToString() + "}");
            sb.AppendLine("VersionId={" + projectVersion.ToString() + "}");
            sb.AppendLine("FrameSelected=true");
            sb.Append("ids=");
            foreach (String str in guidStrList)
            {
                sb.Append(str);
                sb.Append(",");
            }
            sb.AppendLine();

            var encoding = new UTF8Encoding();
            var dataStr = sb.ToString();
            var data = encoding.GetBytes(dataStr);

            try
            {
                var request = prepareAndSendWebRequest(hostStr, sessionIdStr, data);

                String resultStr = null;
                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        resultStr = reader.ReadToEnd();
                    }
                    response.Close();
                }

                return ExternalRequestHelperResult.NoError(resultStr);
            }
            catch (WebException we)
            {
                if (we.Status == WebExceptionStatus.ConnectFailure)
                {
                    return ExternalRequestHelperResult.Error_NoContact();
                }
                if (we.Status == WebExceptionStatus.Timeout)
                {
                    return ExternalRequestHelperResult.Error_Timeout();
                }
                return ExternalRequestHelperResult.Error_Exception(we);
            }
            catch (Exception ex)
            {
                return ExternalRequestHelperResult.Error_Exception(ex);
            }
        }
        #endregion
        #region utility methods
        /// <summary>
        /// Creates a plain-HTTP POST to the ExternalRequest path on hostStr, which is placed
        /// between the scheme and the path, so it may include a port. The body is written before
        /// returning, but the reply is not read; each caller then calls GetResponse and disposes
        /// it.
        /// </summary>
        private static HttpWebRequest prepareAndSendWebRequest(string hostStr, string sessionIdStr, byte[] data)
        {
            var request = (HttpWebRequest)WebRequest.Create("http://" + hostStr + "/ExternalRequest");
            request.Method = "POST";
            request.ContentType = "text/plain";
            // ContentLength has to be set before GetRequestStream and has to match the number of
            // bytes written below.
            request.ContentLength = data.Length;
            request.UserAgent = "VEO-Web";
            request.Headers.Set("SessionId", sessionIdStr);
            // A new Guid per call, so each attempt of a retrying command carries a different
            // MessageId.
            request.Headers.Set("MessageId", Guid.NewGuid().ToString());
            // GetRequestStream opens the connection, so a connect failure is thrown here rather
            // than at GetResponse.
            Stream stream = request.GetRequestStream();
            stream.Write(data, 0, data.Length);
            stream.Close();

            return request;
        }
        #endregion
    }


    /// <summary>
    /// Outcome of one request: a success flag, the reply text and an error message, fixed at
    /// construction. The factory methods give successful results an empty ErrorMessage and failed
    /// ones an empty Response, so callers test Success instead of checking for empty strings.
    /// </summary>
    public class ExternalRequestHelperResult
    {
        private bool success;
        private String response;
        private String errorMessage;

        /*
         * Constructor
         */
        public ExternalRequestHelperResult(bool success, String response, String errorMessage)
        {
            this.success = success;
            this.response = response;
            this.errorMessage = errorMessage;
        }

        public Boolean Success
        {
            get
            {
                return success;
            }
        }
        
        
        public String Response
        {
            get
            {
                return response;
            }
        }
        
        public String ErrorMessage
        {
            get
            {
                return errorMessage;
            }
        }

        /// <summary>
        /// response may be any text the server sent, including an error reply for commands that do
        /// not check the reply prefix.
        /// </summary>
        public static ExternalRequestHelperResult NoError(String response)
        {
            return new ExternalRequestHelperResult(true, response, String.Empty);
        }

        public static ExternalRequestHelperResult Error_NoContact()
        {
            return new ExternalRequestHelperResult(false, String.Empty, "Cannot connect to VEO Viewer.  Is VEO running?");
        }
        public static ExternalRequestHelperResult Error_Timeout()
        {
            return new ExternalRequestHelperResult(false, String.Empty, "Timeout connecting to VEO");
        }

        /// <summary>
        /// Used for replies rejected by a prefix check and for fixed messages; the text becomes
        /// ErrorMessage as given.
        /// </summary>
        public static ExternalRequestHelperResult Error(String errorMessage)
        {
            return new ExternalRequestHelperResult(false, String.Empty, errorMessage);
        }
        /// <summary>
        /// ex must not be null, since its Message is read unconditionally; for a WebException the
        /// message describes the transport error, not a reply body.
        /// </summary>
        public static ExternalRequestHelperResult Error_Exception(Exception ex)
        {
            // an HTTP error status comes with a response that holds the connection until closed
            WebException we = ex as WebException;
            if (we != null && we.Response != null) we.Response.Close();
            return new ExternalRequestHelperResult(false, String.Empty, ex.Message);
        }
    }
}
