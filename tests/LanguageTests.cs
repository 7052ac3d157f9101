/*
 * Checks, on the shared UI thread, that a StartForm built under the ja UI culture shows Japanese
 * text, then that the ja resource set has a value for every string property of Resources.
 */
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using LDProgrammer.Properties;
using Xunit;

namespace LDProgrammer.Tests
{
    /// <summary>The Japanese UI: the ja satellite beside the exe.</summary>
    public class LanguageTests
    {
        [Fact]
        public void Japanese_SatelliteHoldsEveryResource_AndAFormReadsItsJapaneseText()
        {
            // Forms are made on the one STA thread that Ui keeps, so the culture switch below
            // affects that thread only.
            Ui.Run(() =>
            {
                // The old UI culture is put back in finally, so later tests on the same UI thread
                // don't inherit ja.
                var before = Thread.CurrentThread.CurrentUICulture;
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja");
                try
                {
                    using (var f = new StartForm())
                    {
                        Assert.Equal("新規プロジェクト", App.Field<TabPage>(f, "tabPage_newproject").Text);
                        Assert.Equal("プロジェクト名", App.Field<Label>(f, "label2").Text);
                    }
                }
                finally { Thread.CurrentThread.CurrentUICulture = before; }
            });

            // A fresh manager: Resources.ResourceManager caches the neutral set under "ja" once a ja lookup fell back.
            var set = new ResourceManager(typeof(Resources)).GetResourceSet(new CultureInfo("ja"), true, false);
            Assert.NotNull(set);
            // Collects every static string property of Resources whose name has no entry in the ja
            // set; tryParents was false, so neutral values don't count as present.
            var missing = typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .Where(p => p.PropertyType == typeof(string) && set.GetObject(p.Name) == null)
                .Select(p => p.Name).ToList();
            Assert.Empty(missing);
        }
    }
}
