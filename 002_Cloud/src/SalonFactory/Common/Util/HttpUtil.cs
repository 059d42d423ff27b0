/*
 * Sends an HTTP HEAD request to a URL and parses its Last-Modified header into a DateTime. When
 * the request or the parse fails, the method logs the error, returns false and sets the out value
 * to SalonFactoryCommon.NULL_DATE.
 */
using System;
using System.Net;
using System.Reflection;
using Cloud.SalonFactory.Common.Sys;
using log4net;

namespace Cloud.SalonFactory.Common.Util
{
    public static class HttpUtil
    {
        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static bool GetLastModifiedDate(string url, out DateTime infoCheckDate)
        {
            WebResponse presp = null;
            try
            {
                WebRequest pReq = WebRequest.Create(url);
                // HEAD asks the server for headers only, so no body is downloaded.
                pReq.Method = "HEAD";
                presp = pReq.GetResponse();

                string lastMod = presp.Headers["Last-Modified"];
                // A missing or unparsable header makes TryParse return false, and the finally
                // block still closes the response.
                return DateTime.TryParse(lastMod, out infoCheckDate);
            }
            catch (WebException e)
            {
                logger.Debug(e);
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
            }
            finally
            {
                if (presp != null)
                {
                    try
                    {
                        presp.Close();
                    }
                    catch
                    { }
                }
            }
            // Reached only after an exception, because the try block returns on every other path.
            infoCheckDate = SalonFactoryCommon.NULL_DATE;
            return false;
        }
    }
}
