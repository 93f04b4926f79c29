/*
 * Exercises the rate feed end to end: each test writes an XML feed to a temp file, points KUR_XML
 * at it, and drives a Publisher or Form1 through BindTheData, then checks what the displays show
 * or how often an observer is told of a change.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Windows.Forms;
using WindowsFormsApplication1;
using WindowsFormsApplication1.BLL;
using Xunit;

// One class, so the tests run one at a time: the cache and KUR_XML are process-wide.
public class RateTests
{
    /// <summary>
    /// Observer that only counts Update calls, so a test can see when the publisher announces new
    /// data.
    /// </summary>
    class Counter : IObserver
    {
        public int Count;

        public void Update(DataSet kurDS)
        {
            Count++;
        }
    }

    public RateTests()
    {
        // Drops the cached "Veriler" entry, so data left by an earlier test cannot make this
        // test's first bind look unchanged.
        HttpRuntime.Cache.Remove("Veriler");
    }

    // Writes a feed with the date row, USD, EUR and any more rows, and points KUR_XML at it.
    static void Feed(string date, string usd, string eur, string more = "")
    {
        string path = Path.Combine(Path.GetTempPath(), "kur-test.xml");
        // SATIS is the ALIS text with a 9 appended, so a buy of 42,1 gives a sell of 42,19, as the
        // assertions expect.
        File.WriteAllText(path, "<kurlar><DOVIZ><ADI>Tarih</ADI><ALIS>" + date + "</ALIS></DOVIZ>"
            + "<DOVIZ><ADI>USD</ADI><ALIS>" + usd + "</ALIS><SATIS>" + usd + "9</SATIS></DOVIZ>"
            + "<DOVIZ><ADI>EUR</ADI><ALIS>" + eur + "</ALIS><SATIS>" + eur + "9</SATIS></DOVIZ>" + more + "</kurlar>");
        Environment.SetEnvironmentVariable("KUR_XML", path);
    }

    [Fact]
    public void WindowShowsRatesOrTheError()
    {
        Feed("10:00", "42,1", "49,2");
        using (Form1 form = new Form1())
        {
            form.Show();
            string text = form.Controls[0].Text;
            Assert.Contains("USD Buy =42,1\n", text);
            Assert.Contains("USD Sell =42,19", text);
            Assert.Contains("Euro Buy =49,2\n", text);
            Assert.Contains("Euro Sell =49,29", text);
        }

        // With no readable feed, the test expects the label to carry an error message naming the
        // missing path instead of rates.
        Environment.SetEnvironmentVariable("KUR_XML", "/nonexistent/kurlar.xml");
        using (Form1 form = new Form1())
        {
            form.Show();
            Assert.True(form.Visible);
            Assert.Contains("/nonexistent/kurlar.xml", form.Controls[0].Text);
        }
    }

    [Fact]
    public void OnlyChangedRatesInformTheDisplays()
    {
        Publisher publisher = new Publisher();
        USDCls usd = new USDCls(publisher);
        EURCls eur = new EURCls(publisher);
        Counter counter = new Counter();
        publisher.RegisterObserver(counter);

        Feed("10:00", "42,1", "49,2");
        publisher.BindTheData();
        // The second bind reads the same feed, so the count stays at one.
        publisher.BindTheData();
        Assert.Equal(1, counter.Count);

        // Only the date row differs, and that alone is not counted as a change.
        Feed("10:05", "42,1", "49,2");
        publisher.BindTheData();
        Assert.Equal(1, counter.Count);

        Feed("10:10", "43,0", "49,5");
        publisher.BindTheData();
        Assert.Equal(2, counter.Count);
        Assert.Contains("USD Buy =43,0\n", usd.Display().ToString());
        Assert.Contains("Euro Sell =49,59", eur.Display().ToString());

        // A currency added to the feed is a change, and the longer list is cached.
        Feed("10:15", "43,0", "49,5", "<DOVIZ><ADI>GBP</ADI><ALIS>55,0</ALIS><SATIS>55,9</SATIS></DOVIZ>");
        publisher.BindTheData();
        publisher.BindTheData();
        Assert.Equal(3, counter.Count);
    }

    [Fact]
    public void UnsubscribedDisplayKeepsItsRates()
    {
        Publisher publisher = new Publisher();
        USDCls usd = new USDCls(publisher);
        EURCls eur = new EURCls(publisher);
        Feed("10:00", "42,1", "49,2");
        publisher.BindTheData();

        // After unsubscribing, eur keeps the rates from the first bind while usd receives the new
        // ones.
        publisher.UnsubscribeObserver(eur);
        Feed("10:10", "43,0", "49,5");
        publisher.BindTheData();
        Assert.Contains("USD Buy =43,0\n", usd.Display().ToString());
        Assert.Contains("Euro Buy =49,2\n", eur.Display().ToString());
    }
}
