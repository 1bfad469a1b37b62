using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Text.RegularExpressions;
using System.Security.Permissions;

using System.Drawing;
using System.Drawing.Imaging;

namespace Translator.Utils
{
   public class WebUtils
    {

        /// <summary>
        /// Get Html page as string
        /// </summary>
        /// <param name="url">Url adress</param>
        /// <returns>Html page</returns>
        public static string GetPage(string url)
        {
            string resultPage = "";

            // Both the web response and the local file are decoded as UTF-8 whatever the document
            // declares.
            System.Text.Encoding enc = System.Text.Encoding.UTF8; //If you use detection encoding you have to know document's encoding

            // An existing local file path is read straight from disk; anything else is treated as
            // a web address.
            if (!File.Exists(url))
            {
                try
                {
                    //Create HttpWebRequestObject
                    HttpWebRequest httpWebRequestObject = (HttpWebRequest)WebRequest.Create(url);
                    httpWebRequestObject.Method = "GET";

                    //Get response to request
                    using (WebResponse webResponse = httpWebRequestObject.GetResponse())

                    //Open stream readed
                    using (System.IO.StreamReader streamReaded = new System.IO.StreamReader(webResponse.GetResponseStream(), enc))
                    {
                        //Read responsed text
                        resultPage = streamReaded.ReadToEnd();
                    }
                }
                catch (Exception)
                {
                    // Any failure of the request or the read yields null, while the local-file
                    // branch lets its exceptions propagate.
                    return null;
                }
            }
            else
            {
                //Open file of stream
                System.IO.StreamReader streamReaded = new System.IO.StreamReader(url, enc);

                //Read responsed text
                resultPage = streamReaded.ReadToEnd();

                streamReaded.Close();
            }
            return resultPage;

        }

        /// <summary>
        /// Get Image Addresses From Page
        /// </summary>
        /// <param name="pageContent">pageContent</param>
        /// <param name="beginPattern">Pattern for search image adress</param>
        /// <param name="endPattern">Pattern for search image adress</param>
        /// <returns>ArrayList whith Image addresses as string</returns>
        public static ArrayList GetImageAdressesFromPage(string pageContent, string beginPattern, string endPattern)
        {
            //Create ArrayList for addresses
            ArrayList lstImageAddresses = new ArrayList();

            //1 Delete spaces
            //2 Define pattern -> all between < img > and > with white chars 

            string pageContentWithOutSapces = pageContent.Replace(" ", "");
            // The lazy ".*?" takes the shortest run, so each match stops at the first endPattern
            // after its beginPattern.
            MatchCollection mc = System.Text.RegularExpressions.Regex.Matches(pageContentWithOutSapces,
                beginPattern + ".*?" + endPattern);

            foreach (Match m in mc)
            {
                // The patterns and every double quote are removed from the match, including a
                // self-closing "/" before endPattern, leaving only the address.
                string strFind = m.Value.Replace(beginPattern, "").Replace("\"", "").Replace("/" + endPattern, "").Replace(endPattern, "");
                lstImageAddresses.Add(strFind);
            }

            return lstImageAddresses;
        }

        /// <summary>
        /// Get Image From Web
        /// </summary>
        /// <param name="url">Adress for image file</param>
        /// <returns>Image</returns>
        public static Image GetImage(string url)
        {
            Image image = null; //Result
            try
            {
                // Open a connection
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = "GET";
                // A request that gets no response within 15 seconds throws and the method returns
                // null.
                httpWebRequest.Timeout = 15000;

                httpWebRequest.ProtocolVersion = HttpVersion.Version11;

                // request the object data from the remote object
                using (HttpWebResponse HttpWResp = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    using (Stream st = HttpWResp.GetResponseStream()) // & WebException
                    {
                        // The image reads its stream for as long as it lives, so it gets a copy
                        // that is not closed with the response.
                        MemoryStream copy = new MemoryStream();
                        st.CopyTo(copy);
                        image = Image.FromStream(copy);
                    }
                }
            }
            catch (Exception)
            {
                // Network errors and data that is not a valid image both return null.
                return null;
            }
            return image;
        }

        /// <summary>
        /// Replaces Polish letters with their UTF-8 percent encodings, line breaks and some
        /// punctuation with escapes, and spaces with "+"; other characters, including "%", "&amp;"
        /// and "?", pass through unchanged.
        /// </summary>
        public static string WebArgs2Url(string humanRedableAdress)
        {
            return humanRedableAdress.Replace("ę", "%C4%99").Replace("ó", "%C3%B3").Replace("ą", "%C4%85").Replace
                ("ś", "%C5%9B").Replace("ł", "%C5%82").Replace("ż", "%C5%BC").Replace("ź", "%C5%BA").Replace
                ("ć", "%C4%87").Replace("ń", "%C5%84")
                .Replace("Ę", "%C4%98").Replace("Ó", "%C3%93").Replace("Ą", "%C4%84").Replace
                ("Ś", "%C5%9A").Replace("Ł", "%C5%81").Replace("Ż", "%C5%BB").Replace("Ź", "%C5%B9").Replace
                ("Ć", "%C4%86").Replace("Ń", "%C5%83")
                .Replace("\r\n", "%0D%0A").Replace("\n","%0A").Replace("!", "%21").Replace(",", "%2C")
                .Replace(";", "%3B").Replace("\"", "%22").Replace("'", "%27").Replace("@", "%40")
                .Replace("(", "%28").Replace(")", "%29").Replace("[", "%5B").Replace("]", "%5D")
                .Replace(" ", "+");
        }
    }
}
