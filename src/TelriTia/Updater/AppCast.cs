/*
 * Collects update-feed entries parsed from XML elements, grouped by the text of their first
 * category. GetAppItem returns the first "App" entry, and GetFirmwareItem returns the first
 * "Firmware" entry whose domain matches, both in the order Parse was called. Either returns null
 * when nothing matches.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace TelriTia.Updater
{
    public class AppCast
    {
        internal Dictionary<string, List<AppCastItem>> Items;
        public AppCast()
        {
            Items = new Dictionary<string, List<AppCastItem>>();
        }

        public AppCastItem GetAppItem()
        {
            if (Items.ContainsKey("App") && Items["App"].Count > 0)
            {
                return Items["App"][0];
            }
            return null;
        }

        public AppCastItem GetFirmwareItem(string type)
        {
            if (Items.ContainsKey("Firmware"))
            {
                foreach (AppCastItem firmware in Items["Firmware"])
                {
                    // The string == comparison is ordinal and case-sensitive.
                    if (firmware.Domain == type)
                    {
                        return firmware;
                    }
                }
            }
            return null;
        }

        internal void Parse(XElement xe)
        {
            XElement enclosure = xe.Element("enclosure");
            // A missing title, description or releaseNotesLink element, or a missing enclosure
            // attribute, throws when .Value is read. Non-numeric length text makes Convert.ToInt64
            // throw FormatException.
            AppCastItem item = new AppCastItem()
            {
                Title = xe.Element("title").Value.Trim(),
                Description = xe.Element("description").Value.Trim(),
                Version = enclosure.Attribute("version").Value,
                DownloadLink = enclosure.Attribute("url").Value,
                ReleaseNotesLink = xe.Element("releaseNotesLink").Value.Trim(),
                Length = System.Convert.ToInt64(enclosure.Attribute("length").Value)
            };
            // Only the first category element is used; the break skips any later ones.
            foreach (XElement category in xe.Elements("category"))
            {
                item.Category = category.Value.Trim();
                item.Domain = category.Attribute("domain").Value;
                break;
            }
            // Creates the group on first use of a category, so repeated categories append to one
            // list.
            if (!Items.ContainsKey(item.Category))
            {
                Items.Add(item.Category, new List<AppCastItem>());
            }
            Items[item.Category].Add(item);
        }
    }
}
