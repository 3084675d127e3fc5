/*
 * Runs the cross-promotion Yes button against a one-shot HTTP proxy on the loopback address. The
 * proxy captures the request line and serves a chosen body. The tests then check which URL was
 * opened and that the dialog was destroyed.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using UnityEngine;
using Xunit;

public class CrossPromotionTests : SceneTest
{
    GameObject dialog;
    Entry_CrossPromotion_Button_Yes yes;
    string request;

    // Starts the dialog's "Yes" button, answers its download from a proxy on 127.0.0.1 with `text`, presses it.
    void PressYesServing(string text)
    {
        // Port 0 lets the system pick a free port, and the proxy is set before Advance runs the
        // button's Start, which the test expects to start the download.
        var proxy = new TcpListener(IPAddress.Loopback, 0);
        proxy.Start();
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)proxy.LocalEndpoint).Port);
        dialog = new GameObject("Dialog");
        var button = new GameObject("Yes");
        button.transform.parent = dialog.transform;
        button.AddComponent<AudioSource>();
        yes = button.AddComponent<Entry_CrossPromotion_Button_Yes>();
        Time.Advance(0);
        // AcceptTcpClient blocks until the request arrives; the headers are read up to the blank
        // line, and Content-Length is text.Length, which matches the byte count only for ASCII
        // text.
        using (var client = proxy.AcceptTcpClient())
        {
            var reader = new StreamReader(client.GetStream());
            request = reader.ReadLine();
            while (reader.ReadLine() != "") { }
            client.GetStream().Write(Encoding.ASCII.GetBytes(
                $"HTTP/1.1 200 OK\r\nContent-Length: {text.Length}\r\nConnection: close\r\n\r\n{text}"));
        }
        proxy.Stop();
        (Controller.showingQuestion, Application.openedURL) = (true, null);
        yes.Button();
    }

    [Fact]
    public void YesOpensTheServedLinkAndClosesTheDialog()
    {
        PressYesServing("https://promo.test/game");
        // The requested file name must end in 01, 02 or 03.
        Assert.Matches(@"^GET http://[^/]+/CrossPromotion_Text_0[123]\.txt ", request);
        Assert.Equal("https://promo.test/game", Application.openedURL);
        Assert.False(Controller.showingQuestion);
        Assert.True(yes.audio.isPlaying);
        Assert.False(dialog);
    }

    [Fact]
    public void YesSkipsServedTextThatIsNoWebLinkAndStillCloses()
    {
        PressYesServing("ftp://promo.test/game");
        Assert.Null(Application.openedURL);
        Assert.False(dialog);
    }
}
