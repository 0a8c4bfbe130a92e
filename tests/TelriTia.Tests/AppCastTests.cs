/*
 * Checks how AppCast groups parsed feed items by category and picks the app item and firmware
 * items by domain. Item builds one feed item element with any number of category and domain pairs,
 * and other test classes reuse it.
 */
using System.Linq;
using System.Xml.Linq;
using TelriTia.Updater;
using Xunit;

namespace TelriTia.Tests
{
    public class AppCastTests
    {
        /// <summary>
        /// categoryAndDomain alternates names and domains: ("Firmware", "ctrl", "App", "app") adds
        /// two category elements in that order.
        /// </summary>
        internal static XElement Item(string version, params string[] categoryAndDomain)
        {
            // The title is padded with spaces so the tests can see that parsing trims it.
            XElement item = new XElement("item",
                new XElement("title", " Title " + version + " "),
                new XElement("description", "Description"),
                new XElement("releaseNotesLink", "http://127.0.0.1/notes.html"),
                new XElement("enclosure",
                    new XAttribute("url", "http://127.0.0.1/package.zip"),
                    new XAttribute("version", version),
                    new XAttribute("length", "10")));
            for (int i = 0; i < categoryAndDomain.Length; i += 2)
            {
                item.Add(new XElement("category", categoryAndDomain[i], new XAttribute("domain", categoryAndDomain[i + 1])));
            }
            return item;
        }

        [Fact]
        public void Parse_GroupsItemsByTheirFirstCategoryInFeedOrder()
        {
            AppCast appcast = new AppCast();
            appcast.Parse(Item("2.0.0", "App", "app"));
            appcast.Parse(Item("1.1.0", "Firmware", "ctrl-2"));
            appcast.Parse(Item("3.0.0", "App", "app"));
            // Its first category is Firmware, so it is grouped there and not under App, although
            // it also lists App.
            appcast.Parse(Item("1.2.0", "Firmware", "ctrl", "App", "app"));

            Assert.Equal(new[] { "2.0.0", "3.0.0" }, appcast.Items["App"].Select(i => i.Version));
            // With two App items the first in feed order wins, not the highest version.
            Assert.Equal("2.0.0", appcast.GetAppItem().Version);
            Assert.Equal("Title 2.0.0", appcast.GetAppItem().Title);
            Assert.Equal("1.2.0", appcast.GetFirmwareItem("ctrl").Version);
            Assert.Equal("1.1.0", appcast.GetFirmwareItem("ctrl-2").Version);
            // Domain lookup is case-sensitive.
            Assert.Null(appcast.GetFirmwareItem("CTRL"));
        }

        [Fact]
        public void GetItems_AreNullWhenTheFeedLacksThem()
        {
            AppCast appcast = new AppCast();
            Assert.Null(appcast.GetAppItem());
            Assert.Null(appcast.GetFirmwareItem("ctrl"));

            appcast.Parse(Item("1.0.0", "Other", "ctrl"));
            Assert.Null(appcast.GetAppItem());
            Assert.Null(appcast.GetFirmwareItem("ctrl"));
        }
    }
}
