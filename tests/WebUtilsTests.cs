/*
 * These tests cover the web helpers and the attribute lookup. Pages and images are fetched both
 * from a temporary file and from one-shot HTTP servers on the loopback address. The tests also
 * check image address extraction, URL escaping, and finding attributes by their exact class name
 * with and without inheritance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using TalvaTro.Attributes;
using Translator.Utils;
using Xunit;

public class WebUtilsTests
{
    /// <summary>
    /// Serves one answer on this machine and returns its address; the listener ends with the
    /// test run.
    /// </summary>
    static string Serve(byte[] body)
    {
        // Binding to port 0 lets the system choose a free port. The port is read and released,
        // then the HTTP listener takes it.
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        HttpListener listener = new HttpListener();
        string address = "http://127.0.0.1:" + port + "/";
        listener.Prefixes.Add(address);
        listener.Start();
        // Answers exactly one request and then stops serving, so each address can be fetched once.
        new Thread(() =>
        {
            HttpListenerContext context = listener.GetContext();
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }).Start();
        return address + "page";
    }

    [Fact]
    public void GetPageReadsAFileOrAnAddressAsUtf8()
    {
        string file = Path.GetTempFileName();
        // Encoding.UTF8 puts a byte-order mark at the start of the file, and it must not appear in
        // the page text.
        File.WriteAllText(file, "<p>gęś</p>", Encoding.UTF8);
        Assert.Equal("<p>gęś</p>", WebUtils.GetPage(file));
        Assert.Equal("<p>żółw</p>", WebUtils.GetPage(Serve(Encoding.UTF8.GetBytes("<p>żółw</p>"))));
        // Nothing listens on port 1, so the failed request gives null.
        Assert.Null(WebUtils.GetPage("http://127.0.0.1:1/"));
    }

    [Fact]
    public void GetImageReadsAnImageOrGivesNull()
    {
        MemoryStream png = new MemoryStream();
        // A blank 3 by 2 bitmap as PNG bytes; its size is the only thing checked after the
        // download.
        new Bitmap(3, 2).Save(png, ImageFormat.Png);
        Image image = WebUtils.GetImage(Serve(png.ToArray()));
        Assert.Equal(new Size(3, 2), image.Size);
        Assert.Null(WebUtils.GetImage(Serve(Encoding.UTF8.GetBytes("not an image"))));
    }

    [Fact]
    public void GetImageAdressesFromPageTakesWhatStandsBetweenThePatterns()
    {
        string page = "<p><img src=\"a.png\"/> text <img src = \"http://x/b.jpg\" ></p>";
        // The start pattern has no spaces, yet it matches both tags, including the one with spaces
        // round the equals sign. The quotes around each address are not part of the results.
        Assert.Equal(new object[] { "a.png", "http://x/b.jpg" }, WebUtils.GetImageAdressesFromPage(page, "<imgsrc=", ">").ToArray());
    }

    [Fact]
    public void WebArgs2UrlEscapesPolishLettersBreaksAndPunctuation()
    {
        // Polish letters become UTF-8 bytes, the space becomes a plus sign and the line break
        // becomes %0D%0A. The ?, & and % characters stay as they are.
        Assert.Equal("%C5%81%C3%B3d%C5%BA+%2C%21%0D%0A%22a%22%3B%28b%29%5Bc%5D%40%27?&%", WebUtils.WebArgs2Url("Łódź ,!\r\n\"a\";(b)[c]@'?&%"));
    }

    /// <summary>
    /// The attribute sits on the base class only, and the display name only on the derived
    /// property.
    /// </summary>
    [Description("base")]
    class Base { }

    class Derived : Base
    {
        [DisplayName("shown")]
        public string Property { get; set; }
    }

    [Fact]
    public void AttributesAreFoundByTheirExactClassName()
    {
        // With inherit set, the base class's attribute is found through the derived type; without
        // it, nothing is found.
        Assert.True(Utils.HasAttribute(typeof(Derived), "DescriptionAttribute", true));
        Assert.False(Utils.HasAttribute(typeof(Derived), "DescriptionAttribute", false));
        // Only the full class name with its Attribute suffix matches.
        Assert.False(Utils.HasAttribute(typeof(Base), "Description", true));
        Assert.Equal("shown", ((DisplayNameAttribute)Utils.GetAttribute(typeof(Derived).GetProperty("Property"), "DisplayNameAttribute")).DisplayName);
        Assert.False(Utils.HasAttribute(typeof(Derived).GetProperty("Property"), "DescriptionAttribute"));
    }
}
